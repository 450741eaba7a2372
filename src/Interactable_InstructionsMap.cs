/*
 * A tappable map that is never dragged: a tap blocks scene touches, moves the camera to
 * camTransform and shows canvas one second later. ExitMethod restores touches and the main camera
 * view, then hides canvas after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Interactable_InstructionsMap : Interactable_Object {

    [Header("Instructions")]
    public Transform camTransform;
    public GameObject canvas;

    public override GameObject SetGrabMode()
    {
        StartCoroutine(ShowRutine());
        // Returning null tells TouchInput not to start a drag, so the tap only triggers the show
        // routine.
        return null;
    }

    public void ExitMethod()
    {
        StartCoroutine(Exit());
    }

    IEnumerator ShowRutine()
    {
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;

        Camera.main.GetComponent<MainCamera_Control>().SetNewCustomCameraView(camTransform);

        yield return new WaitForSeconds(1);

        canvas.SetActive(true);
    }

    IEnumerator Exit()
    {


        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;

        Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Main);

        yield return new WaitForSeconds(1);

        canvas.SetActive(false);


    }

}
