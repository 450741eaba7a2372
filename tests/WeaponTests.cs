/*
 * Builds the toolbox the way the scene would and tests weapons through it: listing, taking, using
 * and losing the knife, editing the carried list, and mines and rat traps hurting creatures.
 * BuildToolbox creates and cross-links the box, its main object, its slot list and canvases, and
 * the weapon start point, and activates the main object only after every reference is set. Open
 * taps the box with TouchTests.Finger, and TakeKnife clicks the first carried slot. Weapon checks
 * read shared saved state through GameManager, Items_ParseUtility and PlayerPrefs. Creatures come
 * from CreatureLifeTests.Spawn, and weapons are loaded from Resources by name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Weapons and the weapon tutorial, with the toolbox built as the scene would.</summary>
public class WeaponTests
{
    /// <summary>
    /// Holds the objects the tests need to reach after BuildToolbox.
    /// </summary>
    class Toolbox
    {
        public ToolBox_Main main;
        public Interactable_Toolbox box;
        public ToolBox_CanvasManager editCanvas;
        public Transform slots, startPoint;
    }

    static Toolbox BuildToolbox(Scene scene)
    {
        Transform inside = scene.fullInside.transform;
        var tb = new Toolbox();
        tb.box = Scene.Grabbable<Interactable_Toolbox>("ToolBox", inside, new Vector3(1.2f, 0.1f, 0.6f));
        // The main object starts inactive and is switched on at the end, so its references are
        // already set when it starts.
        tb.main = Scene.Add<ToolBox_Main>("ToolBoxMain", inside, false);
        tb.main.gameObject.AddComponent<Animator>();
        tb.box.mainToolBox = tb.main.gameObject;
        // The box and the main object point at each other: the box through mainToolBox, the main
        // object through DownDoor.
        tb.main.DownDoor = tb.box.gameObject;
        tb.slots = Scene.Obj("PersonalWeapons", tb.main.transform).transform;
        tb.main.personalWeaponsContainer = tb.slots.gameObject;
        tb.main.notificationHolder = Scene.Obj("Badge", tb.main.transform, false);
        tb.main.personalToolboxCanvas = Scene.Add<Animator>("PersonalCanvas", inside, false).gameObject;
        tb.startPoint = Scene.Obj("WeaponStart", inside).transform;
        tb.startPoint.position = new Vector3(1.5f, 0.1f, 0.2f);
        tb.main.weaponStartPos = tb.startPoint;
        tb.editCanvas = Scene.Add<ToolBox_CanvasManager>("ToolBoxCanvas", inside, false);
        tb.editCanvas.gameObject.AddComponent<Animator>();
        tb.editCanvas.allWeaponsHolder = Scene.Obj("AllWeapons", tb.editCanvas.transform);
        tb.editCanvas.personalWeaponsHolder = Scene.Obj("Carried", tb.editCanvas.transform);
        tb.editCanvas.mainToolBox = tb.main.gameObject;
        tb.main.toolBoxCanvas = tb.editCanvas.gameObject;
        tb.main.gameObject.SetActive(true);
        // One frame lets the newly active main object run before any test taps the box.
        Host.Frame();
        return tb;
    }

    /// <summary>Taps the toolbox, as a player would, and waits for its list.</summary>
    static void Open(Toolbox tb)
    {
        // A 2 s wait comes first; then Began and Ended at the box's screen point make one tap, and
        // 0.3 s more lets the list appear.
        Host.Run(2f);
        TouchTests.Finger(TouchPhase.Began, Scene.ScreenPoint(tb.box.transform.position));
        TouchTests.Finger(TouchPhase.Ended, Scene.ScreenPoint(tb.box.transform.position));
        Host.Run(0.3f);
    }

    /// <summary>
    /// Returns the Tool_Item on child i of a slot list.
    /// </summary>
    static Tool_Item Slot(Transform list, int i) => list.GetChild(i).GetComponent<Tool_Item>();

    /// <summary>Clicks the carried knife; it is thrown out of the box at the weapon start point.</summary>
    static GameObject TakeKnife(Toolbox tb)
    {
        Slot(tb.slots, 0).CreateWeaponFromId();
        var knife = tb.startPoint.GetChild(0).gameObject;
        // Slot 0 holds the carried knife, which is created under the start point at exactly its
        // position.
        Assert.Equal(tb.startPoint.position, knife.transform.position);
        // No gravity in the stand-in: it lands where it came out.
        knife.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Host.Run(3f);
        return knife;
    }

    [Fact]
    public void TheToolboxListsTheKnifeAndAUsedKnifeLostInTheDeleteZoneReturnsToIt()
    {
        var scene = TouchTests.Enter(1);
        var tb = BuildToolbox(scene);
        Open(tb);
        Assert.True(tb.main.personalToolboxCanvas.activeSelf);
        // The carried list always has 7 slots; only the first, the knife, is clickable.
        Assert.Equal(7, tb.slots.childCount);
        Assert.True(Slot(tb.slots, 0).GetComponent<Button>().interactable);
        Assert.False(Slot(tb.slots, 1).GetComponent<Button>().interactable);

        var knife = TakeKnife(tb);
        Assert.NotNull(knife.GetComponent<Interactable_Weapon>());
        Assert.Equal("Knife(Clone)", knife.name);
        // Once taken, the knife counts as in use, so the reopened list disables its slot.
        Assert.True(Items_ParseUtility.CheckIfObjectIsBeingUsed("HM_Weapon1"));
        Open(tb);
        Assert.False(Slot(tb.slots, 0).GetComponent<Button>().interactable);

        // The knife is dropped below the floor at 3 units/s; after 0.5 s it is no longer in use.
        knife.transform.position = new Vector3(2.5f, -1, 0);
        knife.GetComponent<Rigidbody>().velocity = new Vector3(0, -3, 0);
        Host.Run(0.5f);
        Assert.False(Items_ParseUtility.CheckIfObjectIsBeingUsed("HM_Weapon1"));
        // The door is closed before reopening, so the list is built again and the knife slot is
        // clickable once more.
        tb.box.CloseDownDoor();
        Open(tb);
        Assert.True(Slot(tb.slots, 0).GetComponent<Button>().interactable);
    }

    [Fact]
    public void TheFirstKnifeOpensTheTutorialUntilThreeUses()
    {
        var scene = TouchTests.Enter(1);
        var tb = BuildToolbox(scene);
        Open(tb);
        var knife = TakeKnife(tb);

        TouchTests.Finger(TouchPhase.Began, Scene.ScreenPoint(knife.transform.position));
        Assert.True(scene.touch.IsMovingAnObject());
        // Grabbing the knife for the first time shows the weapon tutorial.
        Assert.True(scene.weaponTutorial.gameObject.activeSelf);
        Assert.Equal("Use your second tap anywhere to use your weapon", scene.weaponTutorial.tutorialText.text);

        var held = new Vector2(640, 360);
        for (int i = 0; i < 3; i++)
        {
            // Finger 0 keeps holding the knife while a second finger (id 1) starts a tap
            // elsewhere; the next frame lifts that second finger, which makes one use.
            TouchTests.Finger(TouchPhase.Stationary, held, new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2(900, 200) });
            TouchTests.Finger(TouchPhase.Stationary, held);
            // A use is ignored until the weapon is ready again, 1 s later.
            if (i < 2) Host.Run(1f);
        }
        Assert.Equal("Good, you got it, now try with different weapons and see what happen", scene.weaponTutorial.tutorialText.text);
        // After the third use the ability is saved both in GameManager and in PlayerPrefs, as 1.
        Assert.True(GameManager.GetUseWeaponAbility());
        Assert.Equal(1, PlayerPrefs.GetInt("useWeaponAbility"));
        Host.Run(2.1f);
        // The tutorial hides itself about 2 s after the success text.
        Assert.False(scene.weaponTutorial.gameObject.activeSelf);

        TouchTests.Finger(TouchPhase.Ended, held);
        Host.Touches.Clear();
        // An empty frame ends the grab fully before the knife is grabbed again; now the tutorial
        // stays hidden.
        Host.Frame();
        TouchTests.Finger(TouchPhase.Began, Scene.ScreenPoint(knife.transform.position));
        Assert.True(scene.touch.IsMovingAnObject());
        Assert.False(scene.weaponTutorial.gameObject.activeSelf);
    }

    [Fact]
    public void EditAllAddsABoughtWeaponToTheCarriedSlotsAndDeselectRemovesIt()
    {
        // HM_Weapon2 is bought by the seed, before the scene exists.
        var scene = TouchTests.Enter(1, () => Items_ParseUtility.AddCurrentBuyItem("HM_Weapon2"));
        var tb = BuildToolbox(scene);
        Open(tb);
        tb.main.EditAllWeaponsBtn();
        Host.Run(0.6f);
        Transform all = tb.editCanvas.allWeaponsHolder.transform, carried = tb.editCanvas.personalWeaponsHolder.transform;
        // The full list has the knife, already carried and so disabled, and the bought HM_Weapon2,
        // which is clickable.
        Assert.Equal(2, all.childCount);
        Assert.False(Slot(all, 0).GetComponent<Button>().interactable);
        Assert.True(Slot(all, 1).GetComponent<Button>().interactable);

        Slot(all, 1).CreateWeaponFromId();
        Host.Frame();
        // Carried weapons are saved as IDs joined by "/"; the carried list still has 7 slots, and
        // slot 1 now shows its deselect button.
        Assert.Equal("HM_Weapon1/HM_Weapon2", GameManager.GetPersonalWeapons());
        Assert.Equal(7, carried.childCount);
        Assert.True(Slot(carried, 1).deselectButton.activeSelf);
        Assert.False(Slot(all, 1).GetComponent<Button>().interactable);

        Slot(carried, 1).DeselectButton();
        Host.Frame();
        // Deselecting empties slot 1 and leaves a trailing "/" in the saved string, and the weapon
        // becomes clickable in the full list again.
        Assert.Equal("HM_Weapon1/", GameManager.GetPersonalWeapons());
        Assert.Equal(7, carried.childCount);
        Assert.False(Slot(carried, 1).deselectButton.activeSelf);
        Assert.True(Slot(all, 1).GetComponent<Button>().interactable);

        // With nothing carried, the list's height still makes room for its row of bought weapons.
        Slot(carried, 0).DeselectButton();
        Host.Frame();
        Assert.Equal(2, all.childCount);
        Assert.Equal(250f, all.GetComponent<RectTransform>().sizeDelta.y);
    }

    /// <summary>Two creatures standing side by side, 5 s after they came out.</summary>
    static Creature[] TwoStanding(float apart)
    {
        // The creatures stand apart/2 left and right of x = 0; after 5.1 s both can be grabbed.
        var a = CreatureLifeTests.Spawn(new Vector3(-apart / 2, 0.5f, -0.3f));
        var b = CreatureLifeTests.Spawn(new Vector3(apart / 2, 0.5f, -0.3f));
        Host.Run(5.1f);
        Assert.True(a.CanGetGrabed && b.CanGetGrabed);
        return new[] { a, b };
    }

    static GameObject Put(string weapon, Vector3 at) =>
        (GameObject)Object.Instantiate(Resources.Load("Prefabs/Weapons/" + weapon), at, Quaternion.identity);

    [Fact]
    public void AMineTouchedByTwoCreaturesExplodesOnceAndHurtsThem()
    {
        TouchTests.Enter(1);
        var c = TwoStanding(0.2f);
        // The mine goes halfway between two creatures 0.2 apart, so both touch it; after two
        // frames it is destroyed (Unity's == null), with one explosion and both creatures down.
        var mine = Put("Mine", new Vector3(0, 0.5f, -0.3f));
        Host.Frame();
        Host.Frame();
        Assert.True(mine == null);
        Assert.Single(TouchTests.Named("ExplosionMobile(Clone)"));
        Assert.False(c[0].CanGetGrabed || c[1].CanGetGrabed);

        // A second mine on the downed creature hurts it again, so it lies 5 s more.
        Host.Run(4f);
        Put("Mine", c[0].transform.position);
        Host.Run(1.5f);
        // The second mine is placed 4 s after the first and checked 1.5 s later; the creature
        // stands again within the 4 s after that.
        Assert.False(c[0].CanGetGrabed);
        Host.Run(4f);
        Assert.True(c[0].CanGetGrabed);
    }

    [Fact]
    public void TheRatTrapHurtsOnceAndIsFreeAgainAfterTwoSeconds()
    {
        TouchTests.Enter(1);
        // At 1.6 apart, a trap on the first creature touches only that one.
        var c = TwoStanding(1.6f);
        var trap = Put("Trap", c[0].transform.position);
        Host.Frame();
        Host.Frame();
        Assert.False(c[0].CanGetGrabed);
        Assert.True(c[1].CanGetGrabed);

        trap.transform.position = c[1].transform.position;
        Host.Frame();
        Host.Frame();
        // Moved straight onto the second creature, the trap does not hurt it while it is spent.
        Assert.True(c[1].CanGetGrabed);

        Host.Run(2f);
        // After 2 s the trap sets Restore on its animator.
        Assert.True(trap.GetComponent<Weapon_RatTrap>().trapBone.GetComponent<Animator>().GetBool("Restore"));
        // Moving the trap one unit away and back onto the creature hurts it again.
        trap.transform.position = c[1].transform.position + Vector3.forward;
        Host.Frame();
        trap.transform.position = c[1].transform.position;
        Host.Frame();
        Host.Frame();
        Assert.False(c[1].CanGetGrabed);
    }
}
