/*
 * Spawns the camera and audio manager once in Awake, then each frame watches the static _isPlay
 * flag. When the flag is set, it clears it and swaps in a fresh playfield, and it removes the
 * playfield whenever the game state is Menu.
 */
using UnityEngine;

public class ObjectGame : MonoBehaviour {

    public GameObject _MainCamera;
    public GameObject _GamePlayField;
    public static bool _isPlay;

    public GameObject _AudioManager;

    GameObject _gamePlayField;

    void Awake()
    {
        SpawnObj();
    }

	// Use this for initialization
	void Start () {
        _isPlay = false;
	}
	
	// Update is called once per frame
	void Update () {
        
        SpawnGamePlay();
        if(GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame == EnumStateGame.Menu)
        {
            if(_gamePlayField != null)
            {
                Destroy(_gamePlayField);
            }
        }
	}

    void SpawnObj()
    {
        Instantiate(_MainCamera);
        Instantiate(_AudioManager);
    }

    void SpawnGamePlay()
    {
        if(_isPlay)
        {
            // Clearing the flag first means one request builds exactly one playfield.
            _isPlay = false;
            if (_gamePlayField != null)
            {
                Destroy(_gamePlayField);
                _gamePlayField = Instantiate(_GamePlayField);
            }
            else
            {
                _gamePlayField = Instantiate(_GamePlayField);
            }
        }
    }
}
