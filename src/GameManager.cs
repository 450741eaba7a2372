using UnityEngine;

/// <summary>
/// Clase que maneja todos los datos del juego para que funcionen como un gestor
/// </summary>
public class GameManager
{
	//-----------------------------------Variables-----------------------------------//
	
	//Variables auxiliares y constantes
	private static bool canUseWeaponAbility = false;		//bool para saber si puede usar la habilidad de ataque
	/// <summary>
	/// Read when a session starts, so it must survive saves; cleared only when the local creature
	/// count reaches zero or the lost-creatures screen closes.
	/// </summary>
	private static bool haveHomunculusInGame = false;		//bool para saber si hay homunculus en el juego
	private static bool haveMisionNotification = false;
	private static bool haveNewWeaponNotification = false;

	private static bool fxSound = true;						//bool para haber los sonidos fx
	private static bool musicSound = true;
	private static int creaturesCount = 0;					//número de criaturas en el nivel actual
	private static int totalEarnedCoins = 0;				//numero total de monedas ganadas
	private static int totalUsedCoins = 0;					//numero total de monedas usadas
	private static int deadCreaturesCount = 0;				//numero total de criaturas muertas
	private static int addFreeValue = -1;					//valor random para decidir la peli de intermedio

	//Variables para almacenar los datos del guardado
	public static Items_Manager items = new Items_Manager();	//Referencia de los items en el juego
	public static ProgressCheckUtility progressUtility = new ProgressCheckUtility();	//Referencia al notificador de progreso
	public static SaveManager savePrefabsUtility = new SaveManager();	//Referencia al manejador de guardados de prefabs
	public static TimeControl timeUtility = new TimeControl();		//Referencia al control del tiempo

	/// <summary>
	/// Item lists are slash-separated ids such as "/HM_Egg2/HM_Egg2"; lookups use substring
	/// Contains, so one id that is a prefix of another also matches it.
	/// </summary>
	private static string currentItemsInUse = string.Empty;	//items que estan siendo usados, suelo, hoja, roca, invernadero
	private static string currentEggsInBowl = string.Empty;
	private static string currentName = string.Empty;		//nombre introducido por el jugador
	/// <summary>
	/// Default for a new player; HM_Liquid, HM_Egg1 and HM_Weapon1 count as owned before any
	/// purchase.
	/// </summary>
	private static string currentBuyItems = "HM_Liquid/HM_Egg1/HM_Weapon1";	//items comprados  con dinero del juego (no premium ni liquidos)
	/// <summary>
	/// Starts with HM_Weapon1 and no leading slash; each added entry gets its own slash, giving
	/// "HM_Weapon1/HM_Weapon2".
	/// </summary>
	private static string personalWeapons = "HM_Weapon1";	//la lista de tus armas sin tomar en cuenta los accumulated
	private static string accumulatedItems = string.Empty;	//items aguantidos, premios, huevos empezando huevo2, liquidos
	/// <summary>
	/// English until a saved or chosen language replaces it.
	/// </summary>
	private static LAN_Base currentLanguage = new LAN_English();//lenguaje actual, se asigna desde el lag dependiendo de hardware

	private static int currentLevel = 0;					//nivel actual del player al comenzar a jugar
	private static int currentCoins = 0;					//monedas actuales del player
	/// <summary>
	/// Live creatures in the local game, unlike creaturesCount, which only ever grows.
	/// </summary>
	private static int currentCreaturesInGame = 0;

	//-----------------------------------Funciones-----------------------------------//
	
	/// <summary>
	/// Modifica el estado de la variable que controla si el player puede usar la habilidad de ataque
	/// </summary>
	/// <param name="value"> Nuevo valor de la variable</param>
	public static void SetUseWeaponAbility(bool value) {
		canUseWeaponAbility = value;
		// Every setter saves the whole state at once; the string only labels the caller.
		savePrefabsUtility.SaveAll("SetUseWeaponAbility");
	}

	/// <summary>
	/// Devuelve el estado de la variable que controla si el player puede usar la habilidad de ataque
	/// </summary>
	/// <returns>Valor de la variable</returns>
	public static bool GetUseWeaponAbility() {
		return canUseWeaponAbility;
	}

	/// <summary>
	/// Modifica el estado de la variable que controla si hay homunculus en el juego o no
	/// </summary>
	/// <param name="value"> Nuevo valor de la variable</param>
	public static void SetHomunculusInGame(bool value) {
		haveHomunculusInGame = value;
		savePrefabsUtility.SaveAll("SetHomunculusInGame");
	}

	/// <summary>
	/// Devuelve el estado de la variable que controla si si hay homunculus en el juego o no
	/// </summary>
	/// <returns>Valor de la variable</returns>
	public static bool GetHomunculusInGame() {
		return haveHomunculusInGame;
	}
	
