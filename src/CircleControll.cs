using UnityEngine;

/// <summary>
/// Circle playfield; adds only a tag lookup on top of the shared base behaviour.
/// </summary>
public class CircleControll : GeometryManager {


	[Header("Circle")]
    public GameObject[] _Circle;

    public override void OnEnable()
    {
        base.OnEnable();
    }

	// Use this for initialization
	public override void Start () {
        base.Start();
        // Runs after OnEnable, so the base setup has already happened before this array is filled.
        _Circle = GameObject.FindGameObjectsWithTag("Circle");
	}
	
	// Update is called once per frame
	public override void Update () {
        base.Update();
	}
}
