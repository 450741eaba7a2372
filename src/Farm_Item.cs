/*
 * A single row in the farm-item list. SetItemValues fills the icon and texts and stores the item
 * id and the farm spot the row belongs to. Pressing the row asks that spot to preview the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class Farm_Item : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject weaponIcon;
    public GameObject titleText;
    public GameObject infoText;
    GameObject currentItemHolder;
    string farmObjectId = string.Empty;
    public void SetItemValues(string farmObjectId, string title, string info, Sprite icon, GameObject farmPosition, bool isEnabled)
    {
        this.farmObjectId = farmObjectId;
        currentItemHolder = farmPosition;
        weaponIcon.GetComponent<Image>().sprite = icon;
        titleText.GetComponent<Text>().text = title;
        infoText.GetComponent<Text>().text = info;
        // Only disables the button; nothing here turns it back on.
        if (!isEnabled) { GetComponent<Button>().interactable = false; }
    }
    public void ChangeCurrentObjectInFarm()
    {
        currentItemHolder.GetComponent<Interactable_Farm_Position>().VisualizeItemById(farmObjectId);
    }
}
