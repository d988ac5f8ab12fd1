/*
 * Picks the background sprite for the saved level at start; a missing key reads as 0, matches no
 * case and leaves the sprite as set in the scene.
 */
using UnityEngine;

public class LevelBgControl : MonoBehaviour {

    public Sprite _Lvel1;
    public Sprite _Lvel2;
    public Sprite _Lvel3;

	// Use this for initialization
	void Start () {
	    int level = PlayerPrefs.GetInt("Level");

        switch(level){
            case 1:
                GetComponent<SpriteRenderer>().sprite = _Lvel1;
                break;

            case 2:
                GetComponent<SpriteRenderer>().sprite = _Lvel2;
                break;

            case 3:
                GetComponent<SpriteRenderer>().sprite = _Lvel3;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
