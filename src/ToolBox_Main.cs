/*
 * Manages the toolbox's personal weapon list, its edit view and weapon spawning through Animator
 * triggers, timed coroutines and camera views. ShowPersonalCanvasSystem(true) rebuilds the list
 * from Items_ParseUtility and opens it; passing false closes it, and CreateWeaponFromToolBox
 * closes it that way as a purchase before launching a weapon prefab. toolBox_Anim is assigned in
 * Start, so the animated methods depend on Start having run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ToolBox_Main : MonoBehaviour 
{
    [Header ("GameObjects")]
    public GameObject personalWeaponsContainer;
	/// <summary>
	/// Must carry an Interactable_Toolbox, whose sounds accompany the extract and edit-view
	/// animations.
	/// </summary>
	public GameObject DownDoor;
	public Transform weaponStartPos;
	public GameObject notificationHolder;

	[Header ("Canvas")]
	public GameObject toolBoxCanvas;
	public GameObject personalToolboxCanvas;

	//Animators
	Animator toolBox_Anim;

	/// <summary>
	/// Toggles only the badge object; the stored flag in GameManager is cleared separately by
	/// EditAllWeaponsBtn.
	/// </summary>
	public void SetNotificationVisibleStatus(bool enabled)
	{
		notificationHolder.SetActive (enabled);
	}

	/// <summary>
	/// Runs on every enable, so the badge returns while the stored flag stays set; nothing here
	/// hides it.
	/// </summary>
	void OnEnable()
	{

		//Notificacion de arma nueva
		if (GameManager.GetNewWeaponNotification ()) 
		{
			SetNotificationVisibleStatus (true);
		}
	}

	// Use this for initialization
	void Start () 
	{
		toolBox_Anim = GetComponent<Animator> ();
	}

	/// <summary>
	/// With enable, locks object touches and opens a freshly built list; otherwise restores the
	/// torture view and touches, hides the list if shown, and fires Extract when buy is set or
	/// Close when it is not.
	/// </summary>
	public void ShowPersonalCanvasSystem(bool enable, bool buy)
	{
		if (enable) {
			GameObject.FindWithTag ("GameController").GetComponent<TouchInput> ().CanTouchObjects = false;
			// Clears earlier entries so repeated opens do not stack; Destroy takes effect at frame
			// end.
			DeselectAndCleanEverything ();
			//Cargo items del psp
			CreatePersonalList(Items_ParseUtility.GetPersonalWeapons());
			StartCoroutine (PersonalWeaponsCorutine ());
				

		} else {
			Camera.main.GetComponent<MainCamera_Control> ().SetNewView (MainCamera_Control.ViewAngles.Torture);
			GameObject.FindWithTag ("GameController").GetComponent<TouchInput> ().CanTouchObjects = true;
			if(personalToolboxCanvas.activeInHierarchy)
			{
				personalToolboxCanvas.GetComponent<Animator>().SetBool("Show",false);
				personalToolboxCanvas.SetActive (false);
			}

			if (buy) {
				DownDoor.GetComponent<Interactable_Toolbox> ().PlayExtractSound ();
				toolBox_Anim.SetTrigger ("Extract");
			} else {
				toolBox_Anim.SetTrigger ("Close");
			}
		}
	}

	IEnumerator PersonalWeaponsCorutine()
	{

		toolBox_Anim.SetTrigger ("Open");
		// Shows the canvas 0.25 s after the Open trigger so the animation leads.
		yield return new WaitForSeconds (0.25f);
		personalToolboxCanvas.SetActive (true);
		personalToolboxCanvas.GetComponent<Animator>().SetBool("Show",true);
	}

	void DeselectAndCleanEverything()
	{
		foreach (Transform child in personalWeaponsContainer.transform)
		{
			Destroy(child.gameObject); //destruyo objetos fisicos
		}
	}

	/// <summary>
	/// Shows each listed weapon, then pads with empty placeholders up to seven slots. An
	/// accumulated weapon with amount 0 is removed from the stored personal list instead;
	/// non-accumulated weapons show even at amount 0. Example: four weapons, one accumulated with
	/// amount 0, give three entries plus four placeholders; with more than seven entries all are
	/// shown and no placeholder is added.
	/// </summary>
	public void CreatePersonalList(List<HM_Item> currentWeaponList)
	{

		int weaponLimit = 7;
		int wasPlaced = 0;

		for (int i = 0; i < currentWeaponList.Count; i++) 
		{
			int amount = Items_ParseUtility.GetAmountOfItem (currentWeaponList [i].nameId);

			Debug.Log ("Intenta colocar  weapon "+ currentWeaponList [i].nameId + " con cantidad: "+ amount+" | accumulated: "+currentWeaponList[i].accumulated);

			if (!currentWeaponList [i].accumulated || amount != 0) 
			{
				
				GameObject weaponItem = (GameObject)Instantiate(Resources.Load("Prefabs/Shop/Weapon_Item"),Vector3.zero, Quaternion.identity,personalWeaponsContainer.transform);
				bool isBeingUsed = Items_ParseUtility.CheckIfObjectIsBeingUsed(currentWeaponList [i].nameId);
				weaponItem.GetComponent<Tool_Item> ().SetItemValues (currentWeaponList[i].nameId, amount, currentWeaponList[i].sprIcon, this.gameObject, !isBeingUsed, false,true); 
				
				weaponItem.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
				weaponItem.transform.GetComponent<RectTransform>().localRotation = Quaternion.identity;
				wasPlaced++;

			} else {
				Debug.Log ("arma acomulada sin items, no puede aparecer aca");
				//Si el arma es acomulada y no tiene ítems no existe aquí nunca.
				Items_ParseUtility.DeleteWeaponFromPersonalList (currentWeaponList [i].nameId);

			}
		
		}

		//Instancio el faltante de placeholders
		for(int i = wasPlaced; i < weaponLimit ; i++)
		{
			GameObject weaponItem = (GameObject)Instantiate (Resources.Load("Prefabs/Shop/Weapon_Item"),Vector3.zero, Quaternion.identity,personalWeaponsContainer.transform);
			weaponItem.GetComponent<Tool_Item> ().SetItemValues (null, 0, null, this.gameObject, false,false,false); 
			weaponItem.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
			weaponItem.transform.GetComponent<RectTransform>().localRotation = Quaternion.identity;
		
		}

	}

	/// <summary>
	/// Clears the stored flag and the badge, hides the list, then runs the edit sequence.
	/// </summary>
	public void EditAllWeaponsBtn()
	{
		GameManager.SetNewWeaponNotification (false);
		SetNotificationVisibleStatus (false);

		toolBox_Anim.SetTrigger ("Close");
		personalToolboxCanvas.GetComponent<Animator>().SetBool("Show",false);
		personalToolboxCanvas.SetActive (false);
		StartCoroutine (WeaponEditCorutine());
	}

	/// <summary>
	/// The toolbox canvas appears 0.25 + 0.3 = 0.55 s after the camera switch.
	/// </summary>
	IEnumerator WeaponEditCorutine()
	{
		GameObject.FindWithTag ("GameController").GetComponent<AudioManager> ().PlayFxSound (AudioManager.FXsoundEffects.ToolBox_Show);

		Camera.main.GetComponent<MainCamera_Control> ().SetNewView (MainCamera_Control.ViewAngles.ToolBox);
		yield return new WaitForSeconds (0.25f);
		DownDoor.GetComponent<Interactable_Toolbox>().PlayOpenUpSound();
		toolBox_Anim.SetTrigger ("Upper");
		yield return new WaitForSeconds (0.3f);
		toolBoxCanvas.SetActive (true);
	}

	public void CreateWeaponFromToolBox(string WeaponId)
	{
		ShowPersonalCanvasSystem (false,true);

		// Mine is the default, so ids outside HM_Weapon1 to HM_Weapon7 spawn a mine.
		GameObject weaponPF= (GameObject)Resources.Load ("Prefabs/Weapons/Mine");

		switch (WeaponId) {
		case "HM_Weapon1":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Knife");
			break;
		case "HM_Weapon2":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Porra");
			break;
		case "HM_Weapon3":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Mine");
			break;
		case "HM_Weapon4":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Trap");
			break;
		case "HM_Weapon5":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Laser");
			break;
		case "HM_Weapon6":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/EggGrenade");
			break;	
		case "HM_Weapon7":
			weaponPF = (GameObject)Resources.Load ("Prefabs/Weapons/Baseball");
			break;		

		}


		GameObject weapon = Instantiate (weaponPF, weaponStartPos.position, weaponStartPos.rotation, weaponStartPos);

		//Fuerzas Random
		float range = 2.0f;
		// Fixed impulse of (1, 2, 0), two up and one right; only the spin varies, each axis
		// between -2 and 2.
		Vector3 forceVector = (Vector3.up * 2f) + (Vector3.right * 1f);
		weapon.GetComponent<Rigidbody>().AddForce(forceVector , ForceMode.Impulse);
		weapon.GetComponent<Rigidbody>().angularVelocity = new Vector3(UnityEngine.Random.Range(-range, range), UnityEngine.Random.Range(-range, range), UnityEngine.Random.Range(-range, range));
	}
}
