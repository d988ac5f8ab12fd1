/*
 * Level selection screen: shows the saved diamond total, seeding it from GameInitial's coinTest
 * when none is saved, and hides the lock over each level already bought. Tapping a locked level
 * spends diamonds to unlock it, and tapping an open level saves that level and starts play. Bought
 * levels persist as a space-separated id string under the Lock key.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SelectLevel : UIParent {

    public Text _txtDiamond;
    public GameObject _LockLevel2;
    public GameObject _LockLevel3;

    int _numDiamond;

    Animator _animDiamond;

    /// <summary>
    /// Pieces of the Lock string after splitting; _listIdLock holds the parsed ids.
    /// </summary>
    string[] _stringId;
    List<int> _listIdLock = new List<int>();
    string saveString = string.Empty;
    public override void OnEnable()
    {
        base.OnEnable();
        // Fetched in OnEnable, before Start, so the animator is ready for any tap.
        _animDiamond = _txtDiamond.GetComponent<Animator>();
    }

    // Use this for initialization
    public override void Start()
    {
        // Order matters: the diamond key is ensured first, then the saved ids are parsed, then
        // their locks are hidden.
        base.Start();
        CheckDiamond();
        ArrayIdLock();
        CheckActiveLock();
    }

    public override void Update()
    {
        base.Update();
    }

    public void Level(int id)
    {
        AudioManager.Instance.PlaySelect();

        // Level 1 has no lock and always starts play.
        if (id == 1)
        {
             SettingPlayGame(id);
        }

        if (id == 2)
        {
            // An active lock object means the level is still locked; buying it only unlocks it,
            // and a second tap starts play.
            if (_LockLevel2.activeInHierarchy)
            {
                if (PlayerPrefs.HasKey("Diamond"))
                {
                    int _numDiamond = PlayerPrefs.GetInt("Diamond");

                    // Unlocking level 2 costs 150, so 200 saved leaves 50; with less than 150, the
                    // counter animates instead.
                    if (_numDiamond >= 150)
                    {
                        _numDiamond = _numDiamond - 150;
                        _txtDiamond.text = _numDiamond.ToString();
                        PlayerPrefs.SetInt("Diamond", _numDiamond);
                        _LockLevel2.SetActive(false);
                        
                        SaveIdLock(id);
                    }
                    else
                    {
                        AnimDiamond();
                    }
                }
            }
            else
            {
                SettingPlayGame(id);
            }
        }

        if (id == 3)
        {
            if (_LockLevel3.activeInHierarchy)
            {
                if (PlayerPrefs.HasKey("Diamond"))
                {
                    int _numDiamond = PlayerPrefs.GetInt("Diamond");

                    // Level 3 costs 300 and is unlocked the same way.
                    if (_numDiamond >= 300)
                    {
                        _numDiamond = _numDiamond - 300;
                        _txtDiamond.text = _numDiamond.ToString();
                        PlayerPrefs.SetInt("Diamond", _numDiamond);
                        _LockLevel3.SetActive(false);
                        
                        SaveIdLock(id);
                    }
                    else
                    {
                        AnimDiamond();
                    }
                }
                else
                { 
                }
            }
            else
            {
                SettingPlayGame(id);
            }
        }
    }

    /// <summary>
    /// Appends the id and a trailing space, so the string grows from "2 " to "2 3 ".
    /// </summary>
    private void SaveIdLock(int id)
    {
        if (PlayerPrefs.HasKey("Lock"))
        {
            saveString = PlayerPrefs.GetString("Lock");
            saveString = saveString + id + " ";

            PlayerPrefs.SetString("Lock", saveString);
        }
        else
        {
            saveString = saveString + id + " ";
            PlayerPrefs.SetString("Lock", saveString);
        }
    }

    void SettingPlayGame(int id)
    {
        // The saved Level is what the playfield, background and shape controllers read; _isPlay
        // makes ObjectGame build the playfield on its next Update.
        GameObject.Find("GameInitial").GetComponent<GameInitial>()._StateGame = EnumStateGame.Play;
        PlayerPrefs.SetInt("Level", id);
        UISingleton.Instance.PlayUI();
        ObjectGame._isPlay = true;
        Destroy(gameObject);
    }

    void CheckDiamond()
    {
        if (PlayerPrefs.HasKey("Diamond"))
        {
            _numDiamond = PlayerPrefs.GetInt("Diamond");
            _txtDiamond.text = _numDiamond.ToString();
        }
        else
        {
            int _coinTest = FindObjectOfType<GameInitial>().coinTest;
            _txtDiamond.text = _coinTest.ToString();
            PlayerPrefs.SetInt("Diamond", _coinTest);
        }
    }

    void AnimDiamond()
    {
        // Switches the counter's animator to its diamond state for one second, after which
        // SetAnimDefault switches it back.
        _animDiamond.SetBool("isDiamond",true);
        _animDiamond.SetBool("isNormal", false);
        StartCoroutine(SetAnimDefault(1f));
    }

    void ArrayIdLock()
    {
        if (PlayerPrefs.HasKey("Lock"))
        {
            saveString = PlayerPrefs.GetString("Lock");
            _stringId = saveString.Split(' ');

            // The trailing space leaves an empty last piece: "2 3 " splits to 2, 3 and an empty
            // string, so the loop stops one short.
            for (int i = 0; i < _stringId.Length - 1; i++)
            {
                _listIdLock.Add(int.Parse(_stringId[i]));
            }


        }
        else
        { 
        }
    }

    void CheckActiveLock()
    {
        if(_listIdLock != null && _listIdLock.Count > 0)
        {
            for (int i = 0; i < _listIdLock.Count; i++)
            {
                if (_listIdLock[i] == 2)
                {
                    _LockLevel2.SetActive(false);
                }

                if (_listIdLock[i] == 3)
                {
                    _LockLevel3.SetActive(false);
                }
            }
        }
        else
        { 
        }

    }

    IEnumerator SetAnimDefault(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        _animDiamond.SetBool("isDiamond", false);
        _animDiamond.SetBool("isNormal", true);
    }
}
