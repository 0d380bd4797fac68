// Builds in code the objects that the game scene holds, with their fields wired as the scene would. Missing art is a
// blank placeholder: renderers without textures, sounds without samples.
using UnityEngine;

/// <summary>
/// Every method is static and communicates only through the Parts instance passed along, so several
/// builds yield separate Parts objects.
/// </summary>
public static class GameScene
{
    // What a host (the example, or a test) needs from the built scene.
    public class Parts
    {
        public Camera Camera;
        public GameController Game;
        public GameObject PlayerPrefab, StartButtonPrefab, EnemyPrefab, HeartPrefab, TrapPrefab, HealthPrefab, BoostPrefab;
        public Platform StandardPlatform, SpringPlatform, MovingPlatform, BreakingPlatform;
        public PlatformHandler Platforms;
        public PlatformPositionGenerator Generator;
        public EnemyController Enemies;
        public GameInterfaceController Interface;
        public FadeLayer GameOver;
        public HighScoresManager HighScores;
        /// <summary>
        /// Five TextMeshes on the game-over panel; index 0 to 4 holds HighScore1 to HighScore5, and
        /// the same objects become HighScoresManager's scoretext1 to scoretext5.
        /// </summary>
        public TextMesh[] HighScoreTexts;
        public XPControler XP;
        public SoundSystem Sound;
        public PointInputSystem PointInput;
        public PointInputRaySystem RaySystem;
        public FloatingPointErrorCorrector Corrector;
        public GameObject AttackArea;
        public DeletePlayerPrefsCommand Console;
    }

    // The layer that the ray system casts against: presses (mouse or touch) reach the colliders on it.
    public const string InputLayer = "UI";

    // Builds the scene on a fresh world (call EngineLoop.Reset first) for a 480x800 portrait screen. GameController is
    // made last, so every other object is awake when its OnEnable runs NewGame: the player and the start button exist
    // when this returns.
    public static Parts Build()
    {
        // The screen is set before anything is built, so viewport-to-screen conversions use
        // 480x800; viewport (0.5, 0.3), for example, becomes screen (240, 240).
        Screen.width = 480;
        Screen.height = 800;
        Parts s = new Parts();
        EngineLoop.Build(() =>
        {
            // MakePrefabs must run first, because MakeScene reads the prefab fields it fills
            // (HeartPrefab, the four platforms, the pick-ups, EnemyPrefab, StartButtonPrefab,
            // PlayerPrefab); in the other order those references would be null.
            MakePrefabs(s);
            MakeScene(s);
        });
        return s;
    }

