/*
 * Shows only the geometry for the saved level, defaulting to level 3, and turns it each frame from
 * the A and D keys or a held mouse button. The same accumulated angle is written to the geometry
 * and the diamond parent so both turn together, and _isTouch publishes whether the button is held.
 */
using UnityEngine;
using System.Collections.Generic;


public class LevelControll : MonoBehaviour {

    [Header("Geometry")]
    public List<GameObject> _list;
    [Range(0f,20f)]
    public float _speedRotate;
    private float _angle;
    private int _level;
    public Transform _DiamonParent;
    public static bool _isTouch;
	// Use this for initialization
	void Start () {
        DisiableListGeometry();
        SwitchLevel();
	}
	
	// Update is called once per frame
	void Update () {
        RotateKey();
        RotateMouse();
	}

    private void SwitchLevel()
    {
        // _list is indexed from zero, so level n uses entry n-1 and the list needs at least as
        // many entries as the highest level.
        if(PlayerPrefs.HasKey("Level"))
        {
            _level = PlayerPrefs.GetInt("Level");
            _list[_level-1].SetActive(true);    
        }
        else
        {
            _level = 3;
            _list[_level - 1].SetActive(true);  
        }
    }

    private void DisiableListGeometry()
    {
        for (int i = 0; i < _list.Count; i++)
        {
            _list[i].SetActive(false);
        }
    }

    private void RotateKey()
    {
        if(Input.GetKey(KeyCode.A))
        {
            // The angle changes by 10 × deltaTime × speed degrees; for example, speed 20 at 0.02 s
            // per frame turns 4 degrees.
            _angle = _angle + 10 * Time.deltaTime * _speedRotate;
            _list[_level - 1].transform.eulerAngles = new Vector3(0f, 0f, _angle);
            _DiamonParent.eulerAngles = new Vector3(0f,0f,_angle);
        }

        if(Input.GetKey(KeyCode.D))
        {
            _angle = _angle - 10 * Time.deltaTime * _speedRotate;
            _list[_level - 1].transform.eulerAngles = new Vector3(0f, 0f, _angle);
            _DiamonParent.eulerAngles = new Vector3(0f, 0f, _angle);
        }
    }

    private void RotateMouse()
    {
        if(Input.GetMouseButton(0))
        {
            _isTouch = true;

            // A press to the right of world x = 0 raises the angle and one to the left lowers it;
            // keys and mouse can both act in the same frame.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > 0f)
            {
                _angle = _angle + 10 * Time.deltaTime * _speedRotate;
                _list[_level - 1].transform.eulerAngles = new Vector3(0f, 0f, _angle);
                _DiamonParent.eulerAngles = new Vector3(0f, 0f, _angle);
            }
            else
            {
                _angle = _angle - 10 * Time.deltaTime * _speedRotate;
                _list[_level - 1].transform.eulerAngles = new Vector3(0f, 0f, _angle);
                _DiamonParent.eulerAngles = new Vector3(0f, 0f, _angle);
            }
        }

        else
        {
            _isTouch = false;
        }
    }
}
