using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Each test starts the game afresh in the example's scene and drives it with the host's commands.</summary>
public class GameTests
{
    readonly StringWriter printed = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(printed);
        Host.Start();
    }

    /// <summary>What the commands print, then the screen.</summary>
    string Do(params string[] commands)
    {
        printed.GetStringBuilder().Clear();
        foreach (string command in commands) Host.Command(command);
        return printed + Host.Show();
    }

    static GameInitial Initial => GameObject.Find("GameInitial").GetComponent<GameInitial>();

    [Fact]
    public void StartOpensTheMenuUnderTheCanvasWithMusicAndFadesTheSplash()
    {
        Assert.Equal(EnumStateGame.Menu, Initial._StateGame);
        Assert.Contains("sound play Music", printed.ToString());
        Assert.Equal("Menu: Splash\n", Do("wait 0.7"));
        Assert.Equal("Menu:\n", Do("wait 0.3"));
    }

    [Fact]
    public void MenuButtons()
    {
        Assert.Equal("sound play Select\nopen http://play.google.com/store/apps/details?id=com.example.game\nMenu: Splash\n", Do("press Rate"));
        Assert.Equal("sound play Select\nShop:\n", Do("press Shop"));
        Assert.Equal("sound play Select\nsound play Music\nMenu: Splash\n", Do("press Back"));
        Assert.Equal("sound play Select\nsound play Select\nMenu: Splash\n", Do("press Restore", "press Revite"));
    }

    [Fact]
    public void LevelSelectUnlocksForDiamondsAndKeepsTheUnlock()
    {
        Initial.coinTest = 200;
        Assert.EndsWith("LevelSelect: Diamond \"200\" LockLevel2 LockLevel3\n", Do("press PlayGame"));
        Assert.EndsWith("LevelSelect: Diamond \"50\" LockLevel3\n", Do("press Level 2"));
        Assert.EndsWith("LevelSelect: Diamond \"50\" (warning) LockLevel3\n", Do("press Level 3"));
        Assert.EndsWith("LevelSelect: Diamond \"50\" LockLevel3\n", Do("wait 1"));
        Assert.EndsWith("LevelSelect: Diamond \"50\" LockLevel3\n", Do("press Back", "press PlayGame"));
        Assert.Contains("playfield: Polygon", Do("press Level 2"));
    }

    [Fact]
    public void Level1ShowsOnlyTheCircleWithThePlayScreenAndTheHintOnTheFirstFivePlays()
    {
        string shown = Do("press PlayGame", "press Level 1");
        Assert.EndsWith("Play: Hand PauseButton Score \"0\" Diamond \"0\"\nplayfield: Circle, angle 0, x-scale 1, 0 of 8 flash, background Level1\n", shown);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Circle").Length);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Polygon").Concat(GameObject.FindGameObjectsWithTag("Square")));
        Assert.StartsWith("Play: PauseButton Score \"0\" Diamond \"0\"\nplayfield: Circle, angle 0, x-scale 1,", Do("wait 5"));
        PlayerPrefs.SetInt("Times", 5);
        Do("press PauseGame", "press Back", "press PlayGame", "press Level 1");
        Assert.StartsWith("Play: PauseButton", Host.Show());
    }

    [Fact]
    public void KeysAndTouchesTurnTheShapeAndTheDiamondsTogether()
    {
        Do("press PlayGame", "press Level 1");
        LevelControll level = Object.FindObjectOfType<LevelControll>();
        var turns = new (string command, float angle)[] { ("hold A 1", 100f), ("hold D 0.5", 50f), ("touch 600 0.5", 100f), ("touch 100 1", 0f) };
        foreach (var turn in turns)
        {
            Do(turn.command);
            Assert.Equal(turn.angle, level._list[0].transform.eulerAngles.z, 0.01f);
            Assert.Equal(turn.angle, level._DiamonParent.eulerAngles.z, 0.01f);
        }
    }

    [Fact]
    public void PickedShapesFlashWhileTheOthersStayWhite()
    {
        Do("press PlayGame", "press Level 1", "wait 4");
        SpriteRenderer[] sides = Object.FindObjectOfType<SquareControll>()._spSquare;
        SpriteRenderer picked = sides.First(s => s.GetComponent<ColorControll>() != null);
        var colors = new HashSet<Color>();
        for (int i = 0; i < 30; i++)
        {
            Host.Run(1);
            colors.Add(picked.color);
        }
        Assert.Equal(2, colors.Count);
        Assert.All(sides.Where(s => s.GetComponent<ColorControll>() == null), s => Assert.Equal(new Color(1f, 1f, 1f, 1f), s.color));
    }

    [Fact]
    public void ShapesNarrowOnLevel2()
    {
        Initial.coinTest = 150;
        Do("press PlayGame", "press Level 2", "press Level 2", "wait 1");
        Assert.InRange(Object.FindObjectOfType<SquareControll>()._Square[0].transform.localScale.x, 1.1f, 1.17f);
    }

    [Fact]
    public async Task ANewPlayfieldStartsItsPicksAfresh()
    {
        Initial.coinTest = 300;
        Do("press PlayGame", "press Level 3", "press Level 1");
        for (int i = 0; i < 60 && SquareControll._listIndex.Count < 5; i++) Host.Run(30);
        Assert.True(SquareControll._listIndex.Count >= 5);
        Do("press PauseGame", "press Back", "press PlayGame", "press Level 3");
        Task run = Task.Run(() => Host.Command("wait 10"));
        Assert.True(await Task.WhenAny(run, Task.Delay(60000)) == run, "the frame froze");
    }

    [Fact]
    public void PauseStopsTimeResumeRestartsItAndBackLeavesThePlay()
    {
        Do("press PlayGame", "press Level 1");
        Assert.StartsWith("sound pause Music\nsound play Select\nPlay: Hand Score \"0\" Diamond \"0\"\nPause:\n", Do("press PauseGame"));
        Assert.Equal(0f, Time.timeScale);
        Assert.StartsWith("sound play Select\nsound play Music\nPlay: Hand PauseButton Score", Do("press Resume"));
        Assert.Equal(1f, Time.timeScale);
        Assert.EndsWith("sound play Select\nsound play Music\nMenu: Splash\n", Do("press PauseGame", "press Back"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Object.FindObjectOfType<GamePlayField>());
    }

    [Fact]
    public void BouncesAndDiamondsCountAndAFallDuringPlayEndsTheRun()
    {
        Assert.Contains("Score \"2\" Diamond \"1\"", Do("press PlayGame", "press Level 1", "bounce", "bounce", "diamond"));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Diamond").Length);
        Assert.Contains("Pause:", Do("press PauseGame", "fall"));
        Assert.Equal("GameOver: Score \"2\" Best \"2\" Diamond \"1\" VideoButton\n", Do("press Resume", "fall").Split("Music\n")[1]);
        Assert.Null(Object.FindObjectOfType<GamePlayField>());
    }

    [Fact]
    public void GameOverKeepsTheBestAddsDiamondsOnceAndRetries()
    {
        Do("press PlayGame", "press Level 1", "bounce", "bounce", "diamond", "fall", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Diamond"));
        Assert.Equal("Play: Hand PauseButton Score \"0\" Diamond \"0\"\nplayfield: Circle, angle 0, x-scale 1, 0 of 8 flash, background Level1\n", Do("press Retry"));
        Assert.Equal("GameOver: Score \"1\" Best \"2\" Diamond \"1\" VideoButton\n", Do("bounce", "fall"));
        Assert.Equal(2, PlayerPrefs.GetInt("Best"));
        Assert.Equal("sound play Select\nsound play Music\nMenu: Splash\n", Do("press Back"));
    }

    [Fact]
    public void TheRewardedVideoAddsFiveDiamondsToTheSavedTotal()
    {
        Do("press PlayGame", "press Level 1", "diamond", "fall");
        Assert.Equal("ad: rewarded video shown\nGameOver: Score \"0\" Best \"0\" Diamond \"6\" Reward \"You have earned 5 Diamonds!\"\n", Do("press ShowAd"));
        Assert.Equal("GameOver: Score \"0\" Best \"0\" Diamond \"6\"\n", Do("wait 3"));
        Assert.EndsWith("LevelSelect: Diamond \"6\" LockLevel2 LockLevel3\n", Do("press Back", "press PlayGame"));
    }
}
