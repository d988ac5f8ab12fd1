/*
 * Game-over screen: on start it banks this run's diamonds into the saved total and shows it, and
 * every frame it shows the run score and saves it along with the best score. Retry hands control
 * back to the playfield through the shared game state and ObjectGame's play flag. A fully watched
 * rewarded video adds a fixed bonus on top of the saved total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameOver : UIParent {

    
    public Text _txtSore;
    public Text _txtBest;
    public Text _txtDiamond;
    public GameObject rewardTextObject;
    public Text rewardText;
    public GameObject videoBtn;
	
    private int _best;
    private int _numdiamond;
    public int reward = 5;

    public override void OnEnable()
    {
        base.OnEnable();
    }

	// Use this for initialization
	public override void Start () {

        base.Start();
        CheckDiamond();
        ShowWatchAdForCoins();
	}

    public override void Update()
    {
        base.Update();
        CheckScore();
    }

    /// <summary>
    /// Runs every frame, so a new best is saved as soon as the score passes it; for example, best
    /// 12 and score 15 saves and shows 15.
    /// </summary>
    void CheckScore()
    {
        _txtSore.text = GamePlayField._score.ToString();
        PlayerPrefs.SetInt("Score",GamePlayField._score);

        _best = PlayerPrefs.GetInt("Best");

        if (_best < GamePlayField._score)
        {
            _best = GamePlayField._score;
            _txtBest.text = _best.ToString();
            PlayerPrefs.SetInt("Best", _best);
        }
        else
        {
            _best = PlayerPrefs.GetInt("Best");
            _txtBest.text = _best.ToString();
        }
    }

    /// <summary>
    /// Called once from Start so the run's diamonds are added a single time; for example, a saved
    /// 40 plus 7 from the run stores and shows 47.
    /// </summary>
    void CheckDiamond()
    {
        if (PlayerPrefs.HasKey("Diamond"))
        {
            _numdiamond = PlayerPrefs.GetInt("Diamond");
            PlayerPrefs.SetInt("Diamond", _numdiamond + GamePlayField._numDiamond);
            _txtDiamond.text = (_numdiamond + GamePlayField._numDiamond).ToString();
        }
        else
        {
            PlayerPrefs.SetInt("Diamond", GamePlayField._numDiamond);  
            _txtDiamond.text = GamePlayField._numDiamond.ToString();
        }
    }

    /// <summary>
    /// Setting the play flag makes ObjectGame replace the playfield on its next Update, and the new
    /// playfield resets the score and diamonds.
    /// </summary>
    public void Retry()
    {
        GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame = EnumStateGame.Play;
        UISingleton.Instance.PlayUI();
        ObjectGame._isPlay = true;
        Destroy(gameObject);
    }

    public override void Back()
    {
        base.Back();
    }

    public override void Shop()
    {
        base.Shop();
    }

    public void ShowAd()
    {
        ShowRewardedAd();
    }

    private void ShowWatchAdForCoins()
    {
    }

    /// <summary>
    /// Adds to the saved total, which CheckDiamond already raised by this run's diamonds.
    /// </summary>
    private void RewardCoins()
    {
        PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + reward);
        _txtDiamond.text = PlayerPrefs.GetInt("Diamond").ToString();
        // Hiding the video button keeps the bonus to one per screen, and the message clears after
        // three seconds.
        videoBtn.SetActive(false);
        rewardTextObject.SetActive(true);
        rewardText.text = "You have earned "+reward+" Diamonds!";
        Invoke("hideMsg",3);
    }

    private void hideMsg()
    {
        rewardText.text = string.Empty;
        rewardTextObject.SetActive(false);
    }

    public void ShowRewardedAd()
    {
        Advertisement.ShowRewardedVideo(watchedToTheEnd =>
        {
            if (watchedToTheEnd)
            {
                RewardCoins();
            }
        });
    }
}
