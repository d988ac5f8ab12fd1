using UnityEngine;

/// <summary>
/// Empty: it only serves as the camera prefab spawned by ObjectGame.
/// </summary>
public class MainCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	}
}
