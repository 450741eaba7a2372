/*
 * Holds the English text table as public string fields that GetString, inherited from LAN_Base,
 * finds by exact, case-sensitive name through reflection on the runtime type. The field name is
 * the lookup key, so renaming a field turns every lookup of the old name into the "@ER: " fallback
 * at run time instead of a compile error. Catalogue entries mostly come in pairs: a display name
 * under a key and its description under that key plus a trailing "d". Each field is a string,
 * which GetString's cast relies on; a field of another type would throw on lookup.
 */
using UnityEngine;

/// <summary>
/// Needs no registration of keys: adding a public string field here makes it resolvable by
/// GetString under its own name.
/// </summary>
public class LAN_English : LAN_Base
{
    /// <summary>
    /// Built by concatenation into one string; &lt;b&gt; and &lt;/b&gt; are rich-text bold tags for
    /// the UI text, and each "\n\n" leaves a blank line between paragraphs.
    /// </summary>
    public string INTRO_MSJ = "<b>Welcome to Homunculus Sandbox</b>" +
			"\n\nAlchemy is a great opportunity to create the perfect bioarma. This must be able to coexist with other species, resist weapons attacks, obey orders and other." +
			"\n\nAre you ready?";
			
    public string INTRO_NAMETITLE = "What's your name?";
    public string INTRO_NAMEHOLDER = "Your name";
    public string INTRO_LOSTCREATURES = "In your absence all your homunculus escaped";
	public string SOCIAL_TW = "Follow us on Twitter to know all norrevik and homunculus sandbox news.";    
	public string SOCIAL_FB = "Follow us on Facebook to know all norrevik and homunculus sandbox news.";    
    
    //Publicidad
    public string ADS_TITLE = "Watch Ads Video";
    /// <summary>
    /// The coin count is literal text; nothing in this class ties it to what an ad pays, so it must
    /// be kept in step by hand with HM_ADS and HM_ADSd.
    /// </summary>
    public string ADS_MSJ = "New video available " +"\n\n"+ "If you want to have 10 more coins. <b>Watch the FULL</b> video.";
	public string ADS_WATCHBTN = "Watch";

    //MENU PRINCIPAL
	public string PLAY = "Tap to continue";
	public string EXIT = "Exit";
	public string TO_DO = "Missions";
	public string SETTINGS = "Settings";
	public string RESTORE_IAP = "Restore Purchases";
	/// <summary>
	/// These AMOUNTTITLE_ keys are captions only; the numbers shown beside them are not stored in
	/// this class.
	/// </summary>
	public string AMOUNTTITLE_CREATEDCREATURES = "Created Creatures";
	public string AMOUNTTITLE_DEADCREATURES = "Dead Creatures";
	public string AMOUNTTITLE_UNLOCKEDEGGS = "Unlocked Eggs";
	public string AMOUNTTITLE_BUYEDWEAPONS = "Buyed Weapons";
	public string AMOUNTTITLE_BUYEDITEMS = "Buyed Items";
	public string AMOUNTTITLE_SAVEDCOINS = "Saved Coins";

	//MENU TIENDA
	public string TOOLBOX = "Toolbox";
	public string HOMUN_SHOP = "Homun Shop";
	public string EGG_BOX = "Eggs";
	public string EGG_BOX_TAKE = "Take";

	//Mensajes notificaciones
	public string NO_FUNDS = "You dont have enough money";
	public string BUY_MSJ = "You purchased";
	//Botones
	public string BUY = "Buy";
	/// <summary>
	/// BUY and BUYED are separate keys, so a button switching between the buy and purchased states
	/// looks each one up by its own name.
	/// </summary>
	public string BUYED = "Purchased";
	public string LOCKED = "Blocked";
	public string FREE = "Free";
	public string OKAY = "Ok";
	/// <summary>
	/// TAP_CONTINUE differs from PLAY only by the trailing dots, yet they are separate keys;
	/// editing one does not change the other.
	/// </summary>
	public string TAP_CONTINUE = "Tap to continue...";
	public string TAP_TO_USE = "Tap to use";

