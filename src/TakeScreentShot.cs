/*
 * Holds only inspector settings: a keep flag, two key bindings and a file name.
 */
using UnityEngine;

public class TakeScreentShot : MonoBehaviour {
    public bool dontDestroy = false;
    public KeyCode keyCodeTakeScreen = KeyCode.T;
    public KeyCode keyCodePause = KeyCode.Tab;
    private string ScreenshotName = "screenshot.png";
}
