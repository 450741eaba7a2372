/*
 * Drives the egg-picking panel. When enabled, it clears the list container, switches the camera to
 * the eggs view, blocks world touches and fills the list with one Egg_Item row per bought egg.
 * Each row gets eggBox and this object, so a pick can come back through SetEggId. SendEggToBowl
 * records the egg in the bowl, removes it from the stored items, rebuilds the list, refreshes the
 * egg box and drops a spinning egg prefab at newEggsPosition. CloseBtn closes the box, restores
 * the book view and touch input, then deactivates this object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EggsView_CanvasManager : MonoBehaviour
{
    [Header("Options")]
    public GameObject objectsContainer;
    public GameObject eggBox;
    public GameObject bowlEggsCountText;
    public GameObject extractButton;
    public Transform newEggsPosition;
    /// <summary>
    /// Clearing first stops rows from an earlier opening from stacking up with the rows that
    /// ShowEggsCanvasSystem(true) builds.
    /// </summary>
    void OnEnable()
    {
        DeselectAndCleanEverything();
        ShowEggsCanvasSystem(true);
    }
    void UpdateEggCount()
    {
        // Shows the bowl count against a cap of five, so 3 eggs gives "3/5". SetEggId checks the
        // same limit.
        bowlEggsCountText.GetComponent<Text>().text = Items_ParseUtility.GetAmountOfEggsInBowl() + "/5";
    }
    public void ShowEggsCanvasSystem(bool enable)
    {
        if (enable)
        {
            
            // The extract button stays off until SetEggId picks an egg, so a fresh or rebuilt list
            // starts with nothing to send.
            extractButton.GetComponent<Button>().interactable = false;
            UpdateEggCount();
            Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Eggs);
            CreateObjectList(Items_ParseUtility.GetBuyedItemsByName("Egg"));
            GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        }
        else
        {
            Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Book);
            DeselectAndCleanEverything();
            GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
            // Deactivating is the last step, and the next activation runs OnEnable again.
            this.gameObject.SetActive(false);
        }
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
        float gridHeight = Items_ParseUtility.CalculateContentHeight(currentList.Count,1,0,100,15);

        for (int i = 0; i < currentList.Count; i++)
        {
            GameObject Item = Instantiate((GameObject)Resources.Load("Prefabs/Shop/Egg_Item"), Vector3.zero, Quaternion.identity, objectsContainer.transform);
            int currentCount = Items_ParseUtility.GetAmountOfItem(currentList[i].nameId);
            bool enabled = true;
            // Each row gets its list index, the egg box and this panel so it can report back. The
            // description text is looked up under the id with "d" appended.
            Item.GetComponent<Egg_Item>().SetItemValues(currentList[i].nameId,GameManager.GetStringFromLanguage(currentList[i].nameId),GameManager.GetStringFromLanguage(currentList[i].nameId + "d"), currentCount, currentList[i].sprIcon,enabled,i, eggBox,this.gameObject);
            Item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            Item.GetComponent<RectTransform>().localRotation = Quaternion.identity;

        }
        objectsContainer.GetComponent<RectTransform>().sizeDelta = new Vector2(0, gridHeight);
    }
    string currentEggid = string.Empty;
    public void SetEggId(string currentEggid)
    {
        // The extract button is enabled only while the bowl holds fewer than five eggs, but the id
        // is stored either way.
        if (Items_ParseUtility.GetAmountOfEggsInBowl() < 5)
        {
            extractButton.GetComponent<Button>().interactable = true;
        }
        this.currentEggid = currentEggid;

    }
    public void SendEggToBowl()
    {
        if (currentEggid != null)
        {
            // The bowl is updated before the item is deleted and the list rebuilt, so the rebuilt
            // rows and count text reflect the move.
            Items_ParseUtility.AddNewEggInBowl(currentEggid);
            Items_ParseUtility.DeleteAccumulatedItem(currentEggid);
            DeselectAndCleanEverything();
            ShowEggsCanvasSystem(true);
            eggBox.GetComponent<Interactable_EggsBox>().UpdateCurrentEggs();
            GameObject egg = Instantiate((GameObject)Resources.Load("Prefabs/Eggs/" + currentEggid), newEggsPosition.position, newEggsPosition.rotation);
            float randomVel = 2f;
            egg.GetComponent<Rigidbody>().angularVelocity = new Vector3(Random.Range(-randomVel, randomVel), Random.Range(-randomVel, randomVel), Random.Range(-randomVel, randomVel));
        }
    }
    public void CloseBtn()
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound( AudioManager.FXsoundEffects.CloseSound);
        eggBox.GetComponent<Interactable_EggsBox>().EggBoxOpenSystem(false);
        ShowEggsCanvasSystem(false);
    }
}
