/*
 * Exercises the room's interactive objects the way a player reaches them. RoomVisit enters through
 * the opening at a chosen level and feeds finger phases through TouchTests.Finger, converting
 * world positions to screen points with Scene.ScreenPoint. Each test builds its object, and the
 * canvas that object opens, by hand, filling the public fields the scene would wire. It then taps,
 * swipes or calls button handlers and checks the camera view, the CanTouchObjects lock and the
 * saved items. The Host.Run spans are the times the tests allow for camera moves and closing
 * animations to finish.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Enters the room through the real opening and touches scene objects through TouchInput.</summary>
static class RoomVisit
{
    /// <summary>A player named Ana at the given level plays the opening and walks in.</summary>
    public static Scene Enter(int level)
    {
        var scene = TouchTests.Enter(level);
        // One second more, so the camera has stopped before any tap.
        Host.Run(1f);
        return scene;
    }

    /// <summary>
    /// The arguments are swapped to match TouchTests.Finger, which takes the phase first.
    /// </summary>
    static void Finger(Vector2 at, TouchPhase phase) => TouchTests.Finger(phase, at);

    /// <summary>A finger down and up on the point where the camera sees a world position.</summary>
    public static void Tap(Vector3 world)
    {
        // Began and Ended land on the same point with no Moved phase in between. The touch list is
        // then cleared so that no finger carries into the next frame.
        Vector2 at = Scene.ScreenPoint(world);
        Finger(at, TouchPhase.Began);
        Finger(at, TouchPhase.Ended);
        Host.Touches.Clear();
    }

    /// <summary>A sideways swipe on the empty top of the screen.</summary>
    public static void Swipe(float dx)
    {
        // A y of 650 keeps the finger on the top of the screen. A dx of 300 is what turns the main
        // view to the book view in these tests.
        Finger(new Vector2(640, 650), TouchPhase.Began);
        Finger(new Vector2(640 + dx, 650), TouchPhase.Moved);
        Finger(new Vector2(640 + dx, 650), TouchPhase.Ended);
        Host.Touches.Clear();
    }
}

/// <summary>Eggs box, farm spots, missions list, trophies, instructions map, social.</summary>
public class RoomObjectsTests
{
    static Transform Room(Scene scene) => scene.fullInside.transform;

    // ---------------------------------------------------------------- eggs box

    [Fact]
    public void EggBoxFromTheBookViewListsStackedEggsAndExtractsOneToTheBowl()
    {
        // Inventory set up for the test: two HM_Egg2 and one HM_Egg3 accumulated, and four eggs in
        // the bowl, which holds five.
        var scene = RoomVisit.Enter(1);
        Items_ParseUtility.AddAccumulatedItem("HM_Egg2");
        Items_ParseUtility.AddAccumulatedItem("HM_Egg2");
        Items_ParseUtility.AddAccumulatedItem("HM_Egg3");
        for (int i = 0; i < 4; i++) Items_ParseUtility.AddNewEggInBowl("HM_Egg1");

        var box = Scene.Grabbable<Interactable_EggsBox>("EggsBox", Room(scene), new Vector3(-2f, 0.1f, 0.2f));
        // Each slot gets an Animator for its Highlight flag and a child with an empty MeshFilter.
        // The box is expected to fill one slot per stacked egg kind.
        box.eggsPlaces = new Transform[5];
        for (int i = 0; i < 5; i++)
        {
            box.eggsPlaces[i] = Scene.Add<Animator>("Slot" + i, box.transform).transform;
            var mesh = Scene.Obj("Egg", box.eggsPlaces[i]);
            mesh.AddComponent<MeshFilter>();
            mesh.AddComponent<MeshRenderer>();
        }
        // The view is built inactive and wired with the list container, the box, the bowl count
        // label, the extract button and the bowl as the place where new eggs appear.
        var view = Scene.Add<EggsView_CanvasManager>("EggsCanvas", scene.root.transform, false);
        view.objectsContainer = Scene.Obj("List", view.transform);
        view.eggBox = box.gameObject;
        view.bowlEggsCountText = Scene.Label("BowlCount", view.transform).gameObject;
        view.extractButton = Scene.Add<Button>("Extract", view.transform).gameObject;
        view.newEggsPosition = scene.bowl;
        box.eggsCanvas = view.gameObject;
        var extract = view.extractButton.GetComponent<Button>();

        // The box only opens from the book view, so the camera is swung there first and given two
        // seconds to settle.
        RoomVisit.Swipe(300);
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());
        Host.Run(2f);
        RoomVisit.Tap(box.transform.position);

        Assert.True(view.gameObject.activeSelf);
        Assert.Equal(MainCamera_Control.ViewAngles.Eggs, scene.cameraControl.GetCurrentView());
        Assert.False(scene.touch.CanTouchObjects);
        // Four eggs in the bowl out of a capacity of five.
        Assert.Equal("4/5", view.bowlEggsCountText.GetComponent<Text>().text);
        var rows = view.objectsContainer.transform;
        // One row per distinct kind: HM_Egg2 with 2 units, then HM_Egg3 with 1.
        Assert.Equal(2, rows.childCount);
        Assert.Equal(GameManager.GetStringFromLanguage("HM_Egg2"), rows.GetChild(0).GetComponent<Egg_Item>().titleText.GetComponent<Text>().text);
        Assert.Equal("2", rows.GetChild(0).GetComponent<Egg_Item>().amountText.GetComponent<Text>().text);
        Assert.Equal("1", rows.GetChild(1).GetComponent<Egg_Item>().amountText.GetComponent<Text>().text);
        // Slots 0 and 1 hold meshes for the two kinds, and slot 2 stays empty.
        Assert.NotNull(box.eggsPlaces[1].GetChild(0).GetComponent<MeshFilter>().sharedMesh);
        Assert.Null(box.eggsPlaces[2].GetChild(0).GetComponent<MeshFilter>().sharedMesh);
        // Extract stays disabled until a row is chosen.
        Assert.False(extract.interactable);

        // Choosing the second row highlights the matching slot 1, leaves slot 0 unlit and enables
        // Extract.
        rows.GetChild(1).GetComponent<Egg_Item>().ElevateEggById();
        Assert.True(box.eggsPlaces[1].GetComponent<Animator>().GetBool("Highlight"));
        Assert.False(box.eggsPlaces[0].GetComponent<Animator>().GetBool("Highlight"));
        Assert.True(extract.interactable);

        // One HM_Egg3 moves to the bowl. The bowl goes from 4 to 5, the HM_Egg3 count from 1 to 0
        // and its row goes away. An egg of that class also appears at the bowl, and one frame
        // passes first so its collider registers.
        view.SendEggToBowl();
        Host.Frame();
        Assert.Equal(5, Items_ParseUtility.GetAmountOfEggsInBowl());
        Assert.Equal(0, Items_ParseUtility.GetAmountOfItem("HM_Egg3"));
        Assert.Equal("5/5", view.bowlEggsCountText.GetComponent<Text>().text);
        Assert.Equal(1, rows.childCount);
        Assert.Contains(Physics.OverlapSphere(scene.bowl.position, 0.05f),
            c => c.GetComponent<Interactable_Egg>() != null && c.GetComponent<Interactable_Egg>().eggClass.ToString() == "HM_Egg3");

        // The bowl is now full at 5/5, so choosing the remaining HM_Egg2 row leaves Extract
        // disabled.
        rows.GetChild(0).GetComponent<Egg_Item>().ElevateEggById();
        Assert.False(extract.interactable);

        // Closing returns to the book view and unlocks touch at once. The slot meshes are cleared
        // by 0.3 s later.
        view.CloseBtn();
        Assert.False(view.gameObject.activeSelf);
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());
        Assert.True(scene.touch.CanTouchObjects);
        Host.Run(0.3f);
        Assert.Null(box.eggsPlaces[0].GetChild(0).GetComponent<MeshFilter>().sharedMesh);
    }

    [Fact]
    public void EggBoxStaysShutOutsideTheBookViewAndBelowLevelOne()
    {
        var scene = RoomVisit.Enter(0);
        var box = Scene.Grabbable<Interactable_EggsBox>("EggsBox", Room(scene), new Vector3(-0.3f, 0.1f, 0.2f));
        box.eggsCanvas = Scene.Obj("EggsCanvas", scene.root.transform, false);
        // No slots are needed, since only the canvas's active state is checked.
        box.eggsPlaces = new Transform[0];
        Host.Frame();
        // At level 0 in the main view the tap leaves the canvas shut.
        RoomVisit.Tap(box.transform.position);
        Assert.False(box.eggsCanvas.activeSelf);

        // Level 1 alone is not enough. The canvas opens only after the swipe to the book view as
        // well.
        GameManager.SetCurrentLevel(1);
        RoomVisit.Tap(box.transform.position);
        Assert.False(box.eggsCanvas.activeSelf);

        RoomVisit.Swipe(300);
        Host.Run(2f);
        RoomVisit.Tap(box.transform.position);
        Assert.True(box.eggsCanvas.activeSelf);
    }

    // ---------------------------------------------------------------- farm spots

    [Fact]
    public void FarmSpotOpensItsPanelOnItsCameraAndClosingEmptyShowsItsHighlight()
    {
        var scene = RoomVisit.Enter(1);
        // The panel's Animator carries the Show flag set on opening. objectCamera is the point the
        // main camera is expected to move to.
        var panel = Scene.Add<Farm_CanvasManager>("FarmCanvas", scene.root.transform, false);
        panel.gameObject.AddComponent<Animator>();
        panel.objectsContainer = Scene.Obj("List", panel.transform);
        panel.placeBtn = Scene.Add<Button>("Place", panel.transform).gameObject;
        var spot = Scene.Grabbable<Interactable_Farm_Position>("FarmSpot", Room(scene), new Vector3(-0.3f, 0.1f, 0.3f));
        spot.farmItemsCanvas = panel.gameObject;
        spot.objectCamera = Scene.Obj("SpotCamera", Room(scene)).transform;
        spot.objectCamera.position = new Vector3(-0.3f, 0.8f, -0.4f);
        spot.itemHolder = Scene.Add<Animator>("Holder", spot.transform).transform;
        spot.loadingBox = Scene.Obj("Loading", spot.transform, false);
        spot.loadingHud = Scene.Obj("LoadingHud", spot.loadingBox.transform);
        spot.highlight = Scene.Obj("Highlight", spot.transform, false);
        // One frame lets the new colliders register before the tap.
        Host.Frame();

        RoomVisit.Tap(spot.transform.position);
        Assert.True(panel.gameObject.activeSelf);
        Assert.True(panel.GetComponent<Animator>().GetBool("Show"));
        // Place stays disabled until an item is chosen.
        Assert.False(panel.placeBtn.GetComponent<Button>().interactable);
        Assert.False(scene.touch.CanTouchObjects);
        // The Custom view holds while the camera flies to the spot's own point. After two seconds
        // it is within 0.11 of that point.
        Assert.Equal(MainCamera_Control.ViewAngles.Custom, scene.cameraControl.GetCurrentView());
        Host.Run(2f);
        Assert.True((scene.mainCamera.transform.position - spot.objectCamera.position).magnitude <= 0.11f);

        // Closing with nothing placed shows the spot's highlight and leaves haveMesh false and
        // currentItemId empty. It unlocks touch and settles in the Farm view, not the main one.
        panel.CloseBtn();
        Assert.False(panel.gameObject.activeSelf);
        Assert.True(spot.highlight.activeSelf);
        Assert.False(spot.haveMesh);
        Assert.Equal("", spot.currentItemId);
        Assert.True(scene.touch.CanTouchObjects);
        Assert.Equal(MainCamera_Control.ViewAngles.Farm, scene.cameraControl.GetCurrentView());
    }

    // ---------------------------------------------------------------- missions and levels

    [Fact]
    public void ChecklistListsTheNextLevelsTasksAndClearsTheMissionNotification()
    {
        var scene = RoomVisit.Enter(0);
        // One new creature at level 0 is enough to reach level 1 here, and the checklist button
        // lights up.
        scene.checklist.DEBUG_NEW_Creature();
        Host.Run(0.5f);
        Assert.Equal(1, GameManager.GetCurrentLevel());
        Assert.True(scene.checklist.checkListAnimator.GetBool("Highlight"));

        // Left unopened, the notification still lights the button after a restart.
        scene = OpeningTests.EnterRoom();
        Assert.True(GameManager.GetMisionNotification());
        Assert.True(scene.checklist.checkListAnimator.GetBool("Highlight"));

        // Opening clears both the saved notification and the button highlight. At level 1 the list
        // has a single task, TASK2_1, whose details end in [1/3] and whose toggle is off.
        scene.checklist.OpenChecklist();
        Host.Frame();
        Assert.False(GameManager.GetMisionNotification());
        Assert.False(scene.checklist.checkListAnimator.GetBool("Highlight"));
        Assert.Equal(1, scene.checklist.listContainer.childCount);
        var task = scene.checklist.listContainer.GetChild(0).GetComponent<Checklist_Item>();
        Assert.Equal(GameManager.GetStringFromLanguage("TASK2_1"), task.titleText.GetComponent<Text>().text);
        Assert.EndsWith("[1/3]", task.detailsText.GetComponent<Text>().text);
        Assert.False(task.toggleObj.GetComponent<Toggle>().isOn);
    }

    [Fact]
    public void DebugButtonsRaiseLevelAndCountersAndDoneTasksShowTicked()
    {
        var scene = RoomVisit.Enter(0);
        // Two level raises from 0 give level 2. The loop adds ten creatures, then one dead
        // creature, and one coin press adds 50 coins.
        scene.checklist.DEBUG_NEW_LEVEL();
        scene.checklist.DEBUG_NEW_LEVEL();
        for (int i = 0; i < 10; i++) scene.checklist.DEBUG_NEW_Creature();
        scene.checklist.DEBUG_NEW_DeadCreature();
        scene.checklist.DEBUG_NEW_Coins();
        Assert.Equal(2, GameManager.GetCurrentLevel());
        Assert.Equal(10, GameManager.GetCreaturesCount());
        Assert.Equal(1, GameManager.GetDeadCreaturesCount());
        Assert.Equal(50, GameManager.GetCurrentCoins());

        scene.checklist.OpenChecklist();
        Host.Frame();
        // Level 2 lists two tasks. The creature task is met at 10/10 and ticked, while the
        // dead-creature task stands at 1/4 and is not.
        Assert.Equal(2, scene.checklist.listContainer.childCount);
        var made = scene.checklist.listContainer.GetChild(0).GetComponent<Checklist_Item>();
        var killed = scene.checklist.listContainer.GetChild(1).GetComponent<Checklist_Item>();
        Assert.EndsWith("[10/10]", made.detailsText.GetComponent<Text>().text);
        Assert.True(made.toggleObj.GetComponent<Toggle>().isOn);
        Assert.EndsWith("[1/4]", killed.detailsText.GetComponent<Text>().text);
        Assert.False(killed.toggleObj.GetComponent<Toggle>().isOn);
    }

    [Fact]
    public void PastLevelTwelveTheChecklistListsNoTasks()
    {
        var scene = RoomVisit.Enter(12);
        scene.checklist.OpenChecklist();
        Host.Frame();
        // At level 12 the checklist builds no rows.
        Assert.Equal(0, scene.checklist.listContainer.childCount);
    }

    // ---------------------------------------------------------------- trophies

    static Interactable_Trophy Trophy(GameObject obj, Interactable_Trophy.EggTrophyClass kind, Vector3 at, FullFree_Canvas panel)
    {
        // Sets up the existing trophy object so a tap can hit it: the ObjectTag tag, layer 8, a
        // kinematic body and a 0.2 box collider. It then wires the mesh animator, a camera point
        // 0.3 up and 0.6 back from the trophy, and the shared panel.
        obj.tag = "ObjectTag";
        obj.layer = 8;
        obj.transform.position = at;
        obj.AddComponent<Rigidbody>().isKinematic = true;
        obj.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        var trophy = obj.AddComponent<Interactable_Trophy>();
        trophy.eggClass = kind;
        trophy.meshAnimator = Scene.Add<Animator>("Mesh", obj.transform);
        trophy.camTransform = Scene.Obj("TrophyCamera", obj.transform.parent).transform;
        trophy.camTransform.position = at + new Vector3(0, 0.3f, -0.6f);
        trophy.canvas = panel.gameObject;
        return trophy;
    }

    static FullFree_Canvas TrophyPanel(Scene scene)
    {
        // One panel serves both trophies. It is given both trophy objects from the scene, and its
        // text is checked per trophy.
        var panel = Scene.Add<FullFree_Canvas>("FullFreeCanvas", scene.root.transform, false);
        panel.audioSource = panel.gameObject.AddComponent<AudioSource>();
        panel.anim = panel.gameObject.AddComponent<Animator>();
        panel.infoText = Scene.Label("Info", panel.transform);
        panel.blueTrophy = scene.trophies.blueTrophy;
        panel.goldTrophy = scene.trophies.goldTrophy;
        return panel;
    }

    [Fact]
    public void TappingTheGoldTrophyShowsItsPanelAndClosingReturnsToTheBook()
    {
        var scene = RoomVisit.Enter(1);
        var panel = TrophyPanel(scene);
        var gold = Trophy(scene.trophies.goldTrophy, Interactable_Trophy.EggTrophyClass.Gold, new Vector3(-0.4f, 0.2f, 0.3f), panel);
        // ShowGoldTrophy activates the gold trophy before it is tapped.
        scene.trophies.ShowGoldTrophy();
        Host.Frame();
        var music = scene.gameController.GetComponent<AudioSource>();

        // The tap opens the mesh at once, while the panel appears only after a second. Music drops
        // to 0.1 while the panel is up.
        RoomVisit.Tap(gold.transform.position);
        Assert.True(gold.meshAnimator.GetBool("Open"));
        Assert.False(scene.touch.CanTouchObjects);
        Assert.Equal(MainCamera_Control.ViewAngles.Custom, scene.cameraControl.GetCurrentView());
        Assert.False(panel.gameObject.activeSelf);
        Host.Run(1f);
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal(GameManager.GetStringFromLanguage("HM_Patreon_GOLD_TEXT"), panel.infoText.text);
        Assert.Equal(0.1f, music.volume);

        // Closing sets Exit on the trophy, unlocks touch, returns to the book view and raises the
        // music to 0.35 at once. The panel itself hides a second later.
        panel.CloseMethod();
        Assert.True(gold.meshAnimator.GetBool("Exit"));
        Assert.True(scene.touch.CanTouchObjects);
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());
        Assert.Equal(0.35f, music.volume);
        Host.Run(1f);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void TheBlueTrophyShowsTheBlueTextAndOnlyTheShownTrophyExits()
    {
        var scene = RoomVisit.Enter(1);
        var panel = TrophyPanel(scene);
        var blue = Trophy(scene.trophies.blueTrophy, Interactable_Trophy.EggTrophyClass.Blue, new Vector3(-0.4f, 0.2f, 0.3f), panel);
        // Both trophies share the panel, but only the tapped blue one gets Exit on close.
        var gold = Trophy(scene.trophies.goldTrophy, Interactable_Trophy.EggTrophyClass.Gold, new Vector3(0.3f, 0.2f, 0.3f), panel);
        scene.trophies.ShowBlueTrophy();
        Host.Frame();

        RoomVisit.Tap(blue.transform.position);
        Host.Run(1f);
        Assert.Equal(GameManager.GetStringFromLanguage("HM_Patreon_BLUE_TEXT"), panel.infoText.text);
        panel.CloseMethod();
        Assert.True(blue.meshAnimator.GetBool("Exit"));
        Assert.False(gold.meshAnimator.GetBool("Exit"));
    }

    // ---------------------------------------------------------------- instructions map

    [Fact]
    public void TappingTheMapShowsItsCanvasAndClosingReturnsToTheTable()
    {
        var scene = RoomVisit.Enter(1);
        var map = Scene.Grabbable<Interactable_InstructionsMap>("Map", Room(scene), new Vector3(0.3f, 0.1f, 0.3f));
        map.camTransform = Scene.Obj("MapCamera", Room(scene)).transform;
        map.camTransform.position = new Vector3(0.3f, 0.9f, -0.3f);
        var canvas = Scene.Add<InstructionsMap_Canvas>("MapCanvas", scene.root.transform, false);
        canvas.instructionsMap = map.gameObject;
        map.canvas = canvas.gameObject;
        Host.Frame();

        // The tap locks touch and starts a Custom camera move without picking the map up as a
        // moving object. The canvas appears a second later, with the camera within 0.5 of the
        // map's point.
        RoomVisit.Tap(map.transform.position);
        Assert.False(scene.touch.CanTouchObjects);
        Assert.Equal(MainCamera_Control.ViewAngles.Custom, scene.cameraControl.GetCurrentView());
        Assert.False(scene.touch.IsMovingAnObject());
        Assert.False(canvas.gameObject.activeSelf);
        Host.Run(1f);
        Assert.True(canvas.gameObject.activeSelf);
        Assert.True((scene.mainCamera.transform.position - map.camTransform.position).magnitude < 0.5f);

        // Close gives back touch and the main view at once. The canvas stays up one more second
        // before it hides.
        canvas.CloseMethod();
        Assert.True(scene.touch.CanTouchObjects);
        Assert.Equal(MainCamera_Control.ViewAngles.Main, scene.cameraControl.GetCurrentView());
        Assert.True(canvas.gameObject.activeSelf);
        Host.Run(1f);
        Assert.False(canvas.gameObject.activeSelf);
    }

    // ---------------------------------------------------------------- social

    [Theory]
    [InlineData(Social_PopPups.SocialTypes.twitter)]
    [InlineData(Social_PopPups.SocialTypes.facebook)]
    public void TappingTheSocialObjectPushesItAndOpensItsPopup(Social_PopPups.SocialTypes kind)
    {
        var scene = RoomVisit.Enter(1);
        var popups = Scene.Add<Social_PopPups>("SocialCanvas", scene.root.transform, false);
        // Both popups are built with Animators because closing sets Hide on the shown one.
        popups.fb_Canvas = Scene.Add<Animator>("Facebook", popups.transform).gameObject;
        popups.tw_Canvas = Scene.Add<Animator>("Twitter", popups.transform).gameObject;
        popups.gameObject.SetActive(true);
        var social = Scene.Grabbable<Interactable_Social_Clickbait>("Social", Room(scene), new Vector3(0.3f, 0.1f, 0.3f));
        social.social_Manager = popups.gameObject;
        social.socialType = kind;
        // centerBone gets a Rigidbody so the tap's push can be read as velocity. The test expects
        // at least 2 units per second toward negative z.
        social.centerBone = Scene.Obj("Center", social.transform);
        var bone = social.centerBone.AddComponent<Rigidbody>();
        Host.Frame();
        Assert.False(popups.tw_Canvas.activeSelf);

        RoomVisit.Tap(social.transform.position);
        Assert.True(bone.velocity.z <= -2f);
        // The popup matching socialType shows and the other stays hidden.
        GameObject shown = kind == Social_PopPups.SocialTypes.twitter ? popups.tw_Canvas : popups.fb_Canvas;
        GameObject other = kind == Social_PopPups.SocialTypes.twitter ? popups.fb_Canvas : popups.tw_Canvas;
        Assert.True(shown.activeSelf);
        Assert.False(other.activeSelf);
        Assert.False(scene.touch.CanTouchObjects);
        Assert.False(scene.touch.IsMovingAnObject());

        // Console output is captured and restored in finally, so a failure inside the handler
        // still leaves the console in place for other tests. The captured text must contain the
        // site's address, and the popup stays open afterwards.
        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try { popups.GoToTWITTER(); }
        finally { Console.SetOut(console); }
        Assert.Contains("https://twitter.com/", log.ToString());
        Assert.True(shown.activeSelf);

        popups.GenericClose();
        Assert.True(shown.GetComponent<Animator>().GetBool("Hide"));
        // Touch is still locked at 0.4 s after GenericClose and back by 0.6 s, when both popups
        // are inactive.
        Host.Run(0.4f);
        Assert.False(scene.touch.CanTouchObjects);
        Host.Run(0.2f);
        Assert.True(scene.touch.CanTouchObjects);
        Assert.False(popups.fb_Canvas.activeSelf);
        Assert.False(popups.tw_Canvas.activeSelf);
    }
}