    static void MakeScene(Parts s)
    {
        GameObject camObj = new GameObject("Main Camera");
        camObj.tag = "MainCamera";
        s.Camera = camObj.AddComponent<Camera>();
        // With an orthographic size of 5 the view is 10 units tall, and at the 480/800 aspect it
        // is 6 units wide, which is why the AttackArea box is 6 by 10.
        s.Camera.orthographic = true;
        s.Camera.orthographicSize = 5f;
        GameObject ground = new GameObject("Ground");
        // A y of -5 is the bottom edge of the view while the camera sits at the origin; z 100
        // matches the platforms' root.
        ground.transform.position = new Vector3(0f, -5f, 100f);
        AutoScrollCamera scroll = camObj.AddComponent<AutoScrollCamera>();
        scroll.bottomOfGameWorld = ground.transform;
        scroll.gameCamera = s.Camera;

        GameObject input = new GameObject("Input");
        s.PointInput = input.AddComponent<PointInputSystem>();
        s.RaySystem = input.AddComponent<PointInputRaySystem>();
        // The ray system takes layer names; AttackArea, NewGame and the start button prefab are
        // each moved onto this layer with NameToLayer so presses can reach them.
        s.RaySystem.layerMasks = new string[] { InputLayer };
        s.RaySystem.rayCamera = s.Camera;
        s.RaySystem.ignoreIfOtherSystemsActive = new PointInputRaySystem[0];

        // A tap anywhere on the play area attacks.
        s.AttackArea = Child(camObj, "AttackArea", new Vector3(0f, 0f, 20f));
        s.AttackArea.layer = LayerMask.NameToLayer(InputLayer);
        s.AttackArea.AddComponent<BoxCollider>().size = new Vector3(6f, 10f, 0.2f);
        Button(s.AttackArea, CallActionsOnButton.EButtonAction.OnDown, s.AttackArea.AddComponent<AttackAction>());

        GameObject sound = new GameObject("Sound");
        s.Sound = sound.AddComponent<SoundSystem>();
        // The first argument is the clip's name: startingMusic below and the start button's
        // pressedSound look clips up by these names, so "Music" and "Click" must match.
        s.Sound.startLoadClips.Add(new AudioClip("Music", 60f));
        s.Sound.startLoadClips.Add(new AudioClip("Click", 0.2f));
        s.Sound.startingMusic = "Music";

        GameObject gui = Child(camObj, "GameInterface", new Vector3(0f, 0f, 5f));
        s.Interface = gui.AddComponent<GameInterfaceController>();
        s.Interface.heartPrefab = s.HeartPrefab;
        s.Interface.arranger = Child(gui, "Hearts", new Vector3(-2f, 4.5f, 0f)).AddComponent<ArrangeInDirection>();
        s.Interface.arranger.spacing = 0.5f;
        s.Interface.scoreText = Text(gui, "Score", new Vector3(2f, 4.5f, 0f));
        s.Interface.levelText = Text(gui, "Level", new Vector3(-2f, 4f, 0f));
        GameObject bar = Child(gui, "XPBar", new Vector3(-1.5f, 4f, 0f));
        bar.AddComponent<MeshFilter>();
        bar.AddComponent<MeshRenderer>();
        s.Interface.barSplicer = bar.AddComponent<ThreePointSplice>();
        // The bar is a ThreePointSplice with the default capWidth of 0.25, so any width under 0.5
        // shrinks both caps to half the width; a width of 0.3, for example, gives two 0.15 caps
        // and no middle.
        s.Interface.fullBarWidth = 3f;
        GameObject gameOver = Child(gui, "GameOver", Vector3.zero);
        Text(gameOver, "GameOverTitle", new Vector3(0f, 2f, 0f)).text = "Game Over";
        s.HighScoreTexts = new TextMesh[5];
        for (int i = 0; i < 5; i++)
        {
            // The five rows sit at local y 1, 0.5, 0, -0.5 and -1.
            s.HighScoreTexts[i] = Text(gameOver, "HighScore" + (i + 1), new Vector3(0f, 1f - i * 0.5f, 0f));
        }
        // The panel's New Game button, at viewport (0.5, 0.3): it starts a new run, and its caller has the panel's layer
        // fade out.
        GameObject newGame = Child(gameOver, "NewGame", new Vector3(0f, -2f, 0f));
        // GameOver is at local zero under the interface, which is under the camera, so a local y
        // of -2 puts this button at viewport y (-2 + 5) / 10 = 0.3.
        newGame.layer = LayerMask.NameToLayer(InputLayer);
        newGame.AddComponent<BoxCollider>().size = new Vector3(2f, 0.6f, 0.2f);
        Text(newGame, "Text", Vector3.zero).text = "New Game";
        Button(newGame, CallActionsOnButton.EButtonAction.OnDo, newGame.AddComponent<NewGameAction>());
        // Button returns only the ButtonPointInput, so the CallActionsOnButton that Button just
        // added is fetched again here.
        newGame.GetComponent<CallActionsOnButton>().method = "DeactivateLayer";
        newGame.GetComponent<CallActionsOnButton>().invokeMethodOnMonosOn = gameOver;
        s.GameOver = gameOver.AddComponent<FadeLayer>();
        // The panel starts hidden; the host reads its isActive to see whether it is shown.
        s.GameOver.activeOnStart = false;
        s.GameOver.chainLayers = new InputLayer[0];
        s.Interface.gameOver = s.GameOver;
        // This sign is passed to GameController as startGameSign further down.
        GameObject startSign = Child(gui, "TapToStart", new Vector3(0f, 0f, 0f));
        Text(startSign, "Text", Vector3.zero).text = "Tap to start";

        s.HighScores = new GameObject("HighScores").AddComponent<HighScoresManager>();
        s.HighScores.scoretext1 = s.HighScoreTexts[0];
        s.HighScores.scoretext2 = s.HighScoreTexts[1];
        s.HighScores.scoretext3 = s.HighScoreTexts[2];
        s.HighScores.scoretext4 = s.HighScoreTexts[3];
        s.HighScores.scoretext5 = s.HighScoreTexts[4];

        s.XP = new GameObject("XP").AddComponent<XPControler>();
        s.Console = new GameObject("Console").AddComponent<DeletePlayerPrefsCommand>();

        GameObject platforms = new GameObject("Platforms");
        platforms.transform.position = new Vector3(0f, 0f, 100f);
        s.Platforms = platforms.AddComponent<PlatformHandler>();
        s.Generator = platforms.AddComponent<PlatformPositionGenerator>();
        // Handler and generator hold references to each other, so both links are set here.
        s.Platforms.platGenorator = s.Generator;
        s.Generator.platformHandler = s.Platforms;
        s.Generator.mainCamera = s.Camera;
        // Its local y of -6 under the root at (0, 0, 100) puts it one unit below the ground's y of
        // -5.
        s.Generator.lowestCenterPos = Child(platforms, "LowestCenter", new Vector3(0f, -6f, 0f)).transform;
        // A width of 5 leaves half a unit of the 6-unit view free on each side.
        s.Generator.gameAreaWidth = 5f;
        s.Generator.minVerticalPlatformSpacing = 1f;
        s.Generator.maxVerticalPlatformSpacing = 3f;
        s.Generator.startPlatformOffset = 0.5f;
        // The last argument goes to appearAfterScore: 0 for standard and spring platforms, 5 for
        // moving ones and 10 for breaking ones.
        s.Generator.possiblePlatforms = new PlatformPositionGenerator.PlatformData[]
        {
            PlatformKind(s.StandardPlatform, 4, 0f),
            PlatformKind(s.SpringPlatform, 1, 0f),
            PlatformKind(s.MovingPlatform, 1, 5f),
            PlatformKind(s.BreakingPlatform, 1, 10f)
        };
        // Only the health pick-up is flagged as heart; every entry gets a width of 0.5 from
        // TrapKind.
        s.Generator.traps = new PlatformPositionGenerator.TrapData[]
        {
            TrapKind(s.TrapPrefab, 2, false),
            TrapKind(s.HealthPrefab, 1, true),
            TrapKind(s.BoostPrefab, 1, false)
        };

        s.Enemies = new GameObject("Enemies").AddComponent<EnemyController>();
        s.Enemies.mainCamera = s.Camera;
        // Exactly one enemy kind is registered, built from EnemyPrefab.
        EnemyController.Enemy enemy = new EnemyController.Enemy();
        enemy.prefab = s.EnemyPrefab;
        s.Enemies.possibleEnemys.Add(enemy);

        // The corrector is given the camera, the platform handler, the enemy controller and the
        // ground, all created above, so it has to come after them.
        s.Corrector = camObj.AddComponent<FloatingPointErrorCorrector>();
        s.Corrector.mainCamera = s.Camera;
        s.Corrector.platformHandeler = s.Platforms;
        s.Corrector.enemyControler = s.Enemies;
        s.Corrector.groundTrans = ground.transform;

        s.Game = new GameObject("GameController").AddComponent<GameController>();
        // The start button and player are handed over as marked prefabs, not as live objects in
        // the scene.
        s.Game.startGameButton = s.StartButtonPrefab;
        s.Game.playerObject = s.PlayerPrefab;
        s.Game.platformHandler = s.Platforms;
        s.Game.enemyControler = s.Enemies;
        s.Game.cameraPos = camObj.transform;
        s.Game.mainCamera = s.Camera;
        s.Game.floatingPointErrorCorrector = s.Corrector;
        s.Game.startGameSign = startSign;
    }

