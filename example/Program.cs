// The start: plays the engine's part for the opening. It builds the scene in code, runs
// frames of game time through the stand-in's Host and taps what a player would tap at each prompt.
// Usage: dotnet run --project example [name]
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        string playerName = args.Length > 0 ? args[0] : "Player";
        Host.PrefsFile = System.IO.Path.Combine(Environment.CurrentDirectory, "game.prefs");
        var scene = new Scene();

        Host.Run(10f);
        if (scene.intro.languageSelect.activeSelf)
        {
            Console.WriteLine("> The language is asked: English");
            scene.intro.SetInitialLanguage(1);
        }
        Console.WriteLine("> Play");
        scene.intro.PlayBtn();
        Host.Run(3f);
        bool guidedEgg = Physics.OverlapSphere(scene.creator.tutorialEggPosition.position, 0.05f).Length > 0;
        Console.WriteLine("> The room opens" + (guidedEgg ? "; the guided egg appears" : ""));
        if (scene.naming.msj_Canvas.activeInHierarchy)
        {
            Console.WriteLine("> Welcome: OK; name: " + playerName);
            scene.naming.FirstOk();
            scene.naming.name_Input.GetComponent<InputField>().text = playerName;
            scene.naming.SetName();
        }
        Host.Run(1f);

        Console.WriteLine("Name: " + scene.gui.nameHolder.GetComponent<Text>().text);
        Console.WriteLine("Coins: " + scene.gui.coinsText.GetComponent<Text>().text);
        Console.WriteLine("Level: " + scene.gui.levelHolder.GetComponent<Text>().text);
        return 0;
    }
}
