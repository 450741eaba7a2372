/*
 * Exercises touch control against a simulated host: each test builds a fresh scene, feeds one
 * frame of touches at a time and checks what the player's finger picked up, moved or turned. Enter
 * clears saved state, stores a name and a level, runs the optional seed, builds the Scene, then
 * advances host time around the play button. Finger replaces the host's whole touch list and steps
 * one frame. Named reads the host's private object list, so tests can count spawned helpers such
 * as the move HUD. The other test files reuse these three helpers.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Touch control and the move helper, through TouchInput and the main camera.</summary>
public class TouchTests
{
    /// <summary>A new start with a saved name (no naming window) at the given level, entered through the opening.</summary>
    internal static Scene Enter(int level, System.Action seed = null)
    {
        // State is wiped first, and the name and level are saved before the Scene is constructed,
        // so earlier tests leave nothing behind.
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        GameManager.SetCurrentLevel(level);
        // The seed runs after the level is saved but before the scene exists; the level-one swipe
        // test uses it to add a creature, which raises level 0 to 1.
        seed?.Invoke();
        var scene = new Scene();
        // Host time runs 10 s before the play button and 4 s after it, so the scene is past its
        // opening when it is returned.
        Host.Run(10f);
        scene.intro.PlayBtn();
        Host.Run(4f);
        return scene;
    }

    /// <summary>The first finger in the given phase for one frame; more fingers follow it.</summary>
    internal static void Finger(TouchPhase phase, Vector2 at, params Touch[] more)
    {
        // The list is cleared first, so touches from an earlier call never carry over; the given
        // finger is always index 0.
        Host.Touches.Clear();
        Host.Touches.Add(new Touch { phase = phase, position = at });
        Host.Touches.AddRange(more);
        Host.Frame();
    }

    /// <summary>The live scene objects of that name (the engine's hierarchy; the host keeps it).</summary>
    internal static List<GameObject> Named(string name)
    {
        // Reflection reads the host's non-public static "objects" field; the cast assumes it is a
        // List of GameObject.
        var all = (List<GameObject>)typeof(Host).GetField("objects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // The `g &&` test uses Unity's bool conversion, so destroyed objects are left out.
        return all.FindAll(g => g && g.name == name);
    }

    /// <summary>
    /// Positions count as equal when they are less than 0.01 apart.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, $"{expected} != {actual}");

    [Fact]
    public void ACreatureIsPickedUpCarriedOverTheFloorAndDropped()
    {
        var scene = Enter(1);
        var creature = CreatureLifeTests.Spawn(new Vector3(0, 0.5f, -0.3f));
        // At 5.2 s after spawning, the creature can be grabbed.
        Host.Run(5.2f);
        Assert.True(creature.CanGetGrabed);

        Finger(TouchPhase.Began, Scene.ScreenPoint(creature.transform.position));
        Assert.True(scene.touch.IsMovingAnObject());
        var hud = Assert.Single(Named("MoveHud(Clone)"));

        var floorPoint = new Vector3(0.4f, 0, 0.2f);
        Finger(TouchPhase.Moved, Scene.ScreenPoint(floorPoint));
        // The HUD sits on the floor point and the pelvis one unit above it: (0.4, 0, 0.2) gives
        // (0.4, 1, 0.2).
        Near(floorPoint, hud.transform.position);
        Near(floorPoint + Vector3.up, creature.pelvisMainBone.transform.position);
        Assert.Equal(1f, hud.GetComponent<MoveHud_System>().heightLine.localScale.y);

        Finger(TouchPhase.Ended, Scene.ScreenPoint(floorPoint));
        Assert.False(scene.touch.IsMovingAnObject());
        Assert.Empty(Named("MoveHud(Clone)"));
        // On release the pelvis rigidbody is no longer kinematic, so physics takes over again.
        Assert.False(creature.pelvisMainBone.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void ATouchOverNothingGrabsNothing()
    {
        var scene = Enter(1);
        Finger(TouchPhase.Began, new Vector2(640, 700));
        Assert.False(scene.touch.IsMovingAnObject());
        Assert.Empty(Named("MoveHud(Clone)"));
    }

    [Fact]
    public void CarryingToAScreenEdgeSlidesTheCameraOncePerSecond()
    {
        var scene = Enter(2);
        var cup = Scene.Grabbable<Interactable_Object>("Cup", scene.fullInside.transform, new Vector3(0.2f, 0.05f, -0.2f));
        cup.moveHeight = 0.1f;
        Host.Frame();

        Finger(TouchPhase.Began, Scene.ScreenPoint(cup.transform.position));
        Assert.True(scene.touch.IsMovingAnObject());
        // Touching near the left edge, x = 50, turns the view to Book at once, but moving to the
        // right edge in the next frame does not turn it back.
        Finger(TouchPhase.Moved, new Vector2(50, 360));
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());
        Finger(TouchPhase.Moved, new Vector2(1230, 360));
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());

        Finger(TouchPhase.Stationary, new Vector2(1230, 360));
        // Holding the edge for 1 s lets the next Moved frame turn the camera again, to Main.
        Host.Run(1f);
        Finger(TouchPhase.Moved, new Vector2(1230, 360));
        Assert.Equal(MainCamera_Control.ViewAngles.Main, scene.cameraControl.GetCurrentView());
    }

    static void Swipe()
    {
        // Three frames: a 200 px drag to the right at y = 650, then lifting the finger.
        Finger(TouchPhase.Began, new Vector2(500, 650));
        Finger(TouchPhase.Moved, new Vector2(700, 650));
        Finger(TouchPhase.Ended, new Vector2(700, 650));
    }

    [Fact]
    public void AtLevelOneASwipeTurnsTheCameraAndHidesTheMoveHelper()
    {
        // The first creature raises level 0 to 1, which shows the helper.
        var scene = Enter(0, () => GameManager.AddNewCreatureToList());
        Assert.Equal(1, GameManager.GetCurrentLevel());
        Assert.True(scene.moveHelper.gameObject.activeSelf);
        Assert.Equal("Slide your finger to turn around", scene.moveHelper.tutorialText.text);

        Swipe();
        Assert.Equal(MainCamera_Control.ViewAngles.Book, scene.cameraControl.GetCurrentView());
        Assert.False(scene.moveHelper.gameObject.activeSelf);
    }

    [Fact]
    public void AtLevelZeroASwipeMovesNothing()
    {
        var scene = Enter(0);
        Swipe();
        // At level 0 the same swipe leaves the camera on Main.
        Assert.Equal(MainCamera_Control.ViewAngles.Main, scene.cameraControl.GetCurrentView());
    }
}
