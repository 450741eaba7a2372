using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 1: the opening, as the start plays it.</summary>
public class OpeningTests
{
    [Fact]
    public void FirstRunAsksLanguageThenASecondRunShowsTheMenu()
    {
        Scene.FreshInstall();
        var scene = new Scene();
        Host.Run(10f);
        Assert.True(scene.intro.languageSelect.activeSelf);
        Assert.False(scene.intro.tex_Buttons.activeSelf);
        scene.intro.SetInitialLanguage(3);
        Assert.True(scene.intro.tex_Buttons.activeSelf);
        scene.intro.PlayBtn();
        Host.Run(3f);
        Assert.True(scene.fullInside.activeSelf);
        Assert.True(scene.naming.msj_Canvas.activeInHierarchy);
        scene.naming.FirstOk();
        scene.naming.name_Input.GetComponent<InputField>().text = "Ana";
        scene.naming.SetName();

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
}
