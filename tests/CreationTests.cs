using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Creating a creature, the guided mode, and the debug lines and placeholders.</summary>
public class CreationTests
{
    /// <summary>A first start by a named player, walked into the room through the menu (level 0).</summary>
    internal static Scene RoomOfAna()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        return OpeningTests.EnterRoom();
    }

    /// <summary>One finger at the world point during one frame.</summary>
    internal static void Finger(TouchPhase phase, Vector3 world)
    {
        TouchTests.Finger(phase, Scene.ScreenPoint(world));
        if (phase == TouchPhase.Ended)
        {
            Host.Touches.Clear();
        }
    }

    /// <summary>Grabs what is seen at from, carries it to the table point to, holds it still, lets go.</summary>
    internal static void Drag(Vector3 from, Vector3 to)
    {
        Finger(TouchPhase.Began, from);
        for (int i = 0; i < 4; i++) Finger(TouchPhase.Moved, to);
        Finger(TouchPhase.Ended, to);
    }

    /// <summary>Taps on the creator, as while a tool is in use.</summary>
    internal static void TapCreator(Scene scene, int taps)
    {
        for (int i = 0; i < taps; i++)
        {
            Finger(TouchPhase.Began, scene.creator.transform.position);
            Finger(TouchPhase.Ended, scene.creator.transform.position);
        }
    }

    internal static readonly Vector3 Base = new Vector3(0, 0, 0.5f);

    internal static Interactable_Egg GuidedEgg(Scene scene) =>
        Physics.OverlapSphere(scene.creator.tutorialEggPosition.position, 0.05f).Select(c => c.GetComponent<Interactable_Egg>()).FirstOrDefault(e => e != null);

    static void RunUntil(Func<bool> done, float seconds) => Assert.True(CreatureLifeTests.RunUntil(done, seconds));

    static Interactable_Egg DropEggAndHammer(Scene scene)
    {
        var egg = GuidedEgg(scene);
        Drag(egg.transform.position, Base);
        Drag(scene.hammer.transform.position, Base);
        Host.Run(1f);
        return egg;
    }

    [Fact]
    public void WholeCreationMakesACreatureOfTheEggWithTheChosenLiquid()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        Items_ParseUtility.AddAccumulatedItem("HM_Liquid3");
        var scene = OpeningTests.EnterRoom();
        int coins = GameManager.GetCurrentCoins();

        DropEggAndHammer(scene);
        Assert.Equal(Creature_Creator_System.ProcessSteps.FindHammer, scene.creator.CurrentProcessStep);
        Assert.False(scene.touch.CanTouchObjects);
        TapCreator(scene, 3);
        RunUntil(() => scene.creator.CurrentProcessStep == Creature_Creator_System.ProcessSteps.FindSyringe, 10f);
        Assert.True(scene.touch.CanTouchObjects);
        Host.Run(2f);

        Drag(scene.syringe.transform.position, Base);
        Assert.True(scene.liquids.gameObject.activeSelf);
        Assert.False(scene.liquids.liquidButtons[1].interactable);
        Assert.True(scene.liquids.liquidButtons[2].interactable);
        Assert.Equal("1", scene.liquids.liquidAmountTexts[1].text);
        scene.liquids.SelectLiquid(3);
        Assert.False(scene.liquids.gameObject.activeSelf);
        Assert.Equal(0, Items_ParseUtility.GetAmountOfItem("HM_Liquid3"));
        Host.Run(1f);
        TapCreator(scene, 4);
        RunUntil(() => scene.creator.CurrentProcessStep == Creature_Creator_System.ProcessSteps.Cureband, 10f);
        Host.Run(2f);

        Drag(scene.cureBox.transform.position, Base);
        Assert.Equal(Creature_Creator_System.ProcessSteps.WarmUp, scene.creator.CurrentProcessStep);
        Assert.True(scene.warmUp.countertext.activeSelf);
        RunUntil(() => GameManager.GetCreaturesCount() == 1, 10f);

        Assert.Equal(coins + 2, GameManager.GetCurrentCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("creaturesCount"));
        Assert.False(scene.warmUp.countertext.activeSelf);
        var creature = Physics.OverlapSphere(scene.warmUp.creatureStartpos.position, 0.05f).Select(c => c.GetComponent<Creature>()).Single(c => c != null);
        Assert.Equal("HM_Skin3", creature.materialMeshParts[0].material.name);
        Assert.Equal(Creature_Creator_System.ProcessSteps.FindEgg, scene.creator.CurrentProcessStep);
    }

    [Fact]
    public void FiveHammerHitsBreakTheEggAndItsPartsGo()
    {
        var scene = RoomOfAna();
        var egg = DropEggAndHammer(scene);
        TapCreator(scene, 4);
        Assert.True(egg.IsAlive);
        Assert.Empty(TouchTests.Named("Egg_Parts(Clone)"));
        TapCreator(scene, 1);
        Assert.False(egg.IsAlive);
        Assert.Single(TouchTests.Named("Egg_Parts(Clone)"));
        Host.Run(1f);
        Assert.True(egg == null);
        Assert.Equal(Creature_Creator_System.ProcessSteps.FindEgg, scene.creator.CurrentProcessStep);
        Assert.True(scene.touch.CanTouchObjects);
        Host.Run(2.2f);
        Assert.Empty(TouchTests.Named("Egg_Parts(Clone)"));
    }

    [Fact]
    public void GuidedModeShowsStepOneWithAnEggThenStepTwoOnTheHammer()
    {
        var scene = RoomOfAna();
        Host.Run(1f);
        var help = scene.visualHelp;
        Assert.True(help.GetComponent<Animator>().GetBool("Show"));
        Assert.Equal(GameManager.GetStringFromLanguage("STEP01"), help.helpText.text);
        var egg = GuidedEgg(scene);
        Assert.Equal("HM_Egg1", egg.eggClass.ToString());
        Assert.True(egg.GetFocusMode());
        Assert.Single(TouchTests.Named("Focus_Arrow(Clone)"));

        Drag(egg.transform.position, Base);
        Host.Run(1f);
        Assert.Equal(GameManager.GetStringFromLanguage("STEP02"), help.helpText.text);
        Assert.True(scene.hammer.GetFocusMode());
        var arrow = Assert.Single(TouchTests.Named("Focus_Arrow(Clone)"));
        Assert.True((arrow.transform.position - scene.hammer.transform.position - new Vector3(0, 0.3f, 0)).magnitude < 0.01f);
    }

    [Fact]
    public void DebugCreatureWritesLinesThatFadeAndGoAndDropsArrowsThatGo()
    {
        var scene = RoomOfAna();
        var debug = scene.intro.debugCanvas;
        var creature = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefabs/Creatures/HM_Homun"), scene.warmUp.creatureStartpos.position, Quaternion.identity).GetComponent<Creature>();
        creature.debugMode = true;
        creature.debugCanvas = debug.gameObject;
        int before = debug.container.childCount;
        Host.Frame();
        var lines = debug.container.Cast<Transform>().Skip(before).Select(t => t.GetComponent<Homun_DebugLine>()).ToList();
        Assert.Contains(lines, l => l.textHolder.GetComponent<Text>().text == "Muere!");
        var line = lines[0];

        Host.Run(5.1f);
        var arrows = creature.pelvisMainBone.transform.Cast<Transform>().Where(t => t.GetComponent<DebugItem_Delete>() != null).ToList();
        Assert.Equal(2, arrows.Count);
        Host.Run(3.1f);
        Assert.All(arrows, a => Assert.True(a == null));

        Host.Run(11.6f);
        Assert.Equal(1f, line.GetComponent<CanvasGroup>().alpha);
        Host.Run(1.2f);
        Assert.InRange(line.GetComponent<CanvasGroup>().alpha, 0.01f, 0.99f);
        Host.Run(3.5f);
        Assert.True(line != null);
        Host.Run(1.2f);
        Assert.True(line == null);
    }
}
