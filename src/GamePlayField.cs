using UnityEngine;

public class GamePlayField : MonoBehaviour {

	public static int _numDiamond;
    /// <summary>
    /// Both counters are static so UI screens can read them without a reference; Start zeroes them
    /// each time a playfield is spawned.
    /// </summary>
    public static int _score;

	// Use this for initialization
	void Start () {
        _numDiamond = 0;
        _score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
