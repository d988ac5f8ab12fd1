using UnityEngine;

/// <summary>
/// Polygon playfield; adds only a tag lookup on top of the shared base behaviour.
/// </summary>
public class PolygonControll : GeometryManager {

    [Header("Polygon")]
    public GameObject[] _Polygon;

    public override void OnEnable()
    {
        base.OnEnable();
    }

	// Use this for initialization
	public override void Start () {
        base.Start();
        _Polygon = GameObject.FindGameObjectsWithTag("Polygon"); 
	}
	
	// Update is called once per frame
	public override void Update () {
        base.Update();
	}
}
