using UnityEngine;

/// <summary>
/// The start of the game: holds its state and opens the menu.
/// </summary>
public class GameInitial : MonoBehaviour {

    public EnumStateGame _StateGame;
    /// <summary>
    /// The diamond total that SelectLevel saves on the first launch.
    /// </summary>
    public int coinTest;

	// Use this for initialization
	void Start () {
        _StateGame = EnumStateGame.Menu;
        UISingleton.Instance.MenuUI();
	}
}
