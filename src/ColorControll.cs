using UnityEngine;

/// <summary>
/// Added by SquareControll to a picked shape: after _timeUntilNextToggle, then every _interval, it
/// toggles _isActive and the shape flashes between _brigthBlue and _red.
/// </summary>
public class ColorControll : GeometryManager {

    SpriteRenderer _sprite;

    public override void OnEnable()
    {
        base.OnEnable();
        _sprite = GetComponent<SpriteRenderer>();
    }

	// Update is called once per frame
	public override void Update () {
        base.Update();
        _timeUntilNextToggle -= Time.deltaTime;
        if (_timeUntilNextToggle <= 0f)
        {
            _timeUntilNextToggle = _interval;
            _isActive = !_isActive;
            ChangleColor();
        }
	}

    public override void ChangleColor()
    {
        base.ChangleColor();
        _sprite.color = _isActive ? _brigthBlue : _red;
    }
}
