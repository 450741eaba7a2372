// Builds in code, as the game's scene would, the objects that the opening and the room use, with
// their public fields wired; the engine and its scene files are not here (see README). Shared by
// the example and the tests.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// root is the one parent of everything built here, and its active flag alone holds back every
    /// OnEnable until the constructor ends; fullInside holds the room, fullOutside the outside
    /// camera animator.
    /// </summary>
    public GameObject root, gameController, mainCamera, mainHUD, fullOutside, fullInside;
    public TouchInput touch;
    public AudioManager audio;
    public LevelUpdateManager levels;
    public Trophy_Manager trophies;
    public MainCamera_Control cameraControl;
    public MainGUI gui;
    public Settings settings;
    public Ads_PopPup adsPopup;
    public IntroManager intro;
    public Intro_Manager naming;
    public LostCreatures_Manager lostCreatures;
    public Checklist_Manager checklist;
    public LevelUp_Canvas levelUp;
    public Tutorial_Control weaponTutorial;
    public MoveTutorial_Control moveHelper;
    public Creature_Creator_System creator;
    public Creature_WarmUp_System warmUp;
    public UI_Liquid_Selection liquids;
    public Tutorial_VisualHelp visualHelp;
    public Interactable_Tool hammer, syringe;
    public Interactable_CureBox cureBox;
    public Transform bowl, tableView, bookView;

    /// <summary>A new start of the game on this device: the scene is gone, the saved values stay.</summary>
    public static void Restart()
    {
        // Runs before the statics are put back; nothing in Restart touches PlayerPrefs, which only
        // FreshInstall clears.
        Host.Reset();
        // The runtime runs a type initializer once only (invoking it again by reflection does
        // nothing), so its body is called directly to put GameManager's statics back.
        var rerun = new System.Reflection.Emit.DynamicMethod("RestartGameManager", null, System.Type.EmptyTypes, typeof(GameManager).Module, true);
        var il = rerun.GetILGenerator();
        // The body is one call to the static constructor and a return, so each static field it
        // assigns gets its initial value again.
        il.Emit(System.Reflection.Emit.OpCodes.Call, typeof(GameManager).TypeInitializer);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        ((System.Action)rerun.CreateDelegate(typeof(System.Action)))();
    }

    /// <summary>A first start after install: no saved values.</summary>
    public static void FreshInstall()
    {
        // Saved values are deleted first, so the rebuilt statics and the next scene's managers
        // find none of them.
        PlayerPrefs.DeleteAll();
        Restart();
    }

    /// <summary>
    /// The active flag is set before parenting; under an inactive parent the object stays inactive
    /// in the hierarchy whatever its flag, and SetParent with false keeps the default local
    /// transform, so a new object starts at its parent's origin until a caller moves it.
    /// </summary>
    public static GameObject Obj(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// AddComponent on an object active in the hierarchy runs Awake and OnEnable at once, before
    /// the caller can wire fields; this is why the constructor builds everything under the inactive
    /// root.
    /// </summary>
    public static T Add<T>(string name, Transform parent, bool active = true) where T : Component => Obj(name, parent, active).AddComponent<T>();

    public static Text Label(string name, Transform parent) => Add<Text>(name, parent);

    /// <summary>A grabbable scene object on layer 8, as the room's tools are.</summary>
    public static T Grabbable<T>(string name, Transform parent, Vector3 position) where T : Interactable_Object
    {
        var go = Obj(name, parent);
        go.tag = "ObjectTag";
        go.layer = 8;
        go.transform.position = position;
        go.AddComponent<Rigidbody>().isKinematic = true;
        go.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.1f);
        go.AddComponent<Animator>().enabled = false;
        return go.AddComponent<T>();
    }

    /// <summary>Builds the scene inactive, wires it, then activates it, so OnEnable sees wired fields.</summary>
    public Scene()
    {
        // Created inactive and without a parent: every object below is built under it, so no
        // component is enabled until root.SetActive(true) at the end.
        root = Obj("Scene", null, false);
        Transform r = root.transform;

        // Views of the camera around the table (the table top is y = 0 around the origin).
        var views = Obj("Views", r).transform;
        // View places each anchor and pitches it down; the table view at (0, 2, -2) tilted 45
        // degrees looks along a line that meets the table top at the origin, two units down and
        // two ahead.
        tableView = View("MainTable", views, new Vector3(0, 2, -2), 45);
        bookView = View("Book", views, new Vector3(-2, 2, -2), 45);

        mainCamera = Obj("Main Camera", r);
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        // Starts at the same point as outsideView, matching currentView Outside.
        mainCamera.transform.position = new Vector3(0, 3, -6);
        cameraControl = mainCamera.AddComponent<MainCamera_Control>();
        cameraControl.currentView = MainCamera_Control.ViewAngles.Outside;
        cameraControl.mainTableView = tableView;
        cameraControl.bookView = bookView;
        cameraControl.TortureTableView = View("Torture", views, new Vector3(2, 2, -2), 45);
        cameraControl.FarmView = View("Farm", views, new Vector3(0, 2, 2), 45);
        cameraControl.closeView = View("CloseUp", views, new Vector3(0, 0.8f, -0.8f), 45);
        cameraControl.toolBoxView = View("ToolBox", views, new Vector3(1, 1, -1), 45);
        cameraControl.farView = View("Far", views, new Vector3(0, 4, -4), 45);
        cameraControl.eggsView = View("Eggs", views, new Vector3(-1, 1, -1), 45);
        // Pitched only 10 degrees, a flatter look than the 45 of the views over the table.
        cameraControl.outsideView = View("Outside", views, new Vector3(0, 3, -6), 10);

        // The room: floor the creatures walk on, the delete zone below it, the creator base.
        fullOutside = Obj("FullOutside", r);
        fullInside = Obj("FullInside", r);
        Transform inside = fullInside.transform;
        var floor = Obj("Table", inside);
        // Tagged Move_Space on layer 9; the box is 0.1 high around y = -0.05, so its top face is
        // exactly y = 0, the table top the other positions are measured from.
        floor.tag = "Move_Space";
        floor.layer = 9;
        floor.transform.position = new Vector3(0, -0.05f, 0);
        floor.AddComponent<BoxCollider>().size = new Vector3(4, 0.1f, 4);
        // The walk area over the table, from the table top (a resting creature's root, y 0.15) up to y 0.6 (one just put at y 0.5).
        var walkArea = Obj("WalkArea", inside);
        walkArea.tag = "Move_Space";
        walkArea.transform.position = new Vector3(0, 0.3f, 0);
        var walkBox = walkArea.AddComponent<BoxCollider>();
        walkBox.size = new Vector3(4, 0.6f, 4);
        // As a trigger it has no solid surface, so bodies pass through it; the floor below is what
        // stops them.
        walkBox.isTrigger = true;
        var deleteZone = Obj("DeleteZone", inside);
        // A 20 by 20 trigger spanning y -2.5 to -1.5, below and much wider than the 4 by 4 table,
        // so anything that drops off the table edge falls into it.
        deleteZone.tag = "Delete_Space";
        deleteZone.transform.position = new Vector3(0, -2, 0);
        var zone = deleteZone.AddComponent<BoxCollider>();
        zone.size = new Vector3(20, 1, 20);
        zone.isTrigger = true;
        bowl = Obj("Bowl", inside).transform;
        // The bowl, 0.3 above the table on its left side, is handed to IntroManager as
        // newEggsPosition.
        bowl.position = new Vector3(-0.8f, 0.3f, 0);

        // Must run before the GameController section, since TouchInput and IntroManager are given
        // creator and creator.gameObject; built later, creator would still be null there.
        BuildCreator(inside);

        // The HUD and its windows.
        mainHUD = Obj("MainHUD", r);
        mainHUD.AddComponent<Animator>();
        gui = mainHUD.AddComponent<MainGUI>();
        Transform hud = mainHUD.transform;
        // These are the labels Program prints at the end for name, coins and level.
        gui.coinsText = Label("Coins", hud).gameObject;
        gui.nameHolder = Label("Name", hud).gameObject;
        gui.levelHolder = Label("Level", hud).gameObject;
        gui.texAdsAvailables = Label("AdsAvailable", hud);
        gui.moreCoinsBtn = Obj("MoreCoinsBtn", hud);
        gui.notifMoreCoins = Obj("MoreCoinsBadge", hud);
        gui.misionBtn = Obj("MissionsBtn", hud);
        gui.settingsButton = Add<Animator>("SettingsBtn", hud);
        // The settings and ads windows hang from root, not from the HUD, and start inactive;
        // MainGUI only holds their objects.
        settings = Add<Settings>("SettingsCanvas", r, false);
        settings.languageDropdown = Add<Dropdown>("Language", settings.transform).gameObject;
        gui.settingsCanvas = settings.gameObject;
        adsPopup = Add<Ads_PopPup>("AdsCanvas", r, false);
        adsPopup.textCoinsReward = Label("Reward", adsPopup.transform);
        adsPopup.ads_holder = Add<Animator>("Holder", adsPopup.transform).gameObject;
        gui.ads_Canvas = adsPopup.gameObject;

        // The level up, weapon tutorial and move helper canvases start hidden; LevelUpdateManager
        // is handed each of them below.
        levelUp = Add<LevelUp_Canvas>("LevelUpCanvas", r, false);
        levelUp.titleText = Label("Title", levelUp.transform);
        levelUp.messageText = Label("Message", levelUp.transform);
        levelUp.levelText = Label("Level", levelUp.transform);
        levelUp.rewardsText = Label("Rewards", levelUp.transform);
        weaponTutorial = Add<Tutorial_Control>("WeaponTutorial", r, false);
        weaponTutorial.tutorialText = Label("Text", weaponTutorial.transform);
        moveHelper = Add<MoveTutorial_Control>("MoveHelper", r, false);
        moveHelper.tutorialText = Label("Text", moveHelper.transform);

        // The GameController and its managers.
        gameController = Obj("GameController", r);
        // LevelUp_Canvas and UI_Liquid_Selection find this object by this tag and take its
        // AudioManager, so the AudioManager has to sit on this same object.
        gameController.tag = "GameController";
        gameController.AddComponent<EventSystem>();
        touch = gameController.AddComponent<TouchInput>();
        touch.mainGUI = mainHUD;
        touch.mainCreatureCreatorSystemCollider = creator.gameObject;
        audio = gameController.AddComponent<AudioManager>();
        levels = gameController.AddComponent<LevelUpdateManager>();
        levels.levelUpCanvas = levelUp.gameObject;
        levels.tutorialCanvas = weaponTutorial.gameObject;
        levels.tutorialControl = weaponTutorial;
        levels.moveHelperTuto = moveHelper.gameObject;
        trophies = gameController.AddComponent<Trophy_Manager>();
        trophies.blueTrophy = Obj("BlueTrophy", inside, false);
        trophies.goldTrophy = Obj("GoldTrophy", inside, false);
        gameController.AddComponent<AdScript>();
        gameController.AddComponent<Ads_unity>();
        gameController.AddComponent<InAppPurchasing>();

        // The opening.
        var introCanvas = Obj("IntroCanvas", r, false);
        Transform ic = introCanvas.transform;
        intro = Add<IntroManager>("IntroManager", r);
        intro.mainHUD = mainHUD;
        intro.introCanvasGroup = introCanvas;
        intro.opaquer = Add<Animator>("Opaquer", ic).gameObject;
        // Program reads this flag after the first ten seconds to know whether the language is
        // being asked.
        intro.languageSelect = Add<Animator>("LanguageSelect", ic, false).gameObject;
        intro.tex_NorrevikIntro = Add<Animator>("StudioTitle", ic, false).gameObject;
        intro.tex_HSIntro = Add<Animator>("GameTitle", ic, false).gameObject;
        intro.tex_Buttons = Add<Animator>("Buttons", ic, false).gameObject;
        intro.Cam_Outside = Add<Animator>("CamOutside", fullOutside.transform).gameObject;
        intro.fullOutside = fullOutside;
        intro.fullInside = fullInside;
        intro.newEggsPosition = bowl;
        intro.baseEggCreatureCreator = creator;
        var debugCanvas = Add<DebugCanvas>("DebugCanvas", r);
        debugCanvas.container = debugCanvas.transform;
        // The line prefab is loaded from Resources by path; the canvas's own transform is the
        // container its lines go under.
        debugCanvas.textPrefab = (GameObject)Resources.Load("Prefabs/Homun_DEBUG/DebugLine");
        intro.debugCanvas = debugCanvas;
        lostCreatures = Add<LostCreatures_Manager>("LostCreaturesCanvas", r, false);
        lostCreatures.msjAnimator = Add<Animator>("Message", lostCreatures.transform);
        intro.lostCreaturesCanvas = lostCreatures.gameObject;
        // The welcome and naming messages start hidden; Program taps through them only once
        // msj_Canvas is active in the hierarchy.
        naming = Add<Intro_Manager>("IntroMessages", r, false);
        naming.msj_Canvas = Obj("Welcome", naming.transform, false);
        naming.msj_Naming = Obj("Naming", naming.transform, false);
        // The name field sits inside Naming, so it is active in the hierarchy only while Naming is
        // shown; Program writes the name into it before SetName.
        naming.name_Input = Add<InputField>("NameInput", naming.msj_Naming.transform).gameObject;
        intro.introMsjs = naming.gameObject;

        // The checklist is part of the HUD and comes after the IntroManager, so its Start runs
        // once PlayBtn shows the HUD, after IntroManager.Start has loaded the save.
        checklist = Add<Checklist_Manager>("Checklist", hud);
        checklist.gameObject.AddComponent<Animator>();
        checklist.listContainer = Obj("List", checklist.transform).transform;
        checklist.checkListAnimator = Add<Animator>("ChecklistBtn", hud);
        // The same Checklist_Manager is handed to LevelUpdateManager, so both work on one
        // checklist.
        levels.checklistScript = checklist;

        // Enables every object created with its own flag on; objects created inactive stay off
        // until a script turns them on.
        root.SetActive(true);
    }

    /// <summary>
    /// Fills the creator field the constructor uses later, plus the tool, liquid and warm-up
    /// wiring, all under the creator's transform or the room.
    /// </summary>
    void BuildCreator(Transform inside)
    {
        creator = Add<Creature_Creator_System>("CreatureCreator", inside);
        var go = creator.gameObject;
        go.tag = "Creature_Creator";
        // Tag Creature_Creator on layer 10; the 0.2 high box centred at y 0.1 spans y 0 to 0.2, so
        // the base rests on the table top, and its collider starts disabled.
        go.layer = 10;
        go.transform.position = new Vector3(0, 0.1f, 0.5f);
        var col = go.AddComponent<BoxCollider>();
        col.size = new Vector3(0.6f, 0.2f, 0.6f);
        col.enabled = false;
        Transform c = go.transform;
        creator.eggBase = Obj("EggBase", c);
        creator.currentEggPosition = Obj("EggPosition", c);
        // Local (0, 0.1, 0) from the base at (0, 0.1, 0.5) puts the egg spot at world (0, 0.2,
        // 0.5), the top of the base's box.
        creator.currentEggPosition.transform.localPosition = new Vector3(0, 0.1f, 0);
        creator.mainFocus = Obj("MainFocus", c, false);
        creator.tutorialEggPosition = Obj("TutorialEggPosition", inside).transform;
        // World (-0.5, 0.1, 0); Program probes a 0.05 sphere here after Play to see whether the
        // guided egg has been placed.
        creator.tutorialEggPosition.position = new Vector3(-0.5f, 0.1f, 0);

        var timer = Add<Canvas_Timer>("TimerCanvas", c, false);
        timer.gameObject.AddComponent<Animator>();
        timer.fillBar = Obj("Fill", timer.transform);
        timer.helpText = Label("Help", timer.transform).gameObject;
        creator.timeCanvas = timer.gameObject;

        // Unlike the timer canvas and the liquid panel it stays active; its display goes through
        // its Animator's Show bool.
        visualHelp = Add<Tutorial_VisualHelp>("VisualHelp", c);
        visualHelp.gameObject.AddComponent<Animator>();
        visualHelp.helpText = Label("Text", visualHelp.transform);
        creator.tutorial_VisualHelp = visualHelp.gameObject;

        liquids = Add<UI_Liquid_Selection>("LiquidPanel", c, false);
        liquids.creatureCreator = creator;
        liquids.titleText = Label("Title", liquids.transform);
        // Four buttons and four names but three amount labels, matching UI_Liquid_Selection:
        // liquid 1 has no stock count.
        liquids.liquidButtons = new Button[4];
        liquids.liquidNameTexts = new Text[4];
        liquids.liquidAmountTexts = new Text[3];
        for (int i = 0; i < 4; i++)
        {
            liquids.liquidButtons[i] = Add<Button>("Liquid" + (i + 1), liquids.transform);
            liquids.liquidNameTexts[i] = Label("Name", liquids.liquidButtons[i].transform);
            // Liquid i + 1 gets its amount label at i - 1: i = 1 is liquid 2 at index 0, i = 3 is
            // liquid 4 at index 2.
            if (i > 0) liquids.liquidAmountTexts[i - 1] = Label("Amount", liquids.liquidButtons[i].transform);
        }
        creator.liquidPanel = liquids.gameObject;

        // The tools stand side by side at x 0.6, 0.8 and 1.0; at y 0.05 their 0.1 cube colliders
        // sit exactly on the table top.
        hammer = Grabbable<Interactable_Tool>("Hammer", inside, new Vector3(0.6f, 0.05f, 0));
        hammer.toolClass = Interactable_Tool.ToolTypes.Hammer;
        hammer.objectType = AudioManager.ObjectTypes.Hammer;
        syringe = Grabbable<Interactable_Tool>("Syringe", inside, new Vector3(0.8f, 0.05f, 0));
        syringe.toolClass = Interactable_Tool.ToolTypes.Syringe;
        syringe.objectType = AudioManager.ObjectTypes.Syringe;
        cureBox = Grabbable<Interactable_CureBox>("CureBox", inside, new Vector3(1f, 0.05f, 0));
        cureBox.toolClass = Interactable_Tool.ToolTypes.Cureband;
        // The creator is given the tools' objects, not their components.
        creator.hammer = hammer.gameObject;
        creator.syringe = syringe.gameObject;
        creator.cureband = cureBox.gameObject;

        warmUp = Add<Creature_WarmUp_System>("WarmUp", c);
        warmUp.creatureCreator = creator;
        warmUp.countertext = Label("Counter", warmUp.transform).gameObject;
        warmUp.countertext.AddComponent<Animator>();
        warmUp.countertext.SetActive(false);
        warmUp.creatureStartpos = Obj("CreatureStart", inside).transform;
        warmUp.creatureStartpos.position = new Vector3(0, 0.15f, -0.5f);
        var homun = (GameObject)Resources.Load("Prefabs/Creatures/HM_Homun");
        // Five slots, all the same creature prefab, loaded once.
        warmUp.creaturesPrefabs = new[] { homun, homun, homun, homun, homun };
        creator.warmUpSystem = warmUp.gameObject;
    }

    /// <summary>
    /// Pitch is a rotation about the x axis only, with no yaw or roll; a positive pitch tilts the
    /// forward direction downwards.
    /// </summary>
    static Transform View(string name, Transform parent, Vector3 position, float pitch)
    {
        var t = Obj(name, parent).transform;
        t.position = position;
        t.rotation = Quaternion.Euler(pitch, 0, 0);
        return t;
    }

    /// <summary>The screen point (pixels) at which the main camera sees a world point.</summary>
    public static Vector2 ScreenPoint(Vector3 world)
    {
        Transform cam = Camera.main.transform;
        // Puts the world point in the camera's own axes: z is the distance ahead, x to the right,
        // y up.
        Vector3 local = Quaternion.Inverse(cam.rotation) * (world - cam.position);
        // fieldOfView is the vertical angle in degrees, so times pi/360 gives half of it in
        // radians; its tangent is the half-height of the view at distance 1.
        float tan = Mathf.Abs((float)System.Math.Tan(Camera.main.fieldOfView * System.Math.PI / 360.0));
        float aspect = (float)Screen.width / Screen.height;
        // Divides by depth and by the half-extents to get -1 to 1 across the view, then maps to
        // pixels; with a 60 degree field tan is about 0.577, so local (0, 0.577, 1) lands on the
        // top edge, y = Screen.height, and a point dead ahead lands at the centre.
        return new Vector2((local.x / local.z / (tan * aspect) + 1f) * 0.5f * Screen.width, (local.y / local.z / tan + 1f) * 0.5f * Screen.height);
    }
}
