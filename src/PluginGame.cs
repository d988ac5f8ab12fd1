using UnityEngine;

/// <summary>
/// Holds a GameCenter object reference set in the inspector; has no behaviour.
/// </summary>
public class PluginGame : MonoBehaviour {

    public GameObject _GameCenter;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
