using UnityEngine;
using UnityEngine.UI;

public class Checklist_Item : MonoBehaviour
{
    [Header("GameObjects")]
    public GameObject titleText;
    public GameObject detailsText;
    public GameObject toogleObj;

    /// <summary>
    /// Fills one checklist row; isDone sets the row's toggle.
    /// </summary>
    public void SetItemValues(string title, string details, bool isDone) {

        titleText.GetComponent<Text>().text = title;
        detailsText.GetComponent<Text>().text = details;
        toogleObj.GetComponent<Toggle>().isOn = isDone;


    }

}
