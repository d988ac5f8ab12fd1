using UnityEngine;

/// <summary>
/// Carries no logic; the component's presence is all that is attached.
/// </summary>
public class ChildCircle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
