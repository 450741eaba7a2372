/*
 * Drives the game's start-up through the test host. Each test either wipes the save with
 * Scene.FreshInstall or keeps it with Scene.Restart, builds a new Scene, and advances simulated
 * time with Host.Run. It then presses intro and naming buttons and checks which objects became
 * active and what was saved. EnterRoom is the shared way into the room and is reused by the other
 * test classes. Touchable reads the TouchInput on the object tagged GameController.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The opening, the naming and the lost-creatures message.</summary>
public class OpeningTests
{
    /// <summary>A new start with the saved values in place, walked in through the menu.</summary>
    internal static Scene EnterRoom()
    {
        // Restart keeps what the caller saved beforehand, so a test seeds GameManager first and
        // then walks in on that save.
        Scene.Restart();
        var scene = new Scene();
        // Ten simulated seconds let the intro settle before PlayBtn is pressed, and three more
        // give the room time to come up.
        Host.Run(10f);
        scene.intro.PlayBtn();
        Host.Run(3f);
        return scene;
    }

    /// <summary>
    /// Looked up on each read, so after a restart it finds the current scene's controller.
    /// </summary>
    static bool Touchable => GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects;

    [Fact]
    public void FirstRunAsksLanguageThenASecondRunShowsTheMenu()
    {
        // With no save, the language choice is shown and the menu buttons stay hidden until a
        // language is set.
        Scene.FreshInstall();
        var scene = new Scene();
        Host.Run(10f);
        Assert.True(scene.intro.languageSelect.activeSelf);
        Assert.False(scene.intro.tex_Buttons.activeSelf);
        // Index 3 is read back after the restart, which shows that the choice was saved.
        scene.intro.SetInitialLanguage(3);
        Assert.True(scene.intro.tex_Buttons.activeSelf);
        scene.intro.PlayBtn();
        Host.Run(3f);
        Assert.True(scene.fullInside.activeSelf);
        Assert.True(scene.naming.msj_Canvas.activeInHierarchy);
        scene.naming.FirstOk();
        scene.naming.name_Input.GetComponent<InputField>().text = "Ana";
        scene.naming.SetName();

        // Second start on the same save: the language screen is skipped, and the stored name
        // reaches the GUI label without the naming panel opening.
        Scene.Restart();
        scene = new Scene();
        Host.Run(10f);
        Assert.False(scene.intro.languageSelect.activeSelf);
        Assert.True(scene.intro.tex_Buttons.activeSelf);
        Assert.Equal(3, GameManager.GetIntValueFromCurrentLanguage());
        scene.intro.PlayBtn();
        Host.Run(3f);
        Assert.False(scene.naming.gameObject.activeSelf);
        Assert.Equal("Ana", scene.gui.nameHolder.GetComponent<Text>().text);
    }

    [Fact]
    public void PlayRespawnsTheSavedBowlEggsAndTellsOfLostCreatures()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        // Egg ids are passed with a leading slash, the same form the bowl list is read back in by
        // SaveAndSettingsTests.
        GameManager.AddEggInBowl("/HM_Egg2");
        GameManager.AddEggInBowl("/HM_Egg4");
        // Leaves a creature marked as in the game, which is what makes the lost-creatures message
        // appear on entry.
        GameManager.AddCreatureInLocalGame();

        var scene = EnterRoom();

        Assert.True(scene.fullInside.activeSelf);
        Assert.False(scene.fullOutside.activeSelf);
        // A 0.05 sphere at the bowl collects the respawned eggs. Colliders without
        // Interactable_Egg are dropped, and the names are sorted so that spawn order does not
        // matter.
        var eggs = Physics.OverlapSphere(scene.bowl.position, 0.05f).Select(c => c.GetComponent<Interactable_Egg>()).Where(e => e != null).ToList();
        Assert.Equal(new[] { "HM_Egg2", "HM_Egg4" }, eggs.Select(e => e.eggClass.ToString()).OrderBy(n => n));
        // Respawned eggs must be non-kinematic so that physics moves them.
        Assert.All(eggs, e => Assert.False(e.GetComponent<Rigidbody>().isKinematic));
        Assert.True(scene.lostCreatures.gameObject.activeSelf);
    }

    [Fact]
    public void ExitAsksTheHostToQuit()
    {
        Scene.FreshInstall();
        var scene = new Scene();
        Host.Run(10f);
        scene.intro.ExitBtn();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void NamingStaysOpenForAnEmptyNameAndSavesARealOne()
    {
        Scene.FreshInstall();
        var scene = EnterRoom();
        // Touch stays locked while the naming messages are up.
        Assert.False(Touchable);
        scene.naming.FirstOk();
        var input = scene.naming.name_Input.GetComponent<InputField>();

        // With the field still empty, the naming message stays open and touch stays locked.
        scene.naming.SetName();
        Assert.True(scene.naming.msj_Naming.activeSelf);
        Assert.False(Touchable);

        input.text = "Bo";
        scene.naming.SetName();
        Assert.False(scene.naming.msj_Naming.activeSelf);
        Assert.True(Touchable);
        Assert.Equal("Bo", PlayerPrefs.GetString("currentName"));
    }

    [Fact]
    public void LostCreaturesMessageLocksTouchUntilHidden()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        GameManager.AddCreatureInLocalGame();
        var scene = EnterRoom();
        Assert.False(Touchable);

        scene.lostCreatures.HideBtn();
        // At 0.5 s after HideBtn touch is still locked. By 1.1 s the message is removed and touch
        // is back, so the hide finishes within that window.
        Host.Run(0.5f);
        Assert.False(Touchable);
        Host.Run(0.6f);
        // Unity's == reports a destroyed component as null, which is how its removal is checked
        // here.
        Assert.True(scene.lostCreatures == null);
        Assert.True(Touchable);
        // Hiding the message also clears the saved homunculusInGame flag to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("homunculusInGame"));
    }
}
