/*
 * Turns the toolbox into an Interactable_Object. A grab calls ShowPersonalCanvasSystem(true,
 * false) on the ToolBox_Main of mainToolBox, plays the hit sound and returns null. CloseDownDoor
 * plays the break sound and calls it with false.
 */
using UnityEngine;

public class Interactable_Toolbox : Interactable_Object
{
    [Header("ToolBox")]
    public GameObject mainToolBox;

    public void CloseDownDoor()
    {
        PlayAudioForAction(AudioManager.SoundTypes.Break, true);
        mainToolBox.GetComponent<ToolBox_Main>().ShowPersonalCanvasSystem(false,false);
    }
    public void PlayExtractSound()
    {
        PlayAudioForAction(AudioManager.SoundTypes.Use, true);
    }
    public void PlayOpenUpSound()
    {
        PlayAudioForAction(AudioManager.SoundTypes.Hit, true);
    }
    
    public override GameObject SetGrabMode()
    {
        mainToolBox.GetComponent<ToolBox_Main>().ShowPersonalCanvasSystem(true,false);
        PlayAudioForAction(AudioManager.SoundTypes.Hit, true);
        return null;
    }
}