    // The assets outside the scene that the game instantiates.
    static void MakePrefabs(Parts s)
    {
        GameObject player = Prefab("Player");
        player.tag = "Player";
        Rigidbody body = player.AddComponent<Rigidbody>();
        body.useGravity = false;                           // held still until the first jump
        body.constraints = RigidbodyConstraints.FreezeAll;
        player.AddComponent<MeshRenderer>();
        // The player's MeshRenderer is the renderer that both the texture swap and the controller
        // are given below.
        player.AddComponent<Animation>();
        player.AddComponent<SphereCollider>().radius = 0.3f;
        TextureSwapAnimation swap = player.AddComponent<TextureSwapAnimation>();
        swap.targetRenderer = player.GetComponent<Renderer>();
        // Each animation has two default frames from Anim; CrouchStart, Landing and Attack are the
        // ones marked playOnOnce.
        swap.animations = new TextureSwapAnimation.AnimationData[] { Anim("CrouchStart", true), Anim("JumpUp", false), Anim("JumpSide", false), Anim("Landing", true), Anim("Attack", true) };
        player.AddComponent<PlayerControls>();
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.thisRidge = body;
        controller.jumpAni = swap;
        controller.thisPlayerRenderer = player.GetComponent<Renderer>();
        player.AddComponent<ClimbingScoreCounter>();
        // The attack trigger has radius 0.6, twice the 0.3 body sphere, and it sits on a child, so
        // only collider lookups that include children find it.
        GameObject attack = Child(player, "Attack", Vector3.zero);
        attack.tag = "PlayerAttack";
        Trigger(attack.AddComponent<SphereCollider>()).radius = 0.6f;
        s.PlayerPrefab = player;

        GameObject button = Prefab("StartButton");
        button.layer = LayerMask.NameToLayer(InputLayer);
        button.AddComponent<BoxCollider>().size = new Vector3(2f, 0.8f, 0.2f);
        button.AddComponent<MeshRenderer>();
        MoveToScreen mover = button.AddComponent<MoveToScreen>();
        mover.hDistance = 0.5f;
        // MoveToScreen places the button at viewport y 0.2, which is 3 units below the camera's
        // centre on the 10-unit view, and the local offset then raises it to 2.9 below.
        mover.vDistance = 0.2f;
        mover.addLocalPostMove = new Vector3(0f, 0.1f, 0f);
        // Button returns its ButtonPointInput so that the click sound can listen to the same
        // button.
        ButtonPointInput press = Button(button, CallActionsOnButton.EButtonAction.OnDo, button.AddComponent<FirstJumpAction>());
        OnButtonSound click = button.AddComponent<OnButtonSound>();
        click.myButton = press;
        click.pressedSound = "Click";
        s.StartButtonPrefab = button;

        s.StandardPlatform = PlatformBody<StandardPlatform>(Prefab("StandardPlatform"), 1.5f);
        SpringPlatform spring = PlatformBody<SpringPlatform>(Prefab("SpringPlatform"), 1.5f);
        spring.springUp = Child(spring.gameObject, "SpringUp", new Vector3(0f, 0.3f, 0f)).AddComponent<MeshRenderer>();
        spring.springDown = Child(spring.gameObject, "SpringDown", new Vector3(0f, 0.2f, 0f)).AddComponent<MeshRenderer>();
        s.SpringPlatform = spring;
        // The moving platform's body slides between two points; its width covers the whole slide.
        GameObject moving = Prefab("MovingPlatform");
        MovingPlatform slide = moving.AddComponent<MovingPlatform>();
        // The width of 3.5 is the slide plus the body: the ends at -1 and +1, plus half of the 1.5
        // body on each side, give -1.75 to 1.75.
        slide.width = 3.5f;
        slide.thisTrans = moving.transform;
        slide.leftPos = Child(moving, "Left", new Vector3(-1f, 0f, 0f)).transform;
        slide.rightPos = Child(moving, "Right", new Vector3(1f, 0f, 0f)).transform;
        GameObject slider = Child(moving, "Body", Vector3.zero);
        slide.platformTrans = slider.transform;
        Surface(slide, slider, 1.5f);
        slider.AddComponent<MovingPlatformCollider>();
        s.MovingPlatform = slide;
        BreakingPlatform breaking = PlatformBody<BreakingPlatform>(Prefab("BreakingPlatform"), 1.5f);
        // GetComponent finds a renderer only because PlatformBody's call to Surface has already
        // added the MeshRenderer.
        breaking.renderers = new Renderer[] { breaking.GetComponent<Renderer>() };
        s.BreakingPlatform = breaking;

        s.TrapPrefab = Prefab("SnapTrap");
        OnceTrap trap = s.TrapPrefab.AddComponent<OnceTrap>();
        trap.snapAnimation = s.TrapPrefab.AddComponent<Animation>();
        Trigger(s.TrapPrefab.AddComponent<BoxCollider>()).size = new Vector3(0.4f, 0.3f, 1f);
        s.TrapPrefab.AddComponent<MeshRenderer>();
        s.HealthPrefab = Prefab("HeartPickUp");
        // The pick-up's parent field refers to the prefab's own root object.
        s.HealthPrefab.AddComponent<HealthGainObject>().parent = s.HealthPrefab;
        Trigger(s.HealthPrefab.AddComponent<SphereCollider>()).radius = 0.25f;
        s.BoostPrefab = Prefab("BoostPickUp");
        s.BoostPrefab.AddComponent<BoostObject>().parent = s.BoostPrefab;
        Trigger(s.BoostPrefab.AddComponent<SphereCollider>()).radius = 0.25f;

        // The enemy's body slides from side to side under its root and hurts or is hit.
        s.EnemyPrefab = Prefab("Enemy");
        SideToSideMovement sway = s.EnemyPrefab.AddComponent<SideToSideMovement>();
        sway.leftPos = Child(s.EnemyPrefab, "Left", new Vector3(-1f, 0f, 0f)).transform;
        sway.rightPos = Child(s.EnemyPrefab, "Right", new Vector3(1f, 0f, 0f)).transform;
        GameObject enemyBody = Child(s.EnemyPrefab, "EnemyBody", Vector3.zero);
        // The swaying target is the body child, not the root, so the Left and Right markers stay
        // fixed while the body moves between them.
        sway.target = enemyBody.transform;
        Trigger(enemyBody.AddComponent<SphereCollider>()).radius = 0.4f;
        EnemyHitBox hitBox = enemyBody.AddComponent<EnemyHitBox>();
        // The hit box lives on the body child but is given both the root and the mover.
        hitBox.parent = s.EnemyPrefab;
        hitBox.mover = sway;
        hitBox.thisPlayerRenderer = enemyBody.AddComponent<MeshRenderer>();

        s.HeartPrefab = Prefab("Heart");
        s.HeartPrefab.AddComponent<MeshFilter>();
        s.HeartPrefab.AddComponent<MeshRenderer>();
        CreateQuad quad = s.HeartPrefab.AddComponent<CreateQuad>();
        quad.size = new Vector2(0.4f, 0.4f);
        // The heart's quad is 0.4 square, and its HeartController gets that quad.
        s.HeartPrefab.AddComponent<HeartController>().quad = quad;
    }

