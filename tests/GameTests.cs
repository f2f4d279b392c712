/*
 * Drives the game through Levels with the same text commands a user would type, then checks
 * printed lines and the fields of objects found by name. The constructor resets the ad fill
 * switch, deletes the stored preferences file and captures console output, so counts see only the
 * current test. Run replays commands, Count matches whole output lines, and Ride brings a fresh
 * engine into the game level. Each wait is picked to end just before or just after the moment a
 * test checks.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time, each from a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    const string Interstitial = "ad YOUR_INTERSTITIAL_AD_UNIT_ID: interstitial shown";
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance per test, so this runs before every test.
    /// </summary>
    public GameTests()
    {
        Environment.SetEnvironmentVariable("ADS_NO_FILL", null);
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(output);
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Levels.Run(line);
    }

    /// <summary>
    /// A missing object gives a NullReferenceException rather than null.
    /// </summary>
    static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    // Into level 2, before its first frame.
    static void Ride(int screenHeight = 720)
    {
        Levels.Start(screenHeight);
        Run("wait 0.1", "send OnStartGame");
    }

    /// <summary>
    /// TrimEnd drops a trailing \r, so Windows line ends still match.
    /// </summary>
    int Count(string line) => output.ToString().Split('\n').Count(l => l.TrimEnd() == line);

    [Fact]
    public void Loading_ShowsTheLoadedAdAndMovesOnAtOnce()
    {
        Levels.Start(720);
        Application.Frame(1 / 30f);
        Assert.Equal(1, Count(Interstitial));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Loading_WithoutAnAdMovesOnAfterTenSeconds()
    {
        Environment.SetEnvironmentVariable("ADS_NO_FILL", "1");
        Levels.Start(720);
        // 9.9 s is 297 frames, short of ten seconds; 0.2 s more makes 303.
        Run("wait 9.9");
        Assert.Equal(0, Application.loadedLevel);
        Run("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, Count(Interstitial));
    }

    [Fact]
    public void StartupInterstitial_ShowsOnceThenRemovesItself()
    {
        Levels.Start(720);
        Run("wait 1");
        // One show comes from the loading level and one from the menu's startup interstitial.
        Assert.Equal(2, Count(Interstitial));
        Assert.Null(GameObject.Find("InterstitialOnStartup"));
    }

    [Theory]
    [InlineData(720, AdPosition.Bottom, 61 / 720.0)]
    [InlineData(720, AdPosition.Top, 61 / 720.0)]
    [InlineData(400, AdPosition.Bottom, 39 / 400.0)]
    [InlineData(1080, AdPosition.Bottom, 110 / 1080.0)]
    public void Banner_LeavesTheCameraTheRestOfTheScreen(int screenHeight, AdPosition position, double bannerShare)
    {
        Ride(screenHeight);
        // The position is changed before the ride's first frame, which is when its components get
        // Start.
        Find<BannerAd>("BannerAd").adPosition = position;
        Run("wait 0.1");
        Assert.Equal(1, Count("ad YOUR_BANNER_AD_UNIT_ID: banner at " + position + " shown"));
        var rect = Find<Camera>("Main Camera").rect;
        // A bottom banner moves the viewport up by the banner's share; a top banner leaves y at 0.
        // For example, at 720 pixels the height is 1 - 61/720.
        Assert.Equal(position == AdPosition.Bottom ? bannerShare : 0, rect.y, 4);
        Assert.Equal(1 - bannerShare, rect.height, 4);
    }

    [Fact]
    public void Banner_WithoutAnAdUnitShowsNothing()
    {
        Ride();
        Find<BannerAd>("BannerAd").bannerAdUnitId = "";
        Run("wait 0.1");
        Assert.DoesNotContain("banner", output.ToString());
        Assert.Equal(new Rect(0, 0, 1, 1), Find<Camera>("Main Camera").rect);
    }

    [Fact]
    public void Banner_IsHiddenAndDestroyedWhenTheRideEnds()
    {
        Ride();
        // Waiting 91 s ends the ride and loads level 3; the banner is hidden once and its
        // component is gone.
        Run("wait 91");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Count("ad YOUR_BANNER_AD_UNIT_ID: banner at Bottom hidden"));
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<BannerAd>());
    }

    [Fact]
    public void MainMenu_StartsTheGameAndOpensItsLinks()
    {
        Levels.Start(720);
        Run("wait 0.1", "send OnRateApp", "send OnShowPrivacyPolicy", "send OnStartGame");
        Assert.Equal(1, Count("URL opened: market://details?id=com.extreme.motocross"));
        Assert.Equal(1, Count("URL opened: https://privacy.example/PrivacyPolicyExtremeMotocross.html"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Countdown_ShowsTheTimeLeftAndEndsTheRide()
    {
        Ride();
        Run("wait 0.5");
        Assert.Equal("1:29", Find<Text>("TimeText").text);
        Run("wait 24");
        Assert.Equal("1:05", Find<Text>("TimeText").text);
        Run("wait 50");
        // The waits add up to 74.5 s, then 75.5 s; the time-up interstitial starts loading between
        // them.
        Assert.False(Find<InterstitialOnTimeup>("InterstitialOnTimeup").IsLoading());
        Run("wait 1");
        Assert.True(Find<InterstitialOnTimeup>("InterstitialOnTimeup").IsLoading());
        Find<Game>("Game").score = 700;
        Run("wait 13");
        // At 88.5 s of waits the ride is still on. By 89.5 s level 3 is loaded, and GameScore has
        // survived the load with the score set before it.
        Assert.Equal(2, Application.loadedLevel);
        Run("wait 1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(700, Find<GameScore>("GameScore").value);
    }

    [Fact]
    public void Airtime_PastTheFirstSecondsScores()
    {
        Ride();
        Run("send OnAirTimeStart");
        // A 2.81 s frame with OnAirTimeEnd in its input slot, the frame after OnAirTimeStart,
        // scores 6000.
        Application.Frame(2.81f, () => GameObject.Find("Motorbike2").SendMessage("OnAirTimeEnd"));
        Assert.Equal(6000, Find<Game>("Game").score);
        Assert.Equal("6000", Find<Text>("ScoreText").text);
        Assert.Equal(1, Count("ScoreCanvas: animator trigger Scored"));

        // A call with 1.8 s of air time adds nothing.
        Find<Game>("Game").OnAirTimeEnd(1.8f);
        Assert.Equal(6000, Find<Game>("Game").score);
        Assert.Equal("6000", Find<Text>("ScoreText").text);
        Assert.Equal(1, Count("ScoreCanvas: animator trigger Scored"));
    }

    [Fact]
    public void Controls_SetTheBikeInputsSwitchTheCameraAndShowTheScore()
    {
        Ride();
        var bike = Find<BikeControl>("Motorbike2");
        Run("send OnAccelerateDown");
        Assert.Equal(1f, bike.accelInput);
        Run("send OnAccelerateUp");
        Assert.Equal(0f, bike.accelInput);
        Run("send OnBrakeDown");
        Assert.Equal(-1f, bike.accelInput);
        Run("send OnBrakeUp");
        Assert.Equal(0f, bike.accelInput);
        Run("send OnNitroDown");
        Assert.True(bike.nitroInput);
        Run("send OnNitroUp");
        Assert.False(bike.nitroInput);
        Run("send OnChangeCamera");
        Assert.Equal(1, Count("Main Camera: camera view switched"));
        Find<Game>("Game").score = 700;
        Run("wait 0.1");
        Assert.Equal("700", Find<Text>("GameScoreText").text);
    }

    [Fact]
    public void GameOver_KeepsTheBestScoreAndRestarts()
    {
        Ride();
        Find<Game>("Game").score = 700;
        Run("wait 91");
        Assert.Equal("700", Find<Text>("YourScore").text);
        Assert.Equal("700", Find<Text>("BestScore").text);

        // After the restart, three interstitial shows have been printed in all, level 2 is back,
        // and only one GameScore exists, at 0.
        Run("send OnRestart", "wait 0.1");
        Assert.Equal(3, Count(Interstitial));
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, Assert.Single(UnityEngine.Object.FindObjectsOfType<GameScore>()).value);

        Find<Game>("Game").score = 300;
        // A lower second score leaves the best at 700.
        Run("wait 91");
        Assert.Equal("300", Find<Text>("YourScore").text);
        Assert.Equal("700", Find<Text>("BestScore").text);
    }

    [Fact]
    public void Screenshots_EachSpaceWritesTheNextFile()
    {
        File.Delete("Screenshot0.jpg");
        File.Delete("Screenshot1.jpg");
        Levels.Start(720);
        // Each press writes the next numbered file. The key command runs its own frame, so no wait
        // is needed after the second press.
        Run("key Space", "wait 1");
        Assert.True(File.Exists("Screenshot0.jpg"));
        Assert.False(File.Exists("Screenshot1.jpg"));
        Run("key Space");
        Assert.True(File.Exists("Screenshot1.jpg"));
    }

    [Fact]
    public void Quit_EscapeQuits()
    {
        Levels.Start(720);
        Run("wait 1");
        Assert.False(Application.hasQuit);
        Run("key Escape");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void Aim_TurnsTheCameraTowardTheBikeKeepingWorldUp()
    {
        Levels.Start(720);
        Run("wait 0.1");
        var q = GameObject.Find("Main Camera").transform.rotation;
        // Forward (0, 0, 1) turned by q, against the way from the camera at (2, 1, -4) to the bike at the origin.
        var length = MathF.Sqrt(21);
        // These are the third column of q's rotation matrix; sqrt(21) is the length of (-2, -1,
        // 4).
        Assert.Equal(-2 / length, 2 * (q.x * q.z + q.w * q.y), 4);
        Assert.Equal(-1 / length, 2 * (q.y * q.z - q.w * q.x), 4);
        Assert.Equal(4 / length, 1 - 2 * (q.x * q.x + q.y * q.y), 4);
        // Right (1, 0, 0) turned by q stays level.
        Assert.Equal(0, 2 * (q.x * q.y + q.w * q.z), 4);
    }

    [Fact]
    public void Spin_TurnsFactorDegreesASecond()
    {
        Levels.Start(720);
        // One frame reaches the menu; wait 1 then gives 30 frames of spin, which at factor 30
        // makes 30 degrees. Only y and w are compared, the parts that a turn about up sets.
        Application.Frame(1 / 30f);
        Run("wait 1");
        Assert.Equal(Quaternion.AngleAxis(30, Vector3.up), GameObject.Find("Motorbike").transform.rotation, (a, b) =>
            MathF.Abs(a.y - b.y) < 1e-4f && MathF.Abs(a.w - b.w) < 1e-4f);
    }
}
