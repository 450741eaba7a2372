/*
 * Runs the farm-item panel for one Interactable_Farm_Position. SetNewPlaceToViewer shows the
 * panel, moves the camera to that spot's view, blocks world touches and lists every bought item as
 * a Farm_Item row tied to the spot. The place button starts disabled and is re-enabled by the spot
 * once a previewed item loads. Pressing it runs a short coroutine that places the item and then
 * closes. CloseBtn hides the panel, restores touches and the farm view, and either keeps or clears
 * the spot depending on haveSelectSomeMesh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Farm_CanvasManager : MonoBehaviour
{
    [Header("Options")]
    public GameObject objectsContainer;
    public GameObject placeBtn;
    GameObject currentPlace;
    /// <summary>
    /// True while closing or during the placement delay. It blocks repeated CloseBtn and
    /// PlaceItemButton calls.
    /// </summary>
    bool inExitRutine= false;
    /// <summary>
    /// Chooses the close outcome: true keeps the placed object through PlaceAndVerifyObjectId, and
    /// false clears the spot and shows its highlight.
    /// </summary>
    public bool haveSelectSomeMesh = false;

    public void SetNewPlaceToViewer(GameObject currentPlaceInViewer,Transform objectCamera,bool haveMesh)
    {
        // Reset here because a previous close leaves it true.
        inExitRutine = false;
        haveSelectSomeMesh = haveMesh;
        if (haveMesh)
        {
            currentPlaceInViewer.GetComponent<Interactable_Farm_Position>().AnimateAndShowCurrentMesh();
        }
        GetComponent<Animator>().SetBool("Show",true);
        DisableBtnSystem(false);
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        Camera.main.GetComponent<MainCamera_Control>().SetNewCustomCameraView(objectCamera);
        currentPlace = currentPlaceInViewer;
        DeselectAndCleanEverything();
        CreateObjectList(Items_ParseUtility.GetBuyedItemsByName("Item"));
    }

    private void DeselectAndCleanEverything()
    {
        foreach (Transform child in objectsContainer.transform)
        {
            Destroy(child.gameObject);
        }
    }
    public void CreateObjectList(List<HM_Item> currentList)
    {
        // There is a single column, so rows equals the item count. For example, 3 items give 3
        // rows and a height of 3*100 + 2*15 = 330.
        int rows = Mathf.CeilToInt(currentList.Count / 1f);
        float gridHeight = (100 * rows) + (15 * Mathf.Max(rows - 1, 0));

        for (int i = 0; i < currentList.Count; i++)
        {
            GameObject Item = Instantiate((GameObject)Resources.Load("Prefabs/Shop/Farm_Item"), Vector3.zero, Quaternion.identity, objectsContainer.transform);
            bool enabled = true;
            Item.GetComponent<Farm_Item>().SetItemValues(currentList[i].nameId, GameManager.GetStringFromLanguage(currentList[i].nameId), GameManager.GetStringFromLanguage(currentList[i].nameId+"d"), currentList[i].sprIcon,currentPlace,enabled);
            Item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            Item.GetComponent<RectTransform>().localRotation = Quaternion.identity;

        }
        objectsContainer.GetComponent<RectTransform>().sizeDelta = new Vector2(0, gridHeight);

    }

    public void CloseBtn()
    {
        if (!inExitRutine)
        {
            inExitRutine = true;
           
            GetComponent<Animator>().SetBool("Show", false);
            GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound( AudioManager.FXsoundEffects.CloseSound);
            DeselectAndCleanEverything();
            GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
            Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Farm);
            if (haveSelectSomeMesh)
            {
                currentPlace.GetComponent<Interactable_Farm_Position>().PlaceAndVerifyObjectId();
            }
            else {
                currentPlace.GetComponent<Interactable_Farm_Position>().CleanHolder(true);
            }
            this.gameObject.SetActive(false);
        }    
    }
    IEnumerator PlaceAndExitCorutine()
    {
        haveSelectSomeMesh = true;
        DisableBtnSystem(false);
        inExitRutine = true;
        currentPlace.GetComponent<Interactable_Farm_Position>().PlaceInPosition();
        // The half-second pause lets the spot's Place animation run before the panel closes.
        yield return new WaitForSeconds(0.5f);

        // Cleared just before CloseBtn, because CloseBtn would otherwise skip its body.
        inExitRutine = false;
        CloseBtn();
    }
    public void PlaceItemButton()
    {
        if (!inExitRutine)
        {
            StartCoroutine(PlaceAndExitCorutine());
        }
    }
    public void DisableBtnSystem(bool enabled)
    {
        placeBtn.GetComponent<UnityEngine.UI.Button>().interactable = enabled;
    }
}
