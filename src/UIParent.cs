/*
 * Base for the UI screens: Update fades an optional splash image. Back and Shop play the select
 * sound, open another screen and destroy this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIParent : MonoBehaviour {

    public GameObject _Splash;

    float _a;
    public virtual void OnEnable()
    {
        
    }

	// Use this for initialization
	public virtual void Start ()
    {
	    
	}

    public virtual void Update()
    {
        if (_Splash != null)
        {
            _a = _Splash.GetComponent<Image>().color.a;
            if (_a > 0.0f)
            {
                // Alpha drops by 1.2 per second, so a fully opaque splash is gone in about 0.83 s;
                // the colour is redrawn as black.
                _a -= Time.deltaTime * 1.2f;
                _Splash.GetComponent<Image>().color = new Color(0f, 0f, 0f, _a);
            }
            else
            {
                _Splash.SetActive(false);
            }
        }
    }

    public virtual void Back()
    {
        AudioManager.Instance.PlaySelect();
        UISingleton.Instance.MenuUI();
        Destroy(gameObject);
    }

    public virtual void Shop()
    {
        AudioManager.Instance.PlaySelect();
        UISingleton.Instance.ShopUI();
        Destroy(gameObject);
    }
}
