// The host: in the engine's place it builds the game's scene, runs frames of 1/60 s and turns the
// commands of README.md into the player's input and the engine's events, then prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    public const float FrameTime = 1f / 60f;

    /// <summary>Loads the scene, as a new start of the game, and runs its first frame.</summary>
    public static void Start()
    {
        Engine.LoadScene(BuildScene);
        Run(1);
    }

    static void BuildScene()
    {
        new GameObject("GameInitial").AddComponent<GameInitial>();
        ObjectGame objectGame = new GameObject("ObjectGame").AddComponent<ObjectGame>();
        objectGame._MainCamera = GameObject.Prefab("MainCamera", camera =>
        {
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<MainCamera>();
        });
        objectGame._AudioManager = GameObject.Prefab("AudioManager", audio =>
        {
            AudioManager audioManager = audio.AddComponent<AudioManager>();
            audioManager._BgMusic = Child(audio, "Music").AddComponent<AudioSource>();
            audioManager._Select = Child(audio, "Select").AddComponent<AudioSource>();
        });
        objectGame._GamePlayField = GameObject.Prefab("GamePlayField", BuildPlayField);

        UISingleton ui = new GameObject("UISingleton").AddComponent<UISingleton>();
        ui._MenuUI = ScreenPrefab<MenuGame>("Menu", (menu, screen) =>
        {
            screen._Splash = Child(menu, "Splash");
            screen._Splash.AddComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
        });
        ui._LevelUI = ScreenPrefab<SelectLevel>("LevelSelect", (level, screen) =>
        {
            screen._txtDiamond = Label(level, "Diamond");
            screen._txtDiamond.gameObject.AddComponent<Animator>();
            screen._LockLevel2 = Child(level, "LockLevel2");
            screen._LockLevel3 = Child(level, "LockLevel3");
        });
        ui._PlayUI = ScreenPrefab<PlayUI>("Play", (play, screen) =>
        {
            screen._Hand = Child(play, "Hand");
            screen._btnPause = Child(play, "PauseButton");
            screen._txtScore = Label(play, "Score");
            screen._txtDiamon = Label(play, "Diamond");
        });
        ui._PauseUI = ScreenPrefab<Pause>("Pause");
        ui._ShopUI = ScreenPrefab<UIParent>("Shop");
        ui._GameOverUI = ScreenPrefab<GameOver>("GameOver", (over, screen) =>
        {
            screen._txtSore = Label(over, "Score");
            screen._txtBest = Label(over, "Best");
            screen._txtDiamond = Label(over, "Diamond");
            screen.videoBtn = Child(over, "VideoButton");
            screen.rewardText = Label(over, "Reward");
            screen.rewardTextObject = screen.rewardText.gameObject;
            screen.rewardTextObject.SetActive(false);
        });
        new GameObject("Canvas").tag = "Canvas";
    }

    static void BuildPlayField(GameObject playField)
    {
        playField.AddComponent<GamePlayField>();
        playField.AddComponent<SquareControll>();
        LevelControll levelControll = playField.AddComponent<LevelControll>();
        levelControll._speedRotate = 10f;
        levelControll._list = new List<GameObject> { Shape(playField, "Circle", 8), Shape(playField, "Polygon", 6), Shape(playField, "Square", 4) };
        levelControll._DiamonParent = Child(playField, "Diamonds").transform;
        for (int i = 0; i < 3; i++)
        {
            GameObject diamond = Child(levelControll._DiamonParent.gameObject, "Diamond");
            diamond.tag = "Diamond";
            diamond.AddComponent<Collider2D>();
        }
        GameObject background = Child(playField, "Background");
        background.AddComponent<SpriteRenderer>();
        LevelBgControl levelBgControl = background.AddComponent<LevelBgControl>();
        levelBgControl._Lvel1 = new Sprite { name = "Level1" };
        levelBgControl._Lvel2 = new Sprite { name = "Level2" };
        levelBgControl._Lvel3 = new Sprite { name = "Level3" };
        GameObject ball = Child(playField, "Ball");
        ball.tag = "Ball";
        ball.AddComponent<Ball>();
    }

    static GameObject Shape(GameObject playField, string tag, int sides)
    {
        GameObject shape = Child(playField, tag);
        for (int i = 0; i < sides; i++)
        {
            GameObject side = Child(shape, tag + i);
            side.tag = tag;
            side.AddComponent<SpriteRenderer>();
        }
        return shape;
    }

    /// <summary>A screen hangs itself under the Canvas through ChildrentObj.</summary>
    static GameObject ScreenPrefab<T>(string name, Action<GameObject, T> build = null) where T : UIParent, new()
    {
        return GameObject.Prefab(name, screen =>
        {
            screen.AddComponent<ChildrentObj>().tag = "Canvas";
            T script = screen.AddComponent<T>();
            build?.Invoke(screen, script);
        });
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static Text Label(GameObject parent, string name) => Child(parent, name).AddComponent<Text>();

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.Frame(FrameTime);
    }

    static void Wait(string seconds) => Run((int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / FrameTime));

    /// <summary>One command of README.md, then the frames that it lasts (two at least).</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject ball = GameObject.FindGameObjectWithTag("Ball");
        switch (words.FirstOrDefault())
        {
            case "press":
                Press(words[1], words.Length > 2 ? int.Parse(words[2]) : (object)null);
                break;
            case "hold":
                KeyCode key = Enum.Parse<KeyCode>(words[1]);
                Input.keys.Add(key);
                Wait(words[2]);
                Input.keys.Remove(key);
                break;
            case "touch":
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), Screen.height / 2f);
                Input.mouseButton = true;
                Wait(words[2]);
                Input.mouseButton = false;
                break;
            case "wait":
                Wait(words[1]);
                break;
            case "bounce" when ball != null:
                GameObject shape = new[] { "Circle", "Polygon", "Square" }.Select(GameObject.FindGameObjectWithTag).First(s => s != null);
                ball.SendMessage("OnCollisionEnter2D", new Collision2D(shape));
                break;
            case "diamond" when ball != null:
                GameObject diamond = GameObject.FindGameObjectWithTag("Diamond");
                if (diamond == null) Console.WriteLine("no diamond left");
                else ball.SendMessage("OnTriggerEnter2D", diamond.GetComponent<Collider2D>());
                break;
            case "fall" when ball != null:
                ball.SendMessage("OnBecameInvisible");
                break;
            case "bounce": case "diamond": case "fall":
                Console.WriteLine("no ball in play");
                break;
            default:
                Console.WriteLine("commands: press NAME [NUMBER], hold A|D SECONDS, touch X SECONDS, wait SECONDS, bounce, diamond, fall");
                break;
        }
        Run(2);
    }

    /// <summary>A click on the button wired to the method: on the newest open screen that has it.</summary>
    static void Press(string method, object number)
    {
        UIParent screen = Screens().LastOrDefault(s => s.GetType().GetMethod(method) != null);
        if (screen == null) Console.WriteLine("no open screen has " + method);
        else screen.gameObject.SendMessage(method, number);
    }

    static IEnumerable<UIParent> Screens()
    {
        Transform canvas = GameObject.FindGameObjectWithTag("Canvas").transform;
        for (int i = 0; i < canvas.childCount; i++) yield return canvas.GetChild(i).GetComponent<UIParent>();
    }

    /// <summary>Each open screen with its active objects and texts, then the playfield.</summary>
    public static string Show()
    {
        StringBuilder shown = new StringBuilder();
        foreach (UIParent screen in Screens())
        {
            shown.Append(screen.gameObject.name + ":");
            for (int i = 0; i < screen.transform.childCount; i++)
            {
                GameObject child = screen.transform.GetChild(i).gameObject;
                if (!child.activeInHierarchy) continue;
                shown.Append(" " + child.name);
                Text text = child.GetComponent<Text>();
                if (text != null) shown.Append(" \"" + text.text + "\"");
                if (child.GetComponent<Animator>()?.GetBool("isDiamond") == true) shown.Append(" (warning)");
            }
            shown.AppendLine();
        }
        LevelControll levelControll = Object.FindObjectOfType<LevelControll>();
        if (levelControll != null)
        {
            GameObject level = levelControll._list.First(l => l.activeSelf);
            GameObject[] shapes = Object.FindObjectOfType<SquareControll>()._Square;
            shown.AppendLine(string.Format(CultureInfo.InvariantCulture,
                "playfield: {0}, angle {1:0.#}, x-scale {2:0.###}, {3} of {4} flash, background {5}",
                level.name, level.transform.eulerAngles.z, shapes[0].transform.localScale.x,
                shapes.Count(s => s.GetComponent<ColorControll>() != null), shapes.Length,
                Object.FindObjectOfType<LevelBgControl>().GetComponent<SpriteRenderer>().sprite.name));
        }
        return shown.ToString();
    }
}
