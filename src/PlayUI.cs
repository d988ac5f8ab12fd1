/*
 * In-play HUD: shows the run's diamonds and score each frame, shows a hand hint on the first five
 * plays, and pauses the game by stopping time.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayUI : UIParent {

    public GameObject _Hand;
    public GameObject _btnPause;
    public Text _txtDiamon;
    public Text _txtScore;

    private int _times;

    public override void OnEnable()
    {
        base.OnEnable();
    }

	// Use this for initialization
	public override void Start () {
        base.Start();
        // Trace: the first play stores 1, plays two to five raise it to 2 through 5, and from the
        // sixth play the stored 5 hides the hand at once; a hand that is shown hides after 5
        // seconds.
        if (PlayerPrefs.HasKey("Times"))
        {
            _times = PlayerPrefs.GetInt("Times");

            if (_times >= 5)
            {
                _Hand.SetActive(false);
            }
            else
            {
                _times += 1;
                PlayerPrefs.SetInt("Times", _times);
                Invoke("DisiableHand", 5f);
            }
        }
        else
        {
            _times = 1;
            PlayerPrefs.SetInt("Times", _times);
            Invoke("DisiableHand", 5f);
        }
	}

    public override void Update()
    {
        base.Update();
        ActiveButton();
        _txtDiamon.text = GamePlayField._numDiamond.ToString();
        _txtScore.text = GamePlayField._score.ToString();
    }

    public void PauseGame()
    {
        AudioManager.Instance.PauseBgMusic();
        AudioManager.Instance.PlaySelect();
        UISingleton.Instance.PauseUI();
        _btnPause.SetActive(false);
        GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame = EnumStateGame.Pause;
        Time.timeScale = 0f;
    }

    void ActiveButton()
    {
        // Re-shows the pause button once Resume sets the time scale back to 1.
        if (Time.timeScale == 1f)
        {
            _btnPause.SetActive(true);
        }
    }

    void DisiableHand()
    {
        _Hand.SetActive(false);
    }
}