	public static void SetMisionNotification(bool value) {
		haveMisionNotification = value;
		savePrefabsUtility.SaveAll("SetMisionNotification");
	}

	public static bool GetMisionNotification() {
		return haveMisionNotification;
	}

	public static void SetNewWeaponNotification(bool value) {
		haveNewWeaponNotification = value;
		savePrefabsUtility.SaveAll("SetNewWeaponNotification");
	}

	public static bool GetNewWeaponNotification() {
		return haveNewWeaponNotification;
	}

	/// <summary>
	/// Devuelve el número de criaturas registradas en el juego local (persistente)
	/// </summary>
	/// <returns>Valor entero de las mismas</returns>
	public static int GetCreaturesInLocalGame() {
		return currentCreaturesInGame;
	}

	/// <summary>
	/// Aumenta en uno el número de criaturas registradas en el juego local
	/// </summary>
	public static void AddCreatureInLocalGame() {
		currentCreaturesInGame++;
		// Any creature added means there is a homunculus in game, so the flag is set without a
		// separate call.
		haveHomunculusInGame = true;
		savePrefabsUtility.SaveAll("AddCreatureInLocalGame");
	}

	/// <summary>
	/// valor guardado en prefs para mostrar o no la pelicula de intermedio
	/// </summary>
	public static int AddFreeValue {
		get { return addFreeValue; }
		set { addFreeValue = value; }
	}

	/// <summary>
	/// Se carga todo el guardado
	/// </summary>
	public static void LoadAllInGameManager() {
		// Restores saved values, which are expected to come in through the InitialSet_ methods
		// below since those do not save again.
		savePrefabsUtility.LoadAll();
		Debug.Log("carga todo");
	}

	/// <summary>
	/// Obtiene el valor del texto dependiendo del lang asignado
	/// </summary>
	/// <param name="value">value</param>
	/// <returns>text</returns>
	public static string GetStringFromLanguage(string value) {
		return currentLanguage.GetString(value);
	}

	/// <summary>
	/// devuelve el número entero del lenguaje seleccionado de los dropdowns
	/// </summary>
	/// <returns></returns>
	public static int GetIntValueFromCurrentLanguage() {
		// 0 means unknown; the Settings dropdown subtracts one, so 0 would give index -1.
		int value = 0;
		// Compares against the type name, so renaming a LAN_ class silently breaks this mapping.
		if (currentLanguage.ToString() == "LAN_English") {
			value = 1;
		} else if (currentLanguage.ToString() == "LAN_Spanish") {
			value = 2;
		} else if (currentLanguage.ToString() == "LAN_Russian") {
			value = 3;
		}
		return value;
	}

	/// <summary>
	/// setea erl lenguaje dependiendo del valor que se reciba
	/// </summary>
	/// <param name="newValue">1 = Ingles, 2 = Spanish, 3 = Russian</param>
	/// <param name="canSave">if true saves when changes the lenguaje</param>
	public static void ChangeCurrentLanguage(int newValue, bool canSave) {
		// Values outside 1 to 3 keep the current language but still save when canSave is true.
		if (newValue == 1) {
			currentLanguage = new LAN_English();
		} else if (newValue == 2) {
			currentLanguage = new LAN_Spanish();
		} else if (newValue == 3) {
			currentLanguage = new LAN_Russian();
		}
		if (canSave) {
			savePrefabsUtility.SaveAll("ChangeCurrentLanguage");
		}
	}

	/// <summary>
	/// Cantidad de criaturas en el juego hasta el momento
	/// </summary>
	/// <returns>valor de la criaturas</returns>
	public static int GetCreaturesCount() {
		return creaturesCount;
	}

	/// <summary>
	/// Trae todos los coins ganados hasta la fecha
	/// </summary>
	/// <returns></returns>
	public static int GetTotalEarnedCoins() {
		return totalEarnedCoins;
	}

	/// <summary>
	/// Trae la suma de todas las monedas gastadas en el juego hasta la fecha
	/// </summary>
	/// <returns>valor de las monedas</returns>
	public static int GetTotalUsedCoins() {
		return totalUsedCoins;
	}

	/// <summary>
	/// trae la suma de criaturas muertas en el juego hasta la fecha
	/// </summary>
	/// <returns></returns>
	public static int GetDeadCreaturesCount() {
		return deadCreaturesCount;
	}

	/// <summary>
	/// Se añade una criatura a la lista(suma de cuantas creato el player)
	/// </summary>
	public static void AddNewCreatureToList() {
		creaturesCount++;
		savePrefabsUtility.SaveAll("AddNewCreatureToList");
	}

