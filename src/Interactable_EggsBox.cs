/*
 * An egg box in the scene that opens the egg panel and shows bought eggs as meshes on fixed slots.
 * Grabbing it opens it only from level 1 up and only while the camera is in the book view. Opening
 * plays Open, fills the slots and activates eggsCanvas. Closing clears highlights, plays Close and
 * wipes the slot meshes after 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Interactable_EggsBox : Interactable_Object
{
    [Header("EggsBox")]
    public GameObject eggsCanvas;
    public Transform[] eggsPlaces;

    public void EggBoxOpenSystem(bool open)
    {
        if (open)
        {
            if (Camera.main.GetComponent<MainCamera_Control>().GetCurrentView() == MainCamera_Control.ViewAngles.Book)
            {
                GetComponent<Animator>().SetTrigger("Open");
                UpdateCurrentEggs();
             
                eggsCanvas.SetActive(true);  
            }
        }
        else { StartCoroutine(WaitAndhideEggs()); }
    }
    private IEnumerator WaitAndhideEggs()
    {
        DeselectAllEggs();
        GetComponent<Animator>().SetTrigger("Close");
        // The delay lets the Close animation start before the meshes vanish.
        yield return new WaitForSeconds(0.2f);
        DeleteAllMeshes();
    }
    public override GameObject SetGrabMode()
    {
        if (GameManager.GetCurrentLevel() >= 1) {  
            EggBoxOpenSystem(true);
        }
        return null;
    }

    public void UpdateCurrentEggs()
    {
        // Every slot is cleared first, so eggs no longer owned don't keep a mesh. Each bought egg
        // then fills the next slot in order, so two eggs use slots 0 and 1.
        DeselectAllEggs();
        DeleteAllMeshes();
        List<HM_Item> currentItems = Items_ParseUtility.GetBuyedItemsByName("Egg");
        int countItems = 0;
        for (int i = 0; i < currentItems.Count; i++)
        {
            GameObject dataInfo = (GameObject)Resources.Load("Prefabs/Eggs/Visual/" + currentItems[i].nameId);
            eggsPlaces[countItems].GetChild(0).GetComponent<MeshFilter>().sharedMesh = dataInfo.GetComponent<MeshFilter>().sharedMesh;
            eggsPlaces[countItems].GetChild(0).GetComponent<MeshRenderer>().sharedMaterial = dataInfo.GetComponent<MeshRenderer>().sharedMaterial;
            countItems++;
        }
    }
    private void DeleteAllMeshes()
    {
        foreach (Transform positions in eggsPlaces)
        {
            positions.GetChild(0).GetComponent<MeshFilter>().sharedMesh = null;
            positions.GetChild(0).GetComponent<MeshRenderer>().sharedMaterial = null;
        }
    }
    private void DeselectAllEggs()
    {
        foreach (Transform positions in eggsPlaces)
        {
            positions.GetComponent<Animator>().SetBool("Highlight", false);
        }
    }
    /// <summary>
    /// Only one slot is highlighted at a time because all highlights are cleared first. n_id
    /// indexes eggsPlaces.
    /// </summary>
    public void AnimateEggByID(int n_id)
    {
        DeselectAllEggs();
        eggsPlaces[n_id].GetComponent<Animator>().SetBool("Highlight", true);
    }
}
