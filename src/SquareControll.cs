/*
 * Shape controller for the active level: during the base OnEnable it reads the saved level,
 * collects the tagged shapes for it and caches their sprite renderers. From Start it repeatedly
 * picks a shape not yet picked in the current round and adds a ColorControll to it, picking faster
 * on higher levels. On levels 2 and 3 it also narrows every shape each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class SquareControll : GeometryManager {

    public GameObject[] _Square;
    public SpriteRenderer[] _spSquare;
    /// <summary>
    /// Static, so the record of picked indices is shared by every instance; it starts empty for each
    /// playfield.
    /// </summary>
    public static List<int> _listIndex = new List<int>();
    private bool _isRandom;
    private int _id;
    private int _level;

    public override void OnEnable()
    {
        _listIndex.Clear();
        base.OnEnable();
    }

	// Use this for initialization
    public override void Start()
    {
        base.Start();
        // _level was set by FindGeometry during OnEnable. The integer Range gives a start delay of
        // 1 to 3 whole seconds, and the repeat interval shrinks as the level rises.
        if (_level == 1)
        {
            InvokeRepeating("RandomGeometry", Random.Range(1, 4), Random.Range(0.8f, 1.5f));
        }
        else if (_level == 2)
        {
            InvokeRepeating("RandomGeometry", Random.Range(1, 4), Random.Range(0.8f, 1.1f));
        }
        else if(_level == 3)
        {
            InvokeRepeating("RandomGeometry", Random.Range(1, 4), Random.Range(0.5f, 1f));
        }
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        ScaleGeometry();
    }

    public override void FindGeometry()
    {
        base.FindGeometry();
        if (PlayerPrefs.HasKey("Level"))
        {
            _level = PlayerPrefs.GetInt("Level");

            if (_level == 1)
            {
                _Square = GameObject.FindGameObjectsWithTag("Circle");
            }
            else if (_level == 2)
            {
                _Square = GameObject.FindGameObjectsWithTag("Polygon");
            }
            else if (_level == 3)
            {
                _Square = GameObject.FindGameObjectsWithTag("Square");
            }
        }
    }
    public override void Allocation()
    {
        base.Allocation();

        if (_Square != null)
        {
            _spSquare = new SpriteRenderer[_Square.Length];
        }
        else
        { 
            _spSquare = new SpriteRenderer[0];
        }
    }

    public override void ConvertArraySprite()
    {
        // Relies on FindGeometry having filled _Square, and on Allocation having sized _spSquare
        // to match.
        for (int i = 0; i < _Square.Length; i++)
        {
            _spSquare[i] = _Square[i].GetComponent<SpriteRenderer>();
        }
    }

    public override void ScaleGeometry()
    {
        base.ScaleGeometry();
        if (_level == 2 || _level == 3)
        {
            // Width falls by _speedScale × 1.2 per second, which is 0.012 with the default 0.01,
            // so level 3 goes from 1.65 to 1.53 in ten seconds.
            _xScale = _xScale - _speedScale * Time.deltaTime * 1.2f;
            foreach (var item in _Square)
            {
                // The two-argument Vector3 sets z to 0.
                item.transform.localScale = new Vector3(_xScale, item.transform.localScale.y);
            }  
        }
    }

    private void RandomGeometry()
    {
        if (!_isRandom)
        {
            while (true)
            {
                // Once every index has been used, the round resets and this call picks nothing;
                // with no shapes, 0 equals 0 and the loop exits at once.
                if (_listIndex.Count == _spSquare.Length)
                {
                    _listIndex.Clear();
                    break;
                }

                _id = Random.Range(0, _spSquare.Length);

                if (!_listIndex.Contains(_id))
                {
                    _listIndex.Add(_id);
                    if (_Square[_id].GetComponent<ColorControll>() == null)
                    {
                        _Square[_id].AddComponent<ColorControll>();
                    }
                    break;
                }
            }
        }
    }
}
