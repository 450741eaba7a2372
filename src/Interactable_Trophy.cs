/*
 * Presents a trophy when it is grabbed: it opens the mesh, blocks object touches, moves the camera
 * to camTransform, and after one second shows the canvas with this trophy's class. ExitMethod
 * reverses these steps and returns the camera to the Book view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Interactable_Trophy : Interactable_Object
{
    [Header("Trophy")]
    public EggTrophyClass eggClass;
    public Animator meshAnimator;
    public Transform camTransform;
    public GameObject canvas;

    public enum EggTrophyClass
    {
        Blue, Gold
    }

    public override GameObject SetGrabMode()
    {
        StartCoroutine(ShowRutine());
       // Returns no object, so grabbing only starts the presentation.
       return null;
    }

    public void ExitMethod()
    {
        StartCoroutine(Exit());
    }

    IEnumerator ShowRutine()
    {
        meshAnimator.SetTrigger("Open");
        // Touch input stays off until ExitMethod runs.
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        Camera.main.GetComponent<MainCamera_Control>().SetNewCustomCameraView(camTransform);
        yield return new WaitForSeconds(1f);
        canvas.SetActive(true);
        canvas.GetComponent<FullFree_Canvas>().ShowAndUpdateText(eggClass);       
    }

    IEnumerator Exit()
    {
        meshAnimator.SetTrigger("Exit");
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
        Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Book);
        yield return new WaitForSeconds(1f);
        canvas.SetActive(false);
    }  
}
