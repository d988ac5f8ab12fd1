/*
 * Main menu screen: starts background music and, on Play, switches to level selection and removes
 * itself.
 */
using UnityEngine;

public class MenuGame : UIParent {

	public override void OnEnable () {
        base.OnEnable();
	}
	
	// Use this for initialization
	public override void Start () {
        base.Start();
        AudioManager.Instance.PlayBgMusic();
	}

    public override void Update()
    {
        base.Update();
    }

    public void PlayGame()
    {
        AudioManager.Instance.PlaySelect();
        UISingleton.Instance.LevelUI();
        Destroy(gameObject);
    }

    /// <summary>
    /// Only plays the select sound; Revite below does the same.
    /// </summary>
    public void Restore()
    {
        AudioManager.Instance.PlaySelect();
    }

    public void Rate()
    {
        AudioManager.Instance.PlaySelect();
        // Builds the store page address from the app's bundle identifier.
        Application.OpenURL("http://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
    }
    public override void Shop()
    {
        // base.Shop plays the select sound.
        base.Shop();
    }
    public void Revite()
    {
        AudioManager.Instance.PlaySelect();
    }
}