    static GameObject Prefab(string name)
    {
        GameObject go = new GameObject(name);
        // Only the root is marked; children made with Child under it are covered by the note above
        // Child.
        EngineLoop.MarkPrefab(go);
        return go;
    }

    // A child made under its parent before any component is added, so a prefab's children stay prefab.
    static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject go = new GameObject(name);
        // The parent is set first so that the following localPosition is measured from the parent;
        // setting a parent keeps the world position, so a local position set before parenting
        // would end up somewhere else.
        go.transform.parent = parent.transform;
        go.transform.localPosition = localPosition;
        return go;
    }

    /// <summary>
    /// It returns the same collider as its own type so callers can chain size or radius.
    /// </summary>
    static T Trigger<T>(T collider) where T : Collider
    {
        collider.isTrigger = true;
        return collider;
    }

    static TextMesh Text(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject go = Child(parent, name, localPosition);
        // The renderer is added before the TextMesh, on a fresh child at the given local position.
        go.AddComponent<MeshRenderer>();
        return go.AddComponent<TextMesh>();
    }

    // A pressable object: the ray system's receiver, a button on it, and the button calling the action.
    static ButtonPointInput Button(GameObject go, CallActionsOnButton.EButtonAction when, BaseAction action)
    {
        PointInputRayReciever reciever = go.AddComponent<PointInputRayReciever>();
        // The receivers, restrictions and actions are given arrays instead of being left unset;
        // the empty ones hold no entries.
        reciever.inputIDRestrictionOption = new int[0];
        ButtonPointInput button = go.AddComponent<ButtonPointInput>();
        button.rayReciever = reciever;
        CallActionsOnButton calls = go.AddComponent<CallActionsOnButton>();
        calls.myButton = button;
        // The EButtonAction chooses when the action runs: OnDown for the attack area, OnDo for the
        // start and New Game buttons.
        calls.onAction = when;
        calls.actionsToCall = new BaseAction[] { action };
        calls.restrictions = new BaseRestriction[0];
        return button;
    }

    /// <summary>
    /// The generic return type gives callers the subtype, so SpringPlatform's springUp and
    /// springDown can be set directly.
    /// </summary>
    static T PlatformBody<T>(GameObject go, float width) where T : Platform
    {
        T platform = go.AddComponent<T>();
        platform.width = width;
        // thisTrans is the prefab's root transform, which is also where Surface puts the collider.
        platform.thisTrans = go.transform;
        Surface(platform, go, width);
        return platform;
    }

    // The trigger that the player lands on, and the two ends of its top surface where items are put.
    static void Surface(Platform platform, GameObject body, float width)
    {
        Trigger(body.AddComponent<BoxCollider>()).size = new Vector3(width, 0.3f, 1f);
        body.AddComponent<MeshRenderer>();
        // The marker ends sit at plus and minus half the width, at y 0.15, the top of the 0.3-high
        // box; for a width of 1.5 that is -0.75 and 0.75.
        platform.surfaceTopLeft = Child(body, "SurfaceLeft", new Vector3(-width / 2f, 0.15f, 0f)).transform;
        platform.surfaceTopRight = Child(body, "SurfaceRight", new Vector3(width / 2f, 0.15f, 0f)).transform;
    }

    static PlatformPositionGenerator.PlatformData PlatformKind(Platform prefab, int weight, float afterScore)
    {
        PlatformPositionGenerator.PlatformData data = new PlatformPositionGenerator.PlatformData();
        data.platform = prefab;
        // The weight is stored unchanged in probberbilityOfAppearing; the scene passes 4 for
        // standard platforms and 1 for the others.
        data.probberbilityOfAppearing = weight;
        data.appearAfterScore = afterScore;
        return data;
    }

    static PlatformPositionGenerator.TrapData TrapKind(GameObject prefab, int weight, bool heart)
    {
        PlatformPositionGenerator.TrapData data = new PlatformPositionGenerator.TrapData();
        data.trap = prefab;
        data.proberbility = weight;
        data.heart = heart;
        data.width = 0.5f;
        return data;
    }

    static TextureSwapAnimation.AnimationData Anim(string name, bool once)
    {
        TextureSwapAnimation.AnimationData a = new TextureSwapAnimation.AnimationData();
        a.name = name;
        a.playOnOnce = once;
        // Each animation gets two default frames with no textures of their own.
        a.frames = new TextureSwapAnimation.AnimationData.Frame[] { new TextureSwapAnimation.AnimationData.Frame(), new TextureSwapAnimation.AnimationData.Frame() };
        return a;
    }
}