	//Tuto letrero
	public string WEP_TUTO = "Use your second tap anywhere to use your weapon";
	/// <summary>
	/// WEP_TUTO and WEP_TUTO_DONE are separate before and after messages; neither contains a
	/// placeholder to fill.
	/// </summary>
	public string WEP_TUTO_DONE = "Good, you got it, now try with different weapons and see what happen";
	public string MOV_TUTO = "Slide your finger to turn around";
	public string WALL_TUTO = "How to create homunculus";

	//LISTA DE ITEMS

	//Level Up 
	public string LEVELUP_TITLE = "Level Up!";
	/// <summary>
	/// The message contains no placeholder, so it does not itself name what was unlocked.
	/// </summary>
	public string LEVELUP_MSJ = "Look what you have unlocked";

//TLO / ITEMS
//==============================

	//Líquidos
	public string HM_Liquid1 = "Human DNA";
	public string HM_Liquid2 = "Fluid Halloween";
	public string HM_Liquid3 = "Blueberry extract";
	public string HM_Liquid4 = "Jellyfish DNA";
	public string HM_Liquid1d = "This DNA was obtained in a simple way, since every time you need it is always available to you.";
	public string HM_Liquid2d = "It's a rare mutation caused by an immense amount of sweets, boiled in water and making a syrup.";
	public string HM_Liquid3d = "This liquid is blueberry extract with which the creatures born blue.";
	public string HM_Liquid4d = "This liquid contains the colors of the jellyfish that make them bright.";

	//Packs Dinero
	public string HM_ExtraCoins = "+100 Coins";
	/// <summary>
	/// HM_ExtraCoins uses the HM_ item prefix, so it resolves like a catalogue item; the 100 in its
	/// name and text is literal and computed nowhere here.
	/// </summary>
	public string HM_ExtraCoinsd = "Need coins to buy some item? This pack of 100 coins can help you.";

	//Packs Dinero
	public string HM_ADS = "+10 Coins";
	/// <summary>
	/// Same pattern for the ad reward; its 10 matches ADS_MSJ only by hand.
	/// </summary>
	public string HM_ADSd = "Need coins to buy some item? See the ads and get +10 coins.";

	//Apoyar creador Patreon
	public string HM_Patreon = "Fabrege egg";
	/// <summary>
	/// HM_Patreon and HM_Patreond follow the name and description pattern; the two _TEXT keys below
	/// share the prefix but end in _TEXT, not "d", so they are looked up by their full names.
	/// </summary>
	public string HM_Patreond = "Do you want to support us? Make your contribution with the purchase of this article";
	/// <summary>
	/// The embedded "\n" puts the signature on its own line when rendered.
	/// </summary>
	public string HM_Patreon_BLUE_TEXT = "It has been granted to all those alchemists who have contributed to the research and development of more homunculus. Thank you for believing in us. \n- Team Norrevik Studios";
	public string HM_Patreon_GOLD_TEXT = "Much more valuable than its gems, it is given to all those legendary alchemists who have contributed to the research and development of more homunculus. Thank you for believing in us. \n- Team Norrevik Studios";

	//Eggs
	public string HM_Egg1 = "Wild bird egg";
	public string HM_Egg2 = "Maritime egg";
	public string HM_Egg3 = "Mammal egg";
	public string HM_Egg4 = "Reptil egg";
	public string HM_Egg5 = "Amphibian egg";
	public string HM_Egg6 = "Insect egg";
	public string HM_Egg7 = "Jurassic egg";

