/*
 * Fills one checklist row: writes the title and details into their Text components and sets the
 * Toggle to the done state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Checklist_Item : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject titleText;
    public GameObject detailsText;
    public GameObject toggleObj;

    public void SetItemValues(string title, string details, bool isDone) {

        titleText.GetComponent<Text>().text = title;
        detailsText.GetComponent<Text>().text = details;
        toggleObj.GetComponent<Toggle>().isOn = isDone;


    }

}