	/// <summary>
	/// Se añade una criatura a la lista que ha muerto
	/// </summary>
	public static void AddDeadCreatureToList() {
		// Guarded so the live count never drops below zero; the dead total still grows.
		if (currentCreaturesInGame > 0) {
			currentCreaturesInGame--;
			if (currentCreaturesInGame == 0) {
				haveHomunculusInGame = false;
				Debug.Log("No hay criaturas en el juego, no habra msj la proxima partida");
			}
		}
		deadCreaturesCount++;
		savePrefabsUtility.SaveAll("AddDeadCreatureToList");
	}

	/// <summary>
	/// Cambia el valor del sonido de musica
	/// </summary>
	/// <param name="n_bool"></param>
	public static void SetMusicSound(bool n_bool) {
		// Sound settings are not saved here, unlike the other setters.
		musicSound = n_bool;
	}

	/// <summary>
	/// TRae el valor de la musica
	/// </summary>
	/// <returns></returns>
	public static bool GetMusicSound() {
		return musicSound;
	}

	/// <summary>
	/// Cambia el valor de los fx de sonido
	/// </summary>
	/// <param name="n_bool"></param>
	public static void SetFxSound(bool n_bool) {
		fxSound = n_bool;
	}

	/// <summary>
	/// Trae el valor de los sonidos fx
	/// </summary>
	/// <returns></returns>
	public static bool GetFxSound() {
		return fxSound;
	}

	/// <summary>
	/// Devuelve el nombre asignado por el player
	/// </summary>
	/// <returns>el string del nombre</returns>
	public static string GetCurrentName() {
		return currentName;
	}

	/// <summary>
	/// Cambia el nombre asignado por el player
	/// </summary>
	/// <param name="n_name">valor del nuevo nombre</param>
	public static void SetCurrentName(string n_name) {
		currentName = n_name;
		savePrefabsUtility.SaveAll("SetCurrentName");
	}

	/// <summary>
	/// Cambia el valor actual del nivel a jugar
	/// </summary>
	/// <param name="n_lvl">nuevo valor</param>
	public static void SetCurrentLevel(int n_lvl) {
		currentLevel = n_lvl;
		savePrefabsUtility.SaveAll("SetCurrentLevel");
	}

	/// <summary>
	/// Trae el valor actual del leve a jugar
	/// </summary>
	/// <returns>valor del nivel</returns>
	public static int GetCurrentLevel() {
		return currentLevel;
	}

	/// <summary>
	/// Trae el valor de las monedas disponibles
	/// </summary>
	/// <returns>cantidad de monedas</returns>
	public static int GetCurrentCoins() {
		return currentCoins;
	}

	/// <summary>
	/// Añade coins al player
	/// </summary>
	/// <param name="n_coins">Numero de coins a sumar</param>
	public static void AddCoins(int n_coins) {
		// Negative amounts lower both the balance and the lifetime earned total.
		currentCoins += n_coins;
		totalEarnedCoins += n_coins;
		savePrefabsUtility.SaveAll("AddCoins");
	}

	/// <summary>
	/// Quita coins del player
	/// </summary>
	/// <param name="n_coins">Numero de coins a restar</param>
	public static void UseCoins(int n_coins) {
		// No balance check; the balance can go negative if the caller does not check first.
		currentCoins -= n_coins;
		totalUsedCoins += n_coins;
		savePrefabsUtility.SaveAll("UseCoins");
	}

	/// <summary>
	/// Se usa para dar monedas si el i,app esta comprara al reiniciar el juego, no se puede dar coins
	/// mientras el iap este en uso, porque disparariatoles coins 
	/// </summary>
	/// <param name="n_coins">coins de la tienda a dar</param>
	public static void GiveStoreBuyedCoins(int n_coins) {
		// Not added to totalEarnedCoins, so store purchases stay out of the lifetime earned total.
		currentCoins += n_coins;
		savePrefabsUtility.SaveAll("GiveStoreBuyedCoins");
	}

	/// <summary>
	/// Se usa para traer coins anteriores
	/// </summary>
	/// <param name="n_coins">coins del pack</param>
	public static void SetOldGameCoins(int n_coins) {
		// Replaces the balance and leaves the earned and used totals alone.
		currentCoins = n_coins;
		savePrefabsUtility.SaveAll("SetOldGameCoins");
	}

	/// <summary>
	/// Devuelve el string de los items comprados
	/// </summary>
	/// <returns>String largo de items comprados</returns>
	public static string GetCurrentBuyItems() {
		return currentBuyItems;
	}

	/// <summary>
	/// Añade un nuevo item a la lista de items comprados
	/// </summary>
	/// <param name="newItem">Nuevo valor a añadir</param>
	public static void AddBuyedItem(string newItem) {
		// newItem must carry its own leading slash; Items_ParseUtility adds it.
		currentBuyItems += newItem;
		savePrefabsUtility.SaveAll("AddBuyedItem");
	}