	/// <summary>
	/// Egg descriptions, HM_Egg1d to HM_Egg7d, pair with HM_Egg1 to HM_Egg7 above purely by the
	/// matching number in the key.
	/// </summary>
	public string HM_Egg1d = "This kind of egg can be found in ckicken shed.";
	public string HM_Egg2d = "This kind of egg can be found fall in the sea.";
	public string HM_Egg3d = "This kind of egg has a little modifications in its DNA to create mammals creatures.";
	public string HM_Egg4d = "With this kind of egg you will have cold blood creatures.";
	public string HM_Egg5d = "This kind of egg can be found in wet environments like mud, streams and other places.";
	public string HM_Egg6d = "This kind of egg comes from insects and is collected in forests";
	public string HM_Egg7d = "¿What were the secrets of jurassic age?";

	//Weapons
	public string HM_Weapon1 = "Knife";
	/// <summary>
	/// These weapon ids are also the strings ToolBox_Main.CreateWeaponFromToolBox switches on; only
	/// HM_Weapon1 to HM_Weapon7 have their own case there, so HM_Weapon8 to HM_Weapon16 spawn its
	/// default prefab.
	/// </summary>
	public string HM_Weapon2 = "Hammer";
	public string HM_Weapon3 = "Mine";
	public string HM_Weapon4 = "Rat trap";
	public string HM_Weapon5 = "Gun";
	public string HM_Weapon6 = "Egg bomb";
	public string HM_Weapon7 = "Bat rabbit";
	public string HM_Weapon8 = "Axe";
	public string HM_Weapon9 = "Fixed wrench";
	public string HM_Weapon10 = "Screwdrivers";
	public string HM_Weapon11 = "Crowbar";
	public string HM_Weapon12 = "Wrench";
	public string HM_Weapon13 = "Dildo";
	public string HM_Weapon14 = "Katana";
	public string HM_Weapon15 = "Gavel";
	public string HM_Weapon16 = "Butcher knife";

	/// <summary>
	/// Weapon descriptions match by the full number, so HM_Weapon10d belongs to HM_Weapon10, not to
	/// HM_Weapon1.
	/// </summary>
	public string HM_Weapon1d = "Utensil used to cut meat, vegetables and other things.";
	public string HM_Weapon2d = "Maybe Thor used it, maybe not.";
	public string HM_Weapon3d = "Enjoy an explosive experience.";
	public string HM_Weapon4d = "Beloved by humans, hated by homunculus.";
	public string HM_Weapon5d = "Do not point your eyes.";
	public string HM_Weapon6d = "It isn't filled with yolk.";
	public string HM_Weapon7d = "No rabbit was hurt in its production.";
	public string HM_Weapon8d = "Key tools for any woodcutter.";
	public string HM_Weapon9d = "It never hurts tweak a pair of screws.";
	public string HM_Weapon10d = "Use to screw screws or screw homunculus.";
	public string HM_Weapon11d = "Used by a scientist some time ago.";
	public string HM_Weapon12d = "Does exist a russian wrench?";
	public string HM_Weapon13d = "The latest in vibrating technology.";
	public string HM_Weapon14d = "Each court has more honor than the previous one.";
	public string HM_Weapon15d = "Homunculus justices.";
	public string HM_Weapon16d = "Maybe you want to sell some homunculus meat.";

	//Items
	public string HM_Item1 = "Bong";
	public string HM_Item2 = "Hologram";
	public string HM_Item3 = "Cactus";
	public string HM_Item4 = "Test tube";
	public string HM_Item5 = "Radio";
	public string HM_Item6 = "Candle";
	public string HM_Item7 = "Quartz";
	public string HM_Item8 = "Cat Skull";
	public string HM_Item9 = "Fetus in a bottle";

	/// <summary>
	/// Item descriptions HM_Item1d to HM_Item9d pair with the nine item names above by number.
	/// </summary>
	public string HM_Item1d = "History with little dust.";
	public string HM_Item2d = "It's a hologram that is projected on top of itself. Turn on and off.";
	public string HM_Item3d = "It is a small cactus inside its pot.";
	public string HM_Item4d = "Transparent test tube with a liquid inside.";
	public string HM_Item5d = "Turn it on and watch how the homunculus reacts";
	public string HM_Item6d = "Small candle that can be turned on or off.";
	public string HM_Item7d = "It is a small quartz decoration.";
	public string HM_Item8d = "It used to be Uncle Homunculus buddy";
	public string HM_Item9d = "It is a fetus of a chimera that Uncle Homun failed to create, so I keep his body in memory of her.";

