using UnityEngine;

/// <summary>
/// Opens each screen from its prefab; the screens destroy themselves. The play screen is kept so
/// that it closes when the menu or the game over screen opens over it.
/// </summary>
public class UISingleton : MonoBehaviour {

    public static UISingleton Instance;

    public GameObject _MenuUI;
    public GameObject _LevelUI;
    public GameObject _PlayUI;
    public GameObject _PauseUI;
    public GameObject _ShopUI;
    public GameObject _GameOverUI;

    GameObject _playUI;

    void Awake()
    {
        Instance = this;
    }

    public void MenuUI()
    {
        ClosePlayUI();
        Instantiate(_MenuUI);
    }

    public void LevelUI()
    {
        Instantiate(_LevelUI);
    }

    public void PlayUI()
    {
        _playUI = Instantiate(_PlayUI);
    }

    public void PauseUI()
    {
        Instantiate(_PauseUI);
    }

    public void ShopUI()
    {
        Instantiate(_ShopUI);
    }

    public void GameOverUI()
    {
        ClosePlayUI();
        Instantiate(_GameOverUI);
    }

    void ClosePlayUI()
    {
        if (_playUI != null)
        {
            Destroy(_playUI);
        }
    }
}
