/*
 * Builds the weapon selection panel from the bought and carried weapon lists in
 * Items_ParseUtility. Every enable, and every UpdateCurrentWeaponsInScreen call from a Tool_Item,
 * destroys the cards in both holders and rebuilds them, so the screen follows the saved lists. The
 * allWeaponsHolder grid shows carried weapons first and then the other bought weapons. The
 * personal row shows the carried weapons plus empty slots up to seven.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ToolBox_CanvasManager : MonoBehaviour
{
    [Header("Options")]
    public GameObject allWeaponsHolder;
    public GameObject personalWeaponsHolder;
    public GameObject mainToolBox;

    void OnEnable()
    {
        DeselectAndCleanEverything();
        CreateWeaponList(Items_ParseUtility.GetBuyedItemsByName("Weapon"), Items_ParseUtility.GetPersonalWeapons());
        CreatePersonalList(Items_ParseUtility.GetPersonalWeapons());
        GetComponent<Animator>().SetBool("Show", true);
    }
    public void UpdateCurrentWeaponsInScreen()
    {
        OnEnable();
    }
    
    /// <summary>
    /// Destroy takes effect at the end of the frame, so during a rebuild the old cards are still
    /// present while the new ones are added after them.
    /// </summary>
    void DeselectAndCleanEverything()
    {
        foreach (Transform child in allWeaponsHolder.transform)
        {
            Destroy(child.gameObject);
        }
        foreach (Transform child in personalWeaponsHolder.transform)
        {
            Destroy(child.gameObject);
        }

    }
    public void CreateWeaponList(List<HM_Item> currentWeaponList, List<HM_Item> currentPersonalWeapons)
    {
        // Height counts every card shown, carried and bought alike, at 7 per row.
        float heightHolder = Items_ParseUtility.CalculateContentHeight(currentPersonalWeapons.Count + currentWeaponList.FindAll(w => !currentPersonalWeapons.Contains(w)).Count, 7, 0, 100, 15);
        // Carried weapons appear disabled in the full grid, since they already sit in the personal
        // row.
        for (int i = 0; i < currentPersonalWeapons.Count; i++)
        {
            GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Weapon_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, allWeaponsHolder.transform) as GameObject;
            int amount = Items_ParseUtility.GetAmountOfItem(currentPersonalWeapons[i].nameId);
            item.GetComponent<Tool_Item>().SetItemValues(currentPersonalWeapons[i].nameId, amount, currentPersonalWeapons[i].sprIcon, this.gameObject, false, false,false);
            item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
        }

        // Bought weapons that are not carried can be picked only while fewer than 7 are carried;
        // with 7 carried they all show greyed out.
        bool enabled = currentPersonalWeapons.Count < 7;
        for (int i = 0; i < currentWeaponList.Count; i++)
        {
            if (currentPersonalWeapons.Contains(currentWeaponList[i]) == false)
            {
                GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Weapon_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, allWeaponsHolder.transform) as GameObject;
                int amount = Items_ParseUtility.GetAmountOfItem(currentWeaponList[i].nameId);
                item.GetComponent<Tool_Item>().SetItemValues(currentWeaponList[i].nameId, amount, currentWeaponList[i].sprIcon, this.gameObject, enabled, false,false);
                item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            }
        }
        allWeaponsHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(0, heightHolder);
    }
    /// <summary>
    /// Fills seven slots. For example, 4 carried weapons give 4 cards with a deselect button and 3
    /// empty cards made with a null id; with 7 or more carried, no empty slot is added.
    /// </summary>
    public void CreatePersonalList(List<HM_Item> currentWeaponList)
    {
        int desiredNumber = 7;
        int seed = 0;
        for (int i = 0; i < currentWeaponList.Count; i++)
        {
            GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Weapon_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, personalWeaponsHolder.transform) as GameObject;
            int amount = Items_ParseUtility.GetAmountOfItem(currentWeaponList[i].nameId);
            item.GetComponent<Tool_Item>().SetItemValues(currentWeaponList[i].nameId, amount, currentWeaponList[i].sprIcon, this.gameObject, false,true,false);
            item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            seed += 1;
        }
        for (int i = seed; i < desiredNumber; i++)
        {
            GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Weapon_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, personalWeaponsHolder.transform) as GameObject;
            item.GetComponent<Tool_Item>().SetItemValues(null, 0, null, this.gameObject, false, true,false);
            item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
        }
    }
   
    /// <summary>
    /// Closes the panel and tells ToolBox_Main to hide its personal canvas, then destroys the cards
    /// and deactivates the object so the next enable rebuilds them.
    /// </summary>
    public void CloseBtn()
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.CloseSound);
        GetComponent<Animator>().SetBool("Show", false);
        mainToolBox.GetComponent<ToolBox_Main>().ShowPersonalCanvasSystem(false,false);
        DeselectAndCleanEverything();
        this.gameObject.SetActive(false);
        
    }
}
