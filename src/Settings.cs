using UnityEngine;
using UnityEngine.UI; //para poder usar los componentes de UI
using UnityEngine.SceneManagement; //para poder usar el SM y cambiar de escena

public class Settings : MonoBehaviour {

	public GameObject languageDropdown;             //referencia al dropdown para los lenguajes
	private void OnEnable() {
		// Dropdown indices start at 0 and language values at 1, hence the minus one.
		languageDropdown.GetComponent<Dropdown>().value = GameManager.GetIntValueFromCurrentLanguage() -1;
	}

	/// <summary>
	/// función para cambiar el lenguaje del juego lenguaje desde el botón
	/// </summary>
	public void LanguageChange() {
		// Plus one maps the dropdown index back to the language value and saves the choice.
		GameManager.ChangeCurrentLanguage( ( languageDropdown.GetComponent<Dropdown>().value + 1 ), true);
	}

	/// <summary>
	/// Función para cerrar la ventana de cofiguraciones
	/// </summary>
	public void CloseCanvas() {
		gameObject.SetActive( false );
		GameObject.FindWithTag( "GameController" ).GetComponent<TouchInput>().CanTouchObjects = true;
	}
}