	//Tareas: Clicks
	public string TASK1_1 = "First-time dads";
	//Tareas: Triplicados
	public string TASK2_1 = "Create triplets";
	//Tareas: homunculus Muertos
	public string TASK3_1 = "Alchemist aspirant";
	public string TASK3_2 = "Bad dad";
	//Tareas: Armas Usadas
	public string TASK4_1 = "Novice Alchemist ";
	public string TASK4_2 = "One more";
	//Tareas: homunculus creados
	public string TASK5_1 = "Not so noob";
	public string TASK5_2 = "Just the first ones hurt";
	public string TASK5_3 = "A new breed";
	//Tareas: Clicks
	public string TASK6_1 = "Sporadic Alchemist";
	public string TASK6_2 = "Jugando con nuevas armas";
	public string TASK6_3 = "Inicio armamentista";
	//Tareas
	public string TASK7_1 = "Alquimista explorador";
	public string TASK7_2 = "The tortures continue";
	public string TASK7_3 = "Time to use the piggy bank";
	//Tareas
	public string TASK8_1 = "Alchemist and his half-hundred";
	public string TASK8_2 = "Explotion time";
	public string TASK8_3 = "They call me the farmer";

	//Tareas
	public string TASK9_1 = "Alchemist with experience";
	public string TASK9_2 = "Amateur in arms";
	public string TASK9_3 = "New breads";
	//Tareas Armas Usadas
	public string TASK10_1 = "Promising Alchemist";
	public string TASK10_2 = "Arms race";
	public string TASK10_3 = "Need to save money";
	//Tareas: Clicks
	public string TASK11_1 = "Expert Alchemist";
	public string TASK11_2 = "Destroyer";
	public string TASK11_3 = "We do not need a bank";
	//Tareas: Homunculus Creados
	public string TASK12_1 = "Holy Alchemist";
	public string TASK12_2 = "Everyone will fear you";
	public string TASK12_3 = "Desire for gold";

	//Reward: Clicks 
	public string REWARD1_1 = "(10) Coins";
	/// <summary>
	/// Reward keys reuse the task numbering as REWARDn_m, though group sizes differ: group 3 has
	/// two task keys but only REWARD3_1. The parenthesised counts, such as (10), are part of the
	/// text and are not filled in at run time.
	/// </summary>
	public string REWARD1_2 = "Library";
	public string REWARD1_3 = "Homun Shop";
	//Reward: Triplicados
	public string REWARD2_1 = "Torture table";
	public string REWARD2_2 = "New weapon available in the store";
	//Reward: homunculus Muertos
	public string REWARD3_1 = "(2) New weapons available in the store";
	//Reward: Armas Usadas
	public string REWARD4_1 = "(10) Coins";
	public string REWARD4_2 = "New type of egg available in the store";
	//Reward: homunculus creados
	public string REWARD5_1 = "(10) Coins";
	public string REWARD5_2 = "New weapon available in the store";
	//Reward: Clicks
	public string REWARD6_1 = "(10) Coins";
	public string REWARD6_2 = "New type of egg available in the store";
	public string REWARD6_3 = "New weapon available in the store";

	//Reward 
	public string REWARD7_1 = "(10) Coins";
	public string REWARD7_2 = "(3) New farm objects available in the store";
	public string REWARD7_3 = "Farm";
	//Reward
	public string REWARD8_1 = "New weapon available in the store";
	public string REWARD8_2 = "New type of egg available in the store";
	public string REWARD8_3 = "New farm object available in the store";

