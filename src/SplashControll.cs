using UnityEngine;

/// <summary>
/// Empty component placed on the splash object.
/// </summary>
public class SplashControll : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

}
