/*
 * Drives one weapon card in the toolbox panels. SetItemValues decides how the card looks and what
 * a tap means: an empty slot, a carried weapon with a deselect button, a greyed weapon, or a
 * weapon that can join the personal list. The button handlers then change Items_ParseUtility's
 * lists and ask the manager to rebuild the panel or spawn the weapon.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tool_Item : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject deselectButton;
    public GameObject weaponIcon;
    public GameObject voidIcon;
    public GameObject amountText;
    public GameObject accumulatedBg;
    public GameObject mainBg;
    public Color interactableColor;
    GameObject currentManager;
    private bool isAccumulated;
    private bool isCandidateToBeInPersonal;
    string weaponid = string.Empty;

    public void SetItemValues(string weaponid, int amount, Sprite icon, GameObject currentManager, bool isEnabled, bool isPersonal,bool usable)
    {
        this.currentManager = currentManager;
        if (weaponid == null)
        {
            weaponIcon.SetActive(false);
            voidIcon.SetActive(true);
        }
        else
        {
            this.weaponid = weaponid;
            // A stock of one or more switches the card to the accumulated background and count,
            // and makes a tap spend from that stock.
            if (amount >= 1)
            {
                isAccumulated = true;
                amountText.SetActive(true);
                amountText.GetComponent<Text>().text = amount.ToString();
                mainBg.GetComponent<Image>().sprite = accumulatedBg.GetComponent<Image>().sprite;
            }
            weaponIcon.GetComponent<Image>().sprite = icon;
        }
        // Personal-row cards never take taps on the card itself; filled ones act only through the
        // deselect button.
        if (isPersonal)
        {
            if (weaponid != null)
            {
                GetComponent<Button>().interactable = false;
                deselectButton.SetActive(true);
            }
            else
            {
                GetComponent<Button>().interactable = false;
                mainBg.GetComponent<Image>().color = interactableColor;
                accumulatedBg.GetComponent<Image>().color = interactableColor;
            }
        }
        else
        {
            if (isEnabled == false)
            {
                GetComponent<Button>().interactable = false;
                Color tempColor = new Color(0.4f,0.4f,0.4f);
                accumulatedBg.GetComponent<Image>().color = tempColor;
                mainBg.GetComponent<Image>().color = tempColor;
            }
            else
            {
                // An enabled card with usable false is marked to be added to the personal list
                // when tapped.
                if (!usable)
                {
                    isCandidateToBeInPersonal = true;
                }
                mainBg.GetComponent<Image>().color = interactableColor;
                accumulatedBg.GetComponent<Image>().color = interactableColor;
            }
        }
    }
    public void DeselectButton()
    {
        Items_ParseUtility.DeleteWeaponFromPersonalList(weaponid);
        currentManager.GetComponent<ToolBox_CanvasManager>().UpdateCurrentWeaponsInScreen();
    }
    /// <summary>
    /// A candidate is added to the personal list and the panel rebuilt. Otherwise the weapon is
    /// spent, from the accumulated stock or by recording it as used, and ToolBox_Main on the
    /// manager object creates it.
    /// </summary>
    public void CreateWeaponFromId()
    {
        if (isCandidateToBeInPersonal)
        {
            Items_ParseUtility.AddPersonalWeapon(weaponid);
            currentManager.GetComponent<ToolBox_CanvasManager>().UpdateCurrentWeaponsInScreen();
        }
        else
        {
            if (isAccumulated)
            {
                Items_ParseUtility.DeleteAccumulatedItem(weaponid);
            }
            else
            {
                Items_ParseUtility.AddNewUsedItem(weaponid);
            }
            currentManager.GetComponent<ToolBox_Main>().CreateWeaponFromToolBox(weaponid);
        }
        


    }

}
