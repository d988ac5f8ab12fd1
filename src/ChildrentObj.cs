/*
 * On start, reparents this object under the first object carrying the configured tag.
 */
using UnityEngine;

public class ChildrentObj : MonoBehaviour {

    public string tag;

	// Use this for initialization
	void Start () {
        gameObject.transform.parent = GameObject.FindGameObjectWithTag(tag).transform;
	}
}
