/*
 * On enable, blocks object touches and shows the message; HideBtn plays Hide, waits a second,
 * clears the in-game creature flag (which saves), restores touches and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LostCreatures_Manager : MonoBehaviour
{
	public Animator msjAnimator;

	private void OnEnable() {
		GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
		msjAnimator.SetTrigger("Show");
	}

	public void HideBtn() {
		StartCoroutine(HideAndDestroyRutine());
	}

	/// <summary>
	/// Rutina de los efectos de aparicion
	/// </summary>
	/// <returns></returns>
	IEnumerator HideAndDestroyRutine() {
		msjAnimator.SetTrigger("Hide");
		
		yield return new WaitForSeconds(1.0f);
		GameManager.SetHomunculusInGame( false );
		GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
		Destroy(gameObject);

	}
}
