using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Egg_Item : MonoBehaviour {
	[Header("GameObjects")]
	public GameObject eggIcon;
	public GameObject amountText;
	public GameObject titleText;
	public GameObject infoText;
    string eggId;			//el nombre id de este objeto en la lista
    GameObject eggBox;      //referencia al objeto caja de huevos
    GameObject canvasManager;
    int transformId;        //id del transform de snap
    /// <summary>
    /// asignacion de valores al objeto de la vista off
    /// </summary>
    /// <param name="amount"> Cantidad visible en el item</param>
    /// <param name="icon">icono a mostrar en el objeto</param>
    /// <param name="isEnabled">mira si debe de verse</param>
    public void SetItemValues( string eggId, string title, string info, int amount, Sprite icon, bool isEnabled, int transformId, GameObject eggBox, GameObject canvasManager) {
        this.canvasManager = canvasManager;
        this.eggId = eggId;
        this.eggBox = eggBox;
        this.transformId = transformId;
		eggIcon.GetComponent<Image>().sprite = icon;
        amountText.GetComponent<Text>().text = amount.ToString();
		titleText.GetComponent<Text>().text = title;
		infoText.GetComponent<Text>().text = info;

        // Only disables; a reused item is never turned back to interactable here.
        if ( !isEnabled ) { GetComponent<Button>().interactable = false; }
	}


    /// <summary>
    /// funcion para llamar desde el Event onClick
    /// </summary>
    public void ElevateEggById() {
        // The selected id must be stored before the egg animates.
        canvasManager.GetComponent<EggsView_CanvasManager>().SetEggId( eggId );
        eggBox.GetComponent<Interactable_EggsBox>().AnimateEggByID( transformId );
    }
}
