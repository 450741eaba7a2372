/*
 * Grabbing this object only activates the shop canvas and returns null.
 */
using UnityEngine;

public class Interactable_Tubes_Shop : Interactable_Object
{
    [Header("TubesShop")]
    public GameObject shopCanvas;
    public override GameObject SetGrabMode()
    {
        shopCanvas.SetActive(true);
        return null;
    }
}
