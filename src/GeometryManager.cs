/*
 * Base for the shape controllers: OnEnable runs the setup hooks in a fixed order, so a subclass's
 * array is found before it is sized and filled. It then sets timing values and the start width for
 * the saved level.
 */
using UnityEngine;

public class GeometryManager : MonoBehaviour
{
    [Header("Color")]
    public Color _brigthBlue;
    public Color _purple;
    public Color _red;
    public float _xScale;
    public float _interval;
    public float _timeUntilNextToggle;
    public bool _isActive;
    public float _speedScale = 0.01f;

    public virtual void OnEnable()
    {
        SetColor();
        FindGeometry();
        Allocation();
        ConvertArraySprite();
        _timeUntilNextToggle = 0.15f;
        _interval = 0.4f;
        _isActive = true;

        // Only levels 2 and 3 set a start width; otherwise _xScale keeps its inspector value.
        if(PlayerPrefs.HasKey("Level")){
            int level = PlayerPrefs.GetInt("Level");
            if (level == 3)
            {
                _xScale = 1.65f;
            }

            if (level == 2)
            {
                _xScale = 1.18f;
            }
        }
    }

    public virtual void Start () {
		
	}

    public virtual void FixedUpdate()
    {

    }

    public virtual void LateUpdate()
    {

    }
	// Update is called once per frame
	public virtual void Update () {
		
	}

    public virtual void ChangleColor()
    {

    }

    public virtual void FindGeometry()
    {
        
    }

    public virtual void Allocation()
    {
        
    }

    public virtual void ConvertArraySprite()
    {
        
    }

    public virtual void ScaleGeometry()
    {
    }

    public virtual void HideAndActive()
    {
    }

    /// <summary>
    /// Called before the subclass hooks, so the three colours are set by the time any subclass uses
    /// them.
    /// </summary>
    private void SetColor()
    {
        _brigthBlue = new Color(1f, 1f, 1f, 1f);
        _purple = new Color(0.565f, 0.45f, 0.733f, 1f);
        _red = new Color(0.996f, 0.243f, 0.53f, 1f);
    }
}
