using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainGUI : MonoBehaviour
{
	[Header("Info")]
	public GameObject coinsText;        //referencia al texto para monedas
	public GameObject nameHolder;		//referencia al texto para el nombre
	public GameObject levelHolder;		//referencia al texto para el nivel
	public GameObject ads_Canvas;		//ventana para mostrar los videos de ads para el player

	public GameObject moreCoinsBtn;
	public GameObject settingsCanvas;	//Referencia para la ventana de configuraciones
	public Animator settingsButton;		//referencia al boton para ocultarlo cuando se abran las config
	public GameObject notifMoreCoins;
	public Text texAdsAvailables;
	public GameObject misionBtn;
	//para ver los ads del player
	SaveManager savemanager = new SaveManager();

	/// <summary>
	/// Funcion para actualizar los datos de monedas en el UI
	/// </summary>
	void Update()
	{
		// Rebuilds every UI text each frame, so any change in GameManager appears without events.
		texAdsAvailables.text = string.Empty + savemanager.GetAdsAvailable();

		//Switch para mostrar u ocultar el btn para los videos ads
		switch ( GameManager.timeUtility.CanViewAds() ) {
			case true:
				moreCoinsBtn.SetActive( true );
				break;
			case false:
				moreCoinsBtn.SetActive( false );
				break;
		}

		switch ( GameManager.timeUtility.CanViewNotifiAds() ) {
			case true:
				notifMoreCoins.SetActive( true );
				break;
			case false:
				notifMoreCoins.SetActive( false );
				break;
		}

		

		coinsText.GetComponent<Text>().text = GameManager.GetCurrentCoins().ToString();
		nameHolder.GetComponent<Text>().text = GameManager.GetCurrentName();
		levelHolder.GetComponent<Text>().text = GameManager.GetCurrentLevel().ToString();

		// The mission button shows only below level 12, read from the save manager, not
		// GameManager.
		if ( savemanager.GetCurrentLevel() < 12 ) { misionBtn.SetActive( true); } else { misionBtn.SetActive( false ); }

	}

	/// <summary>
	/// Responde al botón para mostrar u ocultar el panel inferior
	/// </summary>
	/// <param name="enabled">Show/Hide el panel</param>
	public void SetShowStatus(bool enabled)
	{
		GetComponent<Animator>().SetBool("Show", enabled);

		//ocultar el boton de abajo
		settingsButton.SetBool( "Show", enabled );
	}

	public void MoreCoinsBtn()
	{
		ads_Canvas.SetActive( true );
		// Opening the ads window records the time, which CanViewNotifiAds is expected to use to
		// hide the badge.
		GameManager.timeUtility.SetLastTimeNotif();
	}

	/// <summary>
	/// Funcion para abrir la ventana de configuraciones y controlar los toques en objetos
	/// </summary>
	public void ShowConfigCanvas()
	{
		Debug.Log( "Ventana de config" );
		settingsCanvas.SetActive( true );
		// Blocks touches on world objects while settings are open; Settings.CloseCanvas turns them
		// back on.
		GameObject.FindWithTag( "GameController" ).GetComponent<TouchInput>().CanTouchObjects = false;
	}
}
