// The start: plays the engine's part. It gives the build's level list, builds each level with the
// objects that the scripts look up, runs frames and takes typed commands (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
    /// <summary>
    /// The array index is the level number: Loading 0, MainMenu 1, Game 2, GameOver 3. The level
    /// named Game is built by Ride.
    /// </summary>
    static readonly (string, Action)[] list = { ("Loading", Loading), ("MainMenu", MainMenu), ("Game", Ride), ("GameOver", GameOver) };

    /// <summary>
    /// Runs one command per input line until the game quits or input ends. A first argument that is
    /// not an integer makes int.Parse throw.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? int.Parse(args[0]) : 720);
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    // A fresh engine at level 0, with Quit and CaptureScreenshot kept across every level.
    public static void Start(int screenHeight)
    {
        Screen.height = screenHeight;
        Application.Start(list);
        // This object is made after Application.Start, because that call empties the object list
        // and would remove it.
        var keys = new GameObject("Keys");
        keys.AddComponent<Quit>();
        keys.AddComponent<CaptureScreenshot>();
        UnityEngine.Object.DontDestroyOnLoad(keys);
    }

    public static void Run(string line)
    {
        // The line is split at the first space only, so the argument may itself contain spaces. A
        // line with no space gets an empty argument.
        var words = line.Split(' ', 2);
        var arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait":
                // Waits run in frames of 1/30 s, rounded up. For wait 0.1, 0.1*30 is
                // 3.0000000000000004 as a double; taking off 0.001 keeps that at 3 frames instead
                // of 4. Wait 1 gives 30 frames. A missing or non-numeric argument makes
                // double.Parse throw.
                for (var n = Math.Ceiling(double.Parse(arg, CultureInfo.InvariantCulture) * 30 - 0.001); n > 0; n--)
                    Application.Frame(1 / 30f);
                break;
            case "key":
                // The key is down for this frame only, because each frame clears pressed keys at
                // its end. A name that is not a KeyCode makes Enum.Parse throw.
                Input.Press(Enum.Parse<KeyCode>(arg));
                Application.Frame(1 / 30f);
                break;
            case "send":
                // The message goes out in the frame's input slot, after new components get Start
                // and before Update. It reaches every component of every object that has a method
                // of that name with no parameters.
                Application.Frame(1 / 30f, () =>
                {
                    foreach (var o in UnityEngine.Object.FindObjectsOfType<GameObject>())
                        o.SendMessage(arg);
                });
                break;
            case "show":
                foreach (var o in UnityEngine.Object.FindObjectsOfType<GameObject>())
                    Console.WriteLine(o.name + ": " + string.Join(" ", o.GetComponents<Component>().Select(c => c.GetType().Name + "("
                        + string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + f.GetValue(c))) + ")")));
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }

    static void Loading()
    {
        Make("Loading").AddComponent<Loading>();
    }

    static void MainMenu()
    {
        Make("MainMenuUI").AddComponent<MainMenuUI>();
        Make("InterstitialOnStartup").AddComponent<InterstitialOnStartup>();
        var bike = Make("Motorbike");
        bike.AddComponent<Rotate>().factor = 30;
        var camera = Make("Main Camera");
        camera.transform.position = new Vector3(2, 1, -4);
        camera.AddComponent<Camera>();
        camera.AddComponent<LookAt>().target = bike.transform;
    }

    static void Ride()
    {
        Make("Game").AddComponent<Game>();
        Make("GuiHandler").AddComponent<GuiHandler>();
        var bike = Make("Motorbike2");
        bike.AddComponent<BikeControl>();
        bike.AddComponent<BikeHooks>();
        var camera = Make("Main Camera");
        var banner = Make("BannerAd").AddComponent<BannerAd>();
        banner.bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";
        banner.adPosition = AdPosition.Bottom;
        banner.mainCamera = camera.AddComponent<Camera>();
        camera.AddComponent<BikeCamera>();
        foreach (var name in new[] { "ScoreText", "TimeText", "GameScoreText" })
            Make(name).AddComponent<Text>();
        Make("ScoreCanvas").AddComponent<Animator>();
        var kept = Make("DontDestroyOnLoad");
        Make("GameScore", kept).AddComponent<GameScore>();
        Make("InterstitialOnTimeup", kept).AddComponent<InterstitialOnTimeup>();
    }

    static void GameOver()
    {
        Make("GameOverUI").AddComponent<GameOverUI>();
        Make("YourScore").AddComponent<Text>();
        Make("BestScore").AddComponent<Text>();
    }
}
