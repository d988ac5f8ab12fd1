/*
 * Pause screen: both buttons restore the time scale to 1 after PlayUI set it to 0. Resume returns
 * to play, while Back returns to the menu and lets ObjectGame remove the playfield.
 */
using UnityEngine;

public class Pause : UIParent {


	// Use this for initialization
	public override void Start () {
	    
	}

    /// <summary>
    /// Empty, so the base splash fade does not run on this screen.
    /// </summary>
    public override void Update()
    {
        
    }

    public void Resume()
    {
        AudioManager.Instance.PlaySelect();
        AudioManager.Instance.PlayBgMusic();
        Time.timeScale = 1f;
        GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame = EnumStateGame.Play;
        Destroy(gameObject);
    }

    public void Back()
    {
        AudioManager.Instance.PlaySelect();
        UISingleton.Instance.MenuUI();
        GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame = EnumStateGame.Menu;
        Time.timeScale = 1f;
        Destroy(gameObject);
    }
}