	/// <summary>
	/// Devuelve el string de los items comprados para ser acumulados
	/// </summary>
	/// <returns>String largo de items comprados</returns>
	public static string GetCurrentAccumulatedItems() {
		return accumulatedItems;
	}

	/// <summary>
	/// Añade un nuevo item a la lista de items comprados para ser acumulados
	/// </summary>
	/// <param name="newItem">Nuevo valor a añadir</param>
	public static void AddAccumulatedItem(string newItem) {
		accumulatedItems += newItem;
		savePrefabsUtility.SaveAll("AddAccumulatedItem");
	}

	/// <summary>
	/// Remplaza la lista de items comprados para ser acumulados por una nueva
	/// </summary>
	/// <param name="newList">Nueva lista</param>
	public static void SetAccumulatedItem(string newList) {
		accumulatedItems = newList;
		savePrefabsUtility.SaveAll("SetAccumulatedItem");
	}

	/// <summary>
	/// Devuelve el string de los items propios del usuario que sirven para desbloquear otros objetos
	/// </summary>
	/// <returns>String largo de los items</returns>
	public static string GetPersonalWeapons() {
		return personalWeapons;
	}

	/// <summary>
	/// Añade un nuevo item a la lista de armas personales
	/// </summary>
	/// <param name="newItem">Nuevo valor a añadir</param>
	public static void AddPersonalWeapon(string newItem) {
		personalWeapons += newItem;
		savePrefabsUtility.SaveAll("AddPersonalWeapon");
	}

	public static void SetPersonalWeapons(string newList) {
		personalWeapons = newList;
		savePrefabsUtility.SaveAll("SetPersonalWeapons");
	}

	/// <summary>
	/// Devuelve el string de los items que estan siendo utilizados por el player
	/// usado actualmente solo para fomento(medallas) y premios linkados en fomento(para las medallas que requieren hoja y roca)
	/// </summary>
	/// <returns>Largo string de items</returns>
	public static string GetCurrentUsedItems() {
		return currentItemsInUse;
	}

	/// <summary>
	/// Añade un item a la lista de items equipados
	/// </summary>
	/// <param name="newItem">Nuevo item a añadir</param>
	public static void AddUsedItem(string newItem) {
		currentItemsInUse += newItem;
		savePrefabsUtility.SaveAll("AddUsedItem");
	}

	/// <summary>
	/// Remplaza la lista de items por una nueva
	/// </summary>
	/// <param name="newItems">Nueva lista</param>
	public static void SetUsedItems(string newItems) {
		currentItemsInUse = newItems;
		savePrefabsUtility.SaveAll("SetUsedItems");
	}

	public static string GetCurrentEggsInBowl() {
		return currentEggsInBowl;
	}

	public static void AddEggInBowl(string newItem) {
		currentEggsInBowl += newItem;
		savePrefabsUtility.SaveAll("AddEggInBowl");
		Debug.Log("guarda SOLO UNO huevo de scena con valor " + currentEggsInBowl);

	}

	public static void SetCurrentEggsInBowl(string newList) {
		currentEggsInBowl = newList;
		savePrefabsUtility.SaveAll("SetCurrentEggsInBowl");
		Debug.Log("guarda huevos de scena con valor " + currentEggsInBowl);

	}

	/// <summary>
	/// The InitialSet_ methods write without saving, for use while loading so each field does not
	/// cause a full save.
	/// </summary>
	public static void InitialSet_currentName(string newvalue) {
		currentName = newvalue;
	}

	public static void InitialSet_currentBuyItems(string newvalue) {
		currentBuyItems = newvalue;
	}

	public static void InitialSet_personalWeapons(string newvalue) {
		personalWeapons = newvalue;
	}

	public static void InitialSet_accumulatedItems(string newvalue) {
		accumulatedItems = newvalue;
	}

	public static void InitialSet_currentEggsInBowl(string newvalue) {
		currentEggsInBowl = newvalue;
	}

	public static void InitialSet_currentLevel(int newvalue) {
		currentLevel = newvalue;
	}

	public static void InitialSet_currentCoins(int newvalue) {
		currentCoins = newvalue;
	}

	public static void InitialSet_creaturesCount(int newvalue) {
		creaturesCount = newvalue;
	}

	public static void InitialSet_totalEarnedCoins(int newvalue) {
		totalEarnedCoins = newvalue;
	}

	public static void InitialSet_totalUsedCoins(int newvalue) {
		totalUsedCoins = newvalue;
	}

	public static void InitialSet_deadCreaturesCount(int newvalue) {
		deadCreaturesCount = newvalue;
	}
}
