// The start: does the engine's part for the game's scripts. It builds the scene (GameScene), runs frames through the
// stand-in's loop, feeds the mouse and keys of a player and the trigger contacts that physics would send, and prints
// what the game did; then it runs one toolbox chain, and a console line given on the command line.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
    const float Step = 1f / 60f;

    static GameScene.Parts scene;
    static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
    static bool printContacts;  // the player's contacts with pick-ups, traps and enemies are printed during the run
    static string showLogs;     // the messages starting with this are printed too

    static void Main(string[] args)
    {
        EngineLoop.Reset();
        Debug.WriteToConsole = false;   // the trap logs its position every frame; what matters is printed below
        UnityEngine.Random.InitState(15);
        scene = GameScene.Build();
        Frame();
        RunGame();
        RunChain();
        if (args.Length > 0)
        {
            RunConsole(string.Join(" ", args));
        }
    }

    static void RunGame()
    {
        Console.WriteLine("== Game");
        GameController game = scene.Game;
        Console.WriteLine("new game: lives " + game.GetLives + ", hearts " + scene.Interface.GetHeartCount() + ", platforms " + scene.Platforms.loadedPlatformList.Count + ", score '" + scene.Interface.scoreText.text + "', level '" + scene.Interface.levelText.text + "'");

        // A press on the start button, where MoveToScreen put it on the screen. The platform is the stand-in's default,
        // a desktop player, where PointInputSystem reads the mouse and PlayerControls the arrow keys (on a phone it
        // reads touches, and steering is by tilt).
        MoveToScreen button = (MoveToScreen)UnityEngine.Object.FindObjectOfType(typeof(MoveToScreen));
        Click("the start button", scene.Camera.ViewportToScreenPoint(new Vector3(button.hDistance, button.vDistance, 0f)));
        for (int i = 0; i < 30 && !game.gameRunning; i++)
        {
            Frame();
        }
        Console.WriteLine("first jump: running " + game.gameRunning + ", start button gone " + (button == null) + ", click sound played " + Array.Exists(scene.Sound.GetComponents<AudioSource>(), a => a.clip != null && a.clip.name == "Click"));

        string status = "";
        float nextReport = 0f;
        clockStart = Time.time;
        printContacts = true;
        for (int frame = 0; frame < 60 * 300 && !game.dead; frame++)
        {
            Steer(Time.time - clockStart > 60f);
            Frame();
            // What the game shows or keeps: lives and hearts, enemies alive, XP and level.
            string now = "lives " + game.GetLives + ", hearts " + scene.Interface.GetHeartCount() + ", enemies " + UnityEngine.Object.FindObjectsOfType(typeof(EnemyHitBox)).Length + ", XP " + PlayerPrefs.GetInt("CurrentXP") + ", level " + scene.Interface.levelText.text;
            if (now != status || Time.time >= nextReport)
            {
                status = now;
                nextReport = Time.time + 5f;
                Console.WriteLine(Clock() + "score " + scene.Interface.scoreText.text + ", " + now + ", platforms " + scene.Platforms.loadedPlatformList.Count);
            }
        }
        Console.WriteLine(Clock() + (game.dead ? "game over" : "still running") + ": score " + scene.Interface.scoreText.text + ", lives " + game.GetLives);
        printContacts = false;
        Input.SetKey(KeyCode.LeftArrow, false);
        Input.SetKey(KeyCode.RightArrow, false);
        for (int i = 0; i < 60; i++)
        {
            Frame();
        }
        Console.WriteLine(Clock() + "game over panel shown " + scene.GameOver.isActive);
        Console.WriteLine("PlayerPrefs: high scores (HighScore1..5) " + HighScores() + "; level " + PlayerPrefs.GetInt("CurrentLevel", 1));
        Console.WriteLine("game over panel's table: " + string.Join(" ", Array.ConvertAll(scene.HighScoreTexts, t => t.text)) + "; HUD level " + scene.Interface.levelText.text + ", XP bar width " + scene.Interface.barSplicer.width);

        // A press on the panel's New Game button, which GameScene puts at viewport (0.5, 0.3); then three seconds.
        Click("the panel's New Game button", scene.Camera.ViewportToScreenPoint(new Vector3(0.5f, 0.3f, 0f)));
        for (int i = 0; i < 180; i++)
        {
            Frame();
        }
        Console.WriteLine(Clock() + "second game: lives " + game.GetLives + ", hearts " + scene.Interface.GetHeartCount() + ", score '" + scene.Interface.scoreText.text + "', start button shown " + (UnityEngine.Object.FindObjectOfType(typeof(MoveToScreen)) != null) + ", game over panel shown " + scene.GameOver.isActive + "; high scores kept " + HighScores());
    }

    // The player's hands: the arrow keys towards the highest platform it can still land on; after a minute it holds
    // the right arrow and walks off the platforms. A tap on the play area attacks an enemy close by.
    static void Steer(bool walkOff)
    {
        Rigidbody player = Player();
        if (player == null)
        {
            return;
        }
        Vector3 p = player.transform.position;
        float apex = p.y + (player.velocity.y > 0f ? player.velocity.y * player.velocity.y / 19.6f : 0f);
        Collider target = null;
        foreach (Platform platform in scene.Platforms.loadedPlatformList)
        {
            Collider c = platform != null ? platform.GetComponentInChildren<Collider>() : null;
            if (c != null && c.bounds.center.y < apex - 0.6f && (target == null || c.bounds.center.y > target.bounds.center.y))
            {
                target = c;
            }
        }
        float x = walkOff ? 100f : target != null ? target.bounds.center.x : p.x;
        Input.SetKey(KeyCode.RightArrow, x > p.x + 0.15f);
        Input.SetKey(KeyCode.LeftArrow, x < p.x - 0.15f);

        bool enemyNear = false;
        foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(EnemyHitBox)))
        {
            enemyNear |= Vector3.Distance(((EnemyHitBox)o).transform.position, p) < 1.2f;
        }
        Press(scene.Camera.ViewportToScreenPoint(new Vector3(0.5f, 0.5f, 0f)), enemyNear && !mouseHeld);
    }

    static bool mouseHeld;

    // A press of the mouse on the screen point, released a frame later.
    static void Click(string what, Vector3 screenPoint)
    {
        Console.WriteLine("press and release the mouse on " + what + " at screen " + screenPoint);
        Press(screenPoint, true);
        Frame();
        Press(screenPoint, false);
    }

    static void Press(Vector3 screenPoint, bool down)
    {
        Input.mousePosition = screenPoint;
        Input.SetMouseButton(0, down);
        mouseHeld = down;
    }

    static Rigidbody Player()
    {
        PlayerControls player = (PlayerControls)UnityEngine.Object.FindObjectOfType(typeof(PlayerControls));
        return player != null ? player.GetComponent<Rigidbody>() : null;
    }

    // One frame of the engine, then the trigger contacts of the player's colliders, as physics sends them.
    static void Frame()
    {
        EngineLoop.Frame(Step);
        Contacts();
        PrintMessages();
    }

    // Each collider of the player's body against every trigger it overlaps (and each trigger of the player against
    // every collider): OnTriggerEnter when the overlap begins, OnTriggerStay while it lasts, OnTriggerExit when it
    // ends, sent to both objects.
    static void Contacts()
    {
        HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
        Rigidbody player = Player();
        if (player != null)
        {
            foreach (Collider own in player.GetComponentsInChildren<Collider>())
            {
                foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Collider)))
                {
                    Collider other = (Collider)o;
                    if (other.attachedRigidbody != player && (own.isTrigger || other.isTrigger) && own.enabled && other.enabled && own.bounds.Intersects(other.bounds))
                    {
                        now.Add(new KeyValuePair<Collider, Collider>(own, other));
                    }
                }
            }
        }
        foreach (KeyValuePair<Collider, Collider> pair in now)
        {
            if (printContacts && !touching.Contains(pair) && !pair.Key.isTrigger && pair.Value.GetComponent<Platform>() == null && pair.Value.GetComponent<MovingPlatformCollider>() == null)
            {
                Console.WriteLine(Clock() + "the player touches " + pair.Value.name + " at " + pair.Value.transform.position);
            }
            Touch(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
        }
        foreach (KeyValuePair<Collider, Collider> pair in touching)
        {
            if (!now.Contains(pair) && pair.Key != null && pair.Value != null)
            {
                Touch(pair, "OnTriggerExit");
            }
        }
        touching = now;
    }

    static void Touch(KeyValuePair<Collider, Collider> pair, string message)
    {
        EngineLoop.Send(pair.Value.gameObject, message, pair.Key);
        EngineLoop.Send(pair.Key.gameObject, message, pair.Value);
    }

    // Errors and exceptions that the scripts raised, and the messages starting with showLogs.
    static void PrintMessages()
    {
        foreach (string message in Debug.Messages)
        {
            if (message.StartsWith("Exception") || message.StartsWith("Error") || (showLogs != null && message.StartsWith(showLogs)))
            {
                Console.WriteLine("  [debug] " + message);
            }
        }
        Debug.Messages.Clear();
    }

    static float clockStart;

    static string Clock()
    {
        return string.Format("{0,6:0.0}s  ", Time.time - clockStart);
    }

    static string HighScores()
    {
        string table = "";
        for (int i = 1; i <= 5; i++)
        {
            table += (i > 1 ? ", " : "") + (PlayerPrefs.HasKey("HighScore" + i) ? PlayerPrefs.GetInt("HighScore" + i).ToString() : "none");
        }
        return table + "; XP " + (PlayerPrefs.HasKey("CurrentXP") ? PlayerPrefs.GetInt("CurrentXP").ToString() : "none");
    }

    // A toolbox chain as a user builds it: a ButtonDownEvent on Fire1 linked to an object whose CooldownCondition gates
    // its TranslateTransform, which goes on to an object with a LogDebug.
    static void RunChain()
    {
        Console.WriteLine("== Toolbox chain: Fire1 down -> cooldown 0.5 s -> translate the crate by (1,0,0) -> log");
        GameObject crate = null;
        EngineLoop.Build(() =>
        {
            crate = new GameObject("Crate");
            GameObject log = new GameObject("Log");
            LogDebug logDebug = log.AddComponent<LogDebug>();
            logDebug.DebugText = "the crate moved";
            logDebug.Context = crate;
            GameObject move = new GameObject("Move");
            move.AddComponent<CooldownCondition>().CooldownTime = 0.5f;
            TranslateTransform translate = move.AddComponent<TranslateTransform>();
            translate.TransformsToAffect.Add(crate.transform);
            translate.Translation = new Vector3(1f, 0f, 0f);
            translate.RelativeTo = Space.World;
            translate.GameObjectsToTrigger = new GameObject[] { log };
            ButtonDownEvent pressed = new GameObject("Fire1 pressed").AddComponent<ButtonDownEvent>();
            pressed.Inputs = new string[] { "Fire1" };
            pressed.GameObjectsToTrigger = new GameObject[] { move };
        });
        showLogs = "Log: the crate";
        clockStart = Time.time;
        for (int i = 0; i < 8; i++)
        {
            Input.SetButton("Fire1", true);
            Frame();
            Input.SetButton("Fire1", false);
            Console.WriteLine(Clock() + "Fire1 pressed: crate at " + crate.transform.position);
            for (int j = 0; j < 11; j++)
            {
                Frame();
            }
        }
        showLogs = null;
    }

    // A typed console line, run by the console commands in the scene.
    static void RunConsole(string line)
    {
        Console.WriteLine("== Console: " + line);
        Console.WriteLine("before: high scores " + HighScores());
        showLogs = "";
        int ran = Galnenix.ConsoleCommand.Run(line);
        PrintMessages();
        showLogs = null;
        Console.WriteLine(ran + " command(s) ran; after: high scores " + HighScores());
    }
}
