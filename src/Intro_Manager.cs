using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Intro_Manager : MonoBehaviour
{
	[Header("Canvas")]
	public GameObject msj_Canvas;
	public GameObject msj_Naming;

	[Header("Inputs")]
	public GameObject name_Input;

	/// <summary>
	/// Bloquea los toques en objetos y muestra la ventana inicial
	/// </summary>
	void Start()
	{
		// Touches stay blocked until a non-empty name is set in SetName.
		GameObject.FindWithTag( "GameController" ).GetComponent<TouchInput>().CanTouchObjects = false;
		msj_Canvas.SetActive( true );
	}

	/// <summary>
	/// Se oculta la ventana
	/// </summary>
	public void FirstOk() {
		msj_Canvas.SetActive( false );
		msj_Naming.SetActive( true );
	}

	/// <summary>
	/// Obtiene el nombre escrito para asignarlo al game system como nombre principal
	/// </summary>
	public void SetName() {

			// An empty name keeps the naming window open and touches blocked.
			if ( name_Input.GetComponent<InputField>().text.Length > 0 ) {
				GameManager.SetCurrentName( name_Input.GetComponent<InputField>().text );
				msj_Naming.SetActive( false );
				GameObject.FindWithTag( "GameController" ).GetComponent<TouchInput>().CanTouchObjects = true;
			}
				
	}
}
