using UnityEngine;
using Xunit;

/// <summary>Creature life and throwable objects, with the prefabs of src/Resources.</summary>
public class CreatureLifeTests
{
    internal static Creature Spawn(Vector3 at) =>
        ((GameObject)Object.Instantiate(Resources.Load("Prefabs/Creatures/HM_Homun"), at, Quaternion.identity)).GetComponent<Creature>();

    static Animator Anim(Creature c) => c.GetComponent<Animator>();

    /// <summary>Runs frames until the condition holds, at most the given seconds.</summary>
    internal static bool RunUntil(System.Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds; t += 1f / 30f)
        {
            if (done()) return true;
            Host.Frame();
        }
        return done();
    }

    [Fact]
    public void ACreatureGetsUpAfterFiveSecondsAndWalksToAFreeSpot()
    {
        TouchTests.Enter(1);
        var creature = Spawn(new Vector3(0.2f, 0.5f, 0));
        Host.Run(4.9f);
        Assert.False(creature.CanGetGrabed);
        Host.Run(0.2f);
        Assert.True(creature.CanGetGrabed);
        Vector3 start = creature.transform.position;

        Assert.True(RunUntil(() => Anim(creature).GetBool("Walk"), 5f));
        Assert.True(RunUntil(() => !Anim(creature).GetBool("Walk"), 20f));
        Vector3 spot = creature.transform.position;
        Assert.True((spot - start).magnitude > 0.1f);
        Assert.True(Mathf.Abs(spot.x) <= 2.1f && Mathf.Abs(spot.z) <= 2.1f);
    }

    [Fact]
    public void TwoCreaturesCloseTogetherStopToChatThenWalkOnAndChatAgain()
    {
        TouchTests.Enter(1);
        var a = Spawn(new Vector3(-0.12f, 0.5f, 0));
        var b = Spawn(new Vector3(0.12f, 0.5f, 0));
        Host.Run(5.1f);
        Vector3 pa = a.transform.position, pb = b.transform.position;

        Host.Run(4.5f);
        Assert.True(Anim(a).GetBool("Talk") && Anim(b).GetBool("Talk"));
        Assert.False(Anim(a).GetBool("Walk") || Anim(b).GetBool("Walk"));
        Assert.True((a.transform.position - pa).magnitude < 0.01f && (b.transform.position - pb).magnitude < 0.01f);

        // The chat lasts 5-9 s; both think again 2-4 s later and walk on, though still close.
        Assert.True(RunUntil(() => (a.transform.position - pa).magnitude > 0.1f && (b.transform.position - pb).magnitude > 0.1f, 20f));

        // More than 10 s after the chat, brought together again while both stand, they chat again.
        Host.Run(10f);
        Assert.True(RunUntil(() => !Anim(a).GetBool("Walk") && !Anim(b).GetBool("Walk"), 10f));
        Anim(a).SetBool("Talk", false);
        Anim(b).SetBool("Talk", false);
        a.GetComponent<Rigidbody>().velocity = b.GetComponent<Rigidbody>().velocity = Vector3.zero;
        b.transform.position = a.transform.position + new Vector3(0.15f, 0, 0);
        Assert.True(RunUntil(() => Anim(a).GetBool("Talk") && Anim(b).GetBool("Talk"), 10f));
    }

    [Fact]
    public void ACreatureKnockedDownInAChatAcceptsAnotherOnceSociableAgain()
    {
        TouchTests.Enter(1);
        var a = Spawn(new Vector3(-1.5f, 0.5f, 0));
        var b = Spawn(new Vector3(1.5f, 0.5f, 0));
        var alert = b.emotionsControl.GetComponent<Animator>();
        Host.Run(5.1f);
        b.SetDialogueWithMe(a.gameObject, 6);
        Assert.True(alert.GetBool("Alert"));
        Host.Run(1f);
        b.GetHitInBodyPart();

        // Up again 5 s later, sociable 10 s after the chat's end.
        Host.Run(15.5f);
        alert.SetBool("Alert", false);
        b.SetDialogueWithMe(a.gameObject, 6);
        Assert.True(alert.GetBool("Alert"));
    }

    [Fact]
    public void ACreatureThatFindsNoPlaceLeavesNoMarkersWithoutDebug()
    {
        TouchTests.Enter(1);
        // Far from the table: no walk area within its range.
        Spawn(new Vector3(10, 0.5f, 10));
        Host.Run(12f);
        Assert.Empty(TouchTests.Named("TARGET_View(Clone)"));
    }

    [Fact]
    public void PainHitsTakeHealthAndTheTwentyFirstKillsAndLeavesAGhost()
    {
        TouchTests.Enter(1);
        var creature = Spawn(new Vector3(0, 0.5f, -0.3f));
        var head = creature.centerBone.transform.GetChild(0);
        var knife = (GameObject)Object.Instantiate(Resources.Load("Prefabs/Weapons/Knife"), new Vector3(2, 0.5f, 0), Quaternion.identity);
        Host.Run(5.2f);
        Vector3 away = knife.transform.position;
        // The knife's pain zone sits 0.07 ahead of it; each stab puts it just above the head and back.
        void Stab()
        {
            knife.transform.position = head.position + new Vector3(0, 0.03f, -0.07f);
            Host.Frame();
            knife.transform.position = away;
            Host.Frame();
        }

        Stab();
        Stab();
        Assert.False(creature.CanGetGrabed);
        Host.Run(5.1f);
        Assert.True(creature.CanGetGrabed);

        for (int i = 3; i <= 20; i++) Stab();
        Assert.Equal(0, GameManager.GetDeadCreaturesCount());
        Stab();
        Assert.Equal(1, GameManager.GetDeadCreaturesCount());
        Assert.Equal(1, PlayerPrefs.GetInt("deadCreaturesCount"));
        Assert.Single(TouchTests.Named("HM_Ghost(Clone)"));
        Host.Run(2.1f);
        Assert.True(creature == null);
    }

    [Fact]
    public void ACreatureFallingIntoTheDeleteZoneDiesAndIsRemoved()
    {
        TouchTests.Enter(1);
        // Just past the table's edge, so it falls clear of the table.
        var creature = Spawn(new Vector3(2.4f, 0.5f, 0));
        Host.Run(5.2f);
        creature.GetComponent<Rigidbody>().velocity = new Vector3(0, -4, 0);
        Host.Run(0.6f);
        Assert.Equal(1, PlayerPrefs.GetInt("deadCreaturesCount"));
        Host.Run(5f);
        Assert.True(creature == null);
    }

    [Fact]
    public void AThrowableLostInTheDeleteZoneGoesBackToItsStart()
    {
        var scene = TouchTests.Enter(1);
        var cup = Scene.Grabbable<Interactable_Object>("Cup", scene.fullInside.transform, new Vector3(0.3f, 0.05f, 0.3f));
        cup.canRestore = true;
        Host.Frame();
        var body = cup.GetComponent<Rigidbody>();
        body.isKinematic = false;
        body.velocity = new Vector3(1, -4, 0);
        Host.Run(0.6f);
        Assert.True((new Vector3(0.3f, 0.05f, 0.3f) - cup.transform.position).magnitude < 1e-4f);
        Assert.Equal(Vector3.zero, body.velocity);
    }

    static GameObject BowlEgg(System.Func<Scene> enter)
    {
        enter();
        Assert.Equal("/HM_Egg1", GameManager.GetCurrentEggsInBowl());
        return Assert.Single(TouchTests.Named("HM_Egg1(Clone)"));
    }

    [Fact]
    public void ABowlEggLostInTheDeleteZoneLeavesTheBowlList()
    {
        var egg = BowlEgg(() => TouchTests.Enter(1, () => Items_ParseUtility.AddNewEggInBowl("HM_Egg1")));
        egg.GetComponent<Rigidbody>().velocity = new Vector3(0, -4, 0);
        Host.Run(0.7f);
        Assert.Equal("", GameManager.GetCurrentEggsInBowl());
        Assert.True(egg == null);
    }

    [Fact]
    public void HardHitsBreakABreakableEgg()
    {
        var egg = BowlEgg(() => TouchTests.Enter(1, () => Items_ParseUtility.AddNewEggInBowl("HM_Egg1")));
        var body = egg.GetComponent<Rigidbody>();
        // Drops onto the table from 0.2 above it; a hit below 1 m/s does no harm.
        void Fall(float speed)
        {
            egg.transform.position = new Vector3(-0.8f, 0.3f, 0);
            body.velocity = new Vector3(0, -speed, 0);
            Host.Run(0.22f / speed);
        }

        Fall(0.5f);
        Fall(2f);
        Fall(2f);
        Assert.True(egg.GetComponent<Interactable_Egg>().IsAlive);
        Fall(2f);
        Assert.False(egg.GetComponent<Interactable_Egg>().IsAlive);
        Assert.Equal("", GameManager.GetCurrentEggsInBowl());
        Host.Run(0.6f);
        Assert.True(egg == null);
    }
}
