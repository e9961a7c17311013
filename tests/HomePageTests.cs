/*
 * Drives the home page through Program.Run and checks its reply lines, the console text, scene
 * objects and the screenshot file. xUnit makes a new instance per test, so each test gets a
 * freshly loaded scene, its own captured console and a null last UI. Console text is compared
 * whole, so any extra print breaks those tests.
 */
using System;
using System.IO;
using Model;
using UnityEngine;
using Xunit;

public class HomePageTests
{
    readonly StringWriter output = new();
    /// <summary>
    /// Field initializers run before the constructor, so LoadScene, including HomePageEvent's
    /// Start, runs before Console.SetOut and anything it prints is not captured.
    /// </summary>
    readonly HomePageEvent home = Program.LoadScene();
    readonly string screenshot = Application.persistentDataPath + "/Screenshot.png";

    public HomePageTests()
    {
        Console.SetOut(output);
        UserData.setLastUI(null);
    }

    [Fact]
    public void GoldEffectShowsItsNumberRisesFadesAndGoes()
    {
        Assert.EndsWith("gold 100 rose 200", Program.Run(home, "100"));
        GetGoldEffect effect = GetGoldEffect.CreateGoldEffect(250);
        Assert.Equal("250", effect.Number.text);
        // The number must land on a copy: the registered prefab's own text has to stay null.
        Assert.Null(Resources.Load<GetGoldEffect>("ShowGoldEffect").Number.text);
        Assert.Same(GameObject.Find("GetGoldCanvas").transform, effect.transform.parent);
        Assert.Equal(Vector3.one, effect.transform.localScale);
        Assert.Equal(0, effect.GetComponent<CanvasGroup>().alpha);
        // Find skips inactive objects, so this needs every active object named ShowGoldEffect to
        // be gone from the scene after both effects were made.
        Assert.Null(GameObject.Find("ShowGoldEffect"));
    }

    [Fact]
    public void StartGoesToTheChooseLayer()
    {
        Assert.Equal("Start: layer _ChooseLayer, last UI JoinStart, input layer shown False", Program.Run(home, "Start"));
        Assert.Equal("JoinLeave", home.UICanvas.GetComponent<Animator>().trigger);
    }

    [Fact]
    public void TeachRestartsTheTutorial()
    {
        Assert.Equal("Teach: layer _TeachLayer, last UI JoinStart, input layer shown False", Program.Run(home, "Teach"));
        TeachControll tutorial = home.TeachGameObject.GetComponent<TeachControll>();
        Assert.Equal((true, 1), (tutorial.canCancel, tutorial.step));
        Assert.Equal("JoinLeave", home.UICanvas.GetComponent<Animator>().trigger);
    }

    [Fact]
    public void OptionLeavesThroughTheNewCanvas()
    {
        Assert.Equal("Option: layer _OptionLayer_, last UI JoinStart, input layer shown False", Program.Run(home, "Option"));
        Assert.Equal("JoinLeave", GameObject.Find("UICanvasNew").GetComponent<Animator>().trigger);
    }

    [Fact]
    public void InputShowsTheHiddenLayer()
    {
        Assert.Equal("Input: layer , last UI , input layer shown True", Program.Run(home, "Input"));
    }

    [Fact]
    public void ZanOpensTheReviewPage()
    {
        Program.Run(home, "Zan");
        Assert.Matches("^itms-apps://.*&id=YOUR_APP_STORE_ID\n$", output.ToString());
    }

    [Fact]
    public void RankCapturesTheScreenThatShareSends()
    {
        // Deleting first keeps a screenshot left by an earlier test from making Share succeed.
        File.Delete(screenshot);
        Program.Run(home, "Rank");
        Assert.True(File.Exists(screenshot));
        Program.Run(home, "Share");
        Assert.Equal("xxxxxx  share success\n直接分享\nxxxxxx  dismiss\n", output.ToString());
    }

    [Fact]
    public void ShareWithoutTheScreenshotFails()
    {
        File.Delete(screenshot);
        Program.Run(home, "Share");
        // Without the file the Social stub passes 404, and the expected text holds only the
        // dismiss line.
        Assert.Equal("xxxxxx  dismiss\n", output.ToString());
    }
}
