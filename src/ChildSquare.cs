using UnityEngine;

/// <summary>
/// Reacts to 2D collisions with objects tagged Ball, but nothing is done on hit.
/// </summary>
public class ChildSquare : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Ball")
        {
        }
    }
}