	//REWARDS CREATURES
	public string REWARD9_1 = "(20) Coins";
	public string REWARD9_2 = "(2) New farm objects available in the store";

	//REWARDS FABREGE EGG
	public string REWARD10_1 = "Bronze trophy";
	/// <summary>
	/// Groups 10 to 12 each have a single reward key, REWARD10_1 to REWARD12_1.
	/// </summary>
	public string REWARD11_1 = "Silver trophy";
	public string REWARD12_1 = "Gold trophy";

	//Lista Cloth
	public string HM_Cloth1 = "Sombrero volteado";
	/// <summary>
	/// Twenty cloth names, HM_Cloth1 to HM_Cloth20, using the same numbered key pattern as the
	/// other catalogue groups.
	/// </summary>
	public string HM_Cloth2 = "Sombrero unicornio";
	public string HM_Cloth3 = "Sombrero ventilador";
	public string HM_Cloth4 = "Sombrero copa larga";
	public string HM_Cloth5 = "Sombrero para cerveza ";
	public string HM_Cloth6 = "Gorra Norrevik";
	public string HM_Cloth7 = "Peluca de mujer";
	public string HM_Cloth8 = "Mascara hockey";
	public string HM_Cloth9 = "Mascara Tiki";
	public string HM_Cloth10 = "Mascara antifaz";
	public string HM_Cloth11 = "Casco de obrero";
	public string HM_Cloth12 = "Birrete";
	public string HM_Cloth13 = "Peluca de hombre";
	public string HM_Cloth14 = "Mascara de gas";
	public string HM_Cloth15 = "Sombrero de policía";
	public string HM_Cloth16 = "Tapa bocas";
	public string HM_Cloth17 = "Sombrero de bruja";
	public string HM_Cloth18 = "Sombrero vaquero";
	public string HM_Cloth19 = "Sombrero de chef";
	public string HM_Cloth20 = "Sombrero con pluma";

	/// <summary>
	/// Cloth descriptions are keyed HM_ClothNd; as elsewhere, HM_Cloth13d pairs with HM_Cloth13 by
	/// its full number.
	/// </summary>
	public string HM_Cloth1d = "Traído desde la costa de Colombia.";
	public string HM_Cloth2d = "¿No que habían desaparecido?";
	public string HM_Cloth3d = "No te hará volar, pero te hará feliz";
	public string HM_Cloth4d = "Tal vez combine con una barba";
	public string HM_Cloth5d = "El exceso de Homunculus Sandbox no es perjudicial para la salud.";
	public string HM_Cloth6d = "Tendencia millennial.";
	public string HM_Cloth7d = "Para los trabajos nocturnos.";
	public string HM_Cloth8d = "Viernes de shots.";
	public string HM_Cloth9d = "Se dice que en la radio hay una canción para un ritual.";
	public string HM_Cloth10d = "El homúnculo de la ópera.";
	public string HM_Cloth11d = "Riesgos laborales homúnculeanos.";
	public string HM_Cloth12d = "No incluye diploma.";
	public string HM_Cloth13d = "Una alíen solía usarla para disfrazarse.";
	public string HM_Cloth14d = "Aire fresco.";
	public string HM_Cloth15d = "Será mejor tener los papeles al día.";
	public string HM_Cloth16d = "Para la gripe.";
	public string HM_Cloth17d = "Tiene un par de conjuros en el fondo.";
	public string HM_Cloth18d = "Irresistible para los caballos.";
	public string HM_Cloth19d = "Cocina gourmet.";
	public string HM_Cloth20d = "Una pluma en un sombrero común.";

	//Pasos de tubos 
	public string STEP01 = "Take a egg";
	public string STEP02 = "Make a little hole";
	public string STEP03 = "Inject the liquid";
	public string STEP04 = "Cover the hole";

	//Pantalla Seleccion liquidos
	public string CHOOSE_LIQUID = "Choose your liquid";
}
