/// <summary>
/// Holds the Spanish text of the game's interface as public string fields on a LAN_Base subclass,
/// one literal per field, with no methods or logic. The field names match those of LAN_Russian one
/// for one, so each message is found under the same name in either class. Names follow fixed
/// patterns. An HM_ prefix with a number names a shop entry, and the same name with a trailing d
/// holds its description. TASKn_m and REWARDn_m are grouped by their first number. Values may carry
/// rich-text tags and \n line breaks, which pass through unchanged.
/// </summary>
public class LAN_Spanish:LAN_Base {
	/// <summary>
	/// The bold span closes after the comma, so the comma renders bold too where rich text is on.
	/// The \n\n inserts one blank line before the body and another before the closing question.
	/// </summary>
	public string INTRO_MSJ="<b>Bienvenido a Homunculus Sandbox,</b>\n\nla alquimia es una gran oportunidad para crear la bioarma perfecta. Esta debe poder convivir con otras especies, resistir a los ataques de armas, obedecer ordenes y demás.\n\n¿Estas listo?";
	public string INTRO_NAMETITLE="¿Cual es tu nombre?";
	public string INTRO_NAMEHOLDER="Tu nombre";
	public string INTRO_LOSTCREATURES="Mientras estuviste ausente, los homunculos se escaparon.";
	/// <summary>
	/// The two social lines are identical apart from the service name; editing one leaves the other
	/// as it was.
	/// </summary>
	public string SOCIAL_TW="Siguenos en Twitter para estar pendiende de noticias sobre Homunculus Sandbox.";
	public string SOCIAL_FB="Siguenos en Facebook para estar pendiende de noticias sobre Homunculus Sandbox.";
	public string ADS_TITLE="Video Publicitario";
	/// <summary>
	/// Here the amount, 10 coins, sits at the end of the sentence, after the bolded phrase. As
	/// elsewhere, the number is text and is not tied to any value the code grants.
	/// </summary>
	public string ADS_MSJ="Nuevo video disponible,\n\nSi necesitas algunas monedas, mira el video <b>hasta el final</b> y obtendrás 10 monedas.";
	public string ADS_WATCHBTN="Ver video";

	/// <summary>
	/// PLAY and TAP_CONTINUE hold nearly the same prompt, differing only in verb form, and
	/// TAP_TO_USE reuses the same verb. All three are separate literals with no shared source.
	/// </summary>
	public string PLAY="Toca para continuar";
	public string EXIT="Salir";
	public string TO_DO="Misiones";
	public string SETTINGS="Configuracion";
	public string RESTORE_IAP="Restaurar Compras";

	/// <summary>
	/// Captions for six running totals; the totals themselves are not kept in this class.
	/// </summary>
	public string AMOUNTTITLE_CREATEDCREATURES="Criatura creadas";
	public string AMOUNTTITLE_DEADCREATURES="Criaturas muertas";
	public string AMOUNTTITLE_UNLOCKEDEGGS="Desbloquear Huevos";
	public string AMOUNTTITLE_BUYEDWEAPONS="Armas compradas";
	public string AMOUNTTITLE_BUYEDITEMS="Objetos comprados";
	public string AMOUNTTITLE_SAVEDCOINS="Monedas Guardadas";

	public string TOOLBOX="Caja de Herramientas";
	public string HOMUN_SHOP="Tienda Homúnculo";
	public string EGG_BOX="Huevos";	
	public string EGG_BOX_TAKE="Tomar";
	/// <summary>
	/// NO_FUNDS is a complete sentence that refers to "este ítem", so it reads correctly without an
	/// item name appended. BUY_MSJ below, by contrast, needs one after it.
	/// </summary>
	public string NO_FUNDS="No tienes suficiente dinero para comprar este ítem";
	public string BUY_MSJ="Has comprado";
	public string BUY="Comprar";
	public string BUYED="Comprado";
	public string LOCKED="Bloqueado";
	public string FREE="Gratis";
	public string OKAY="Ok";
	public string TAP_CONTINUE="Tocar para continuar";
	public string TAP_TO_USE="Toca para usar";

	/// <summary>
	/// WEP_TUTO, WEP_TUTO_DONE and MOV_TUTO are full sentences ending in a full stop, while
	/// WALL_TUTO is a bare heading without one.
	/// </summary>
	public string WEP_TUTO="Usa un segundo toque para usar el arma.";
	public string WEP_TUTO_DONE="Listo, ya lo tienes. Puedes intentar esto con otras armas.";
	public string MOV_TUTO="Desliza tu dedo de un lado al otro de la pantalla.";
	public string WALL_TUTO="Como crear homunculus";

	/// <summary>
	/// LEVELUP_MSJ ends on the verb with no object, so it reads as complete only when the unlocked
	/// content is shown after it.
	/// </summary>
	public string LEVELUP_TITLE="Subir nivel";
	public string LEVELUP_MSJ="Acabas de desbloquear";

	//IAPS
	public string HM_Liquid1="ADN Humano";
	/// <summary>
	/// Four liquid names, HM_Liquid1 on the line above through HM_Liquid4, each described by the
	/// matching d field starting at HM_Liquid1d.
	/// </summary>
	public string HM_Liquid2="Fluido Halloween";
	public string HM_Liquid3="Extracto de Blueberry";
	public string HM_Liquid4="ADN Medusa";
	public string HM_Liquid1d="Este ADN fue obtenido de manera sencilla, ya que cada vez que necesitas siempre está disponible para ti.";
	public string HM_Liquid2d="Es una rara mutación provocada por una cantidad inmensa de dulces, hervidos en agua y haciéndose un jarabe.";
	public string HM_Liquid3d="Extracto de blueberry con el cual se consigue que las criaturas se tiñan de color azul.";
	public string HM_Liquid4d="Este líquido contiene los colores de las medusas que hacen que sean brillante.";

	/// <summary>
	/// HM_ExtraCoins and HM_ADS state 100 and 10 coins with a leading plus sign; both amounts exist
	/// only as characters in these titles.
	/// </summary>
	public string HM_ExtraCoins="+100 Monedas";
	public string HM_ExtraCoinsd="¿Necesitas monedas? Este pack de 100 monedas puede ayudarte.";

	public string HM_ADS="+10 Monedas";
	public string HM_ADSd="¿Necesitas monedas? Mira el video y obten +10 monedas.";

	/// <summary>
	/// The Patreon fields form a set of four: a display name, a shop description, and two award
	/// texts whose final \n puts the sign-off line beneath the body.
	/// </summary>
	public string HM_Patreon="Huevo Fabrege";
	public string HM_Patreond="¿Quieres ayudarnos? Puedes hacer tu contribucion comprando este huevo.";
	public string HM_Patreon_BLUE_TEXT="Ha sido otorgado a todos aquellos alquimistas que han contribuido a la investigación y desarrollo de más homúnculos. Gracias por creer en nosotros. \n- Equipo Norrevik Studios";
	public string HM_Patreon_GOLD_TEXT="Mucho más valioso que sus gemas, se le da a todos esos alquimistas legendarios que han contribuido a la investigación y el desarrollo de más homúnculos. Gracias por creer en nosotros.\n- Equipo Norrevik Studios";

	/// <summary>
	/// Eggs are numbered 1 to 7, and the descriptions below use the same numbers. Any reordering
	/// must keep each HM_EggN matched with HM_EggNd by name.
	/// </summary>
	public string HM_Egg1="Huevo ave silvestre";
	public string HM_Egg2="Huevo marítimo";
	public string HM_Egg3="Huevo mamífero";
	public string HM_Egg4="Huevo reptil";
	public string HM_Egg5="Huevo anfibio";
	public string HM_Egg6="Huevo insectos";
	public string HM_Egg7="Huevo jurásico";

	public string HM_Egg1d="Este tipo de huevo se encuentra en los galpones de gallina.";
	public string HM_Egg2d="Este tipo de huevo se encuentra normalmente en al fondo del mar.";
	public string HM_Egg3d="Este tipo de huevo tuvo modificaciones en su código genético para poder crear vivíparos mediante huevos.";
	public string HM_Egg4d="Con este tipo de huevo tendrás criaturas de sangre fria.";
	public string HM_Egg5d="Este tipo de huevo se encuentra en partes húmedas como lodo, arroyos y otros lugares.";
	public string HM_Egg6d="Este tipo de huevo es puesto por los insectos y son recolectados en los bosques.";
	public string HM_Egg7d="¿Qué secretos trae la era jurásica?";

	/// <summary>
	/// Weapon names are numbered 1 to 16, the largest numbered group after the 20 clothing entries.
	/// </summary>
	public string HM_Weapon1="Cuchillo";
	public string HM_Weapon2="Martillo";
	public string HM_Weapon3="Mina";
	public string HM_Weapon4="Trampa para rata";
	public string HM_Weapon5="Pistola";
	public string HM_Weapon6="Huevo bomba";
	public string HM_Weapon7="Bate conejo";
	public string HM_Weapon8="Hacha";
	public string HM_Weapon9="Llave fija";
	public string HM_Weapon10="Destornillador";
	public string HM_Weapon11="Palanca";
	public string HM_Weapon12="Llave inglesa";
	public string HM_Weapon13="Dildo";
	public string HM_Weapon14="Katana";
	public string HM_Weapon15="Mallete";
	public string HM_Weapon16="Cuchillo de carnicero";

	/// <summary>
	/// No weapon description contains markup or escapes, so each displays as written under any text
	/// setting.
	/// </summary>
	public string HM_Weapon1d="Utensilio de la cocina, se usa para cortar carne, verduras y otras cosas.";
	public string HM_Weapon2d="Quizá lo uso Thor, quizá no.";
	public string HM_Weapon3d="Disfruta una experiencia explosiva.";
	public string HM_Weapon4d="Amada por los humanos odiada por los homúnculos.";
	public string HM_Weapon5d="No te apuntes a los ojos.";
	public string HM_Weapon6d="No está relleno de yema.";
	public string HM_Weapon7d="Ningún conejo fue lastimado en su producción.";
	public string HM_Weapon8d="Herramientas clave para cualquier leñador.";
	public string HM_Weapon9d="Nunca está de más ajustar un par de tuercas.";
	public string HM_Weapon10d="Usada para tornillo o solo punzar homúnculos.";
	public string HM_Weapon11d="Usada por un científico hace algún tiempo.";
	public string HM_Weapon12d="¿Existe una llave rusa?";
	public string HM_Weapon13d="Lo último en tecnología vibradora.";
	public string HM_Weapon14d="Cada corte tiene más honor que el anterior.";
	public string HM_Weapon15d="Justicia homúnculeana.";
	public string HM_Weapon16d="Tal vez quieras vender algo de carne homúncula.";

	/// <summary>
	/// Nine item names, HM_Item1 to HM_Item9, followed directly by their descriptions.
	/// </summary>
	public string HM_Item1="Bong";
	public string HM_Item2="Holograma";
	public string HM_Item3="Cactus";
	public string HM_Item4="Probeta";
	public string HM_Item5="Radio";
	public string HM_Item6="Vela";
	public string HM_Item7="Cuarzo";
	public string HM_Item8="Cráneo de gato";
	public string HM_Item9="Feto en botella";
	public string HM_Item1d="Algo sucio, pero lleno de historia.";
	public string HM_Item2d="Es un holograma que se proyecta encima de él mismo. Enciende y apaga.";
	public string HM_Item3d="Es un cactus pequeño dentro de su matera.";
	/// <summary>
	/// HM_Item4d ends with a space after its full stop, and that space is kept as part of the
	/// value.
	/// </summary>
	public string HM_Item4d="Es una probeta transparente con un líquido dentro. ";
	public string HM_Item5d="Es una radio que al ser activada sale una canción y los homúnculos cercanos a él empiezan a bailar.";
	public string HM_Item6d="Es una pequeña vela que puede ser encendida o apagada.";
	public string HM_Item7d="Es una pequeña decoración de cuarzo.";
	public string HM_Item8d="Es un cráneo de gato. Solía ser el acompañante del tío homúnculos.";
	public string HM_Item9d="Es un feto de una quimera que el tío Homun fallo al momento de crearla, así que guardo su cuerpo en recuerdo a ella.";

	/// <summary>
	/// The first number runs from 1 to 12 and the second from 1 up to at most 3. Some combinations
	/// are absent, such as TASK1_2 and TASK2_2, so a lookup of those names finds no field.
	/// </summary>
	public string TASK1_1="Papá primerizo";
	public string TASK2_1="Crear trillizos";
	public string TASK3_1="Aspirante a alquimista";
	public string TASK3_2="Mal padre";
	public string TASK4_1="Alquimista novato";
	public string TASK4_2="Uno más";
	public string TASK5_1="No tan novato";
	public string TASK5_2="Solo los primeros duelen";
	public string TASK5_3="Una nueva raza";
	public string TASK6_1="Alquimista esporádico";
	public string TASK6_2="Jugando con nuevas armas";
	public string TASK6_3="Inicio armamentista";
	public string TASK7_1="Alquimista explorador";
	public string TASK7_2="Siguen las torturas";
	public string TASK7_3="Hora de usar la alcancía";
	public string TASK8_1="Alquimista y su media centena";
	public string TASK8_2="Hora de las explosiones";
	public string TASK8_3="Me llaman el granjero";
	public string TASK9_1="Alquimista experimentado";
	public string TASK9_2="Novato en armas";
	public string TASK9_3="Nuevas razas";
	public string TASK10_1="Alquimista prometedor";
	public string TASK10_2="Carrera armamentista";
	public string TASK10_3="Necesitamos ahorrar";
	public string TASK11_1="Alquimista experto";
	public string TASK11_2="Destructor";
	public string TASK11_3="No necesitamos un banco";
	public string TASK12_1="Alquimista nivel divino";
	public string TASK12_2="Todos te temerán";
	public string TASK12_3="Deseo por el oro";

	/// <summary>
	/// REWARD1_1 writes its amount as 10 without parentheses, while REWARD4_1, REWARD5_1 and the
	/// later coin rewards use (10). The difference is purely in the text, since nothing here parses
	/// these values.
	/// </summary>
	public string REWARD1_1="10 Monedas";
	public string REWARD1_2="Librería";
	public string REWARD1_3="Tienda Homunculus";
	public string REWARD2_1="Mesa de tortura";
	public string REWARD2_2="Nueva arma disponible en la tienda";
	/// <summary>
	/// A count in parentheses at the start of a reward, like (2) or (3), is written into the text
	/// together with the plural wording after it.
	/// </summary>
	public string REWARD3_1="(2) Nuevas armas disponible en la tienda";
	public string REWARD4_1="(10) Monedas";
	public string REWARD4_2="Nuevo tipo de huevo disponible en tienda";
	public string REWARD5_1="(10) Monedas";
	public string REWARD5_2="Nueva arma disponible en la tienda";
	public string REWARD6_1="(10) Monedas";
	public string REWARD6_2="Nuevo tipo de huevo disponible en tienda";
	public string REWARD6_3="Nueva arma disponible en la tienda";
	public string REWARD7_1="(10) Monedas";
	public string REWARD7_2="(3) Nuevos objetos granja disponible en tienda";
	public string REWARD7_3="Granja";
	public string REWARD8_1="Nueva arma disponible en la tienda";
	public string REWARD8_2="Nuevo tipo de huevo disponible en tienda";
	public string REWARD8_3="Nuevo objeto granja disponible en tienda";
	public string REWARD9_1="(20) Monedas";
	public string REWARD9_2="(2) Nuevos objetos granja disponible en tienda";
	/// <summary>
	/// The last three groups each hold one trophy reward: bronze, silver, then gold.
	/// </summary>
	public string REWARD10_1="Trofeo Bronce";
	public string REWARD11_1="Trofeo Plata";
	public string REWARD12_1="Trofeo Oro";

	/// <summary>
	/// Twenty clothing names, HM_Cloth1 to HM_Cloth20. HM_Cloth5 keeps a trailing space inside its
	/// quotes, which is part of its value.
	/// </summary>
	public string HM_Cloth1="Sombrero volteado";
	public string HM_Cloth2="Sombrero unicornio";
	public string HM_Cloth3="Sombrero ventilador";
	public string HM_Cloth4="Sombrero copa larga";
	public string HM_Cloth5="Sombrero para cerveza ";
	public string HM_Cloth6="Gorra Norrevik";
	public string HM_Cloth7="Peluca de mujer";
	public string HM_Cloth8="Mascara hockey";
	public string HM_Cloth9="Mascara Tiki";
	public string HM_Cloth10="Mascara antifaz";
	public string HM_Cloth11="Casco de obrero";
	public string HM_Cloth12="Birrete";
	public string HM_Cloth13="Peluca de hombre";
	public string HM_Cloth14="Mascara de gas";
	public string HM_Cloth15="Sombrero de policía";
	public string HM_Cloth16="Tapa bocas";
	public string HM_Cloth17="Sombrero de bruja";
	public string HM_Cloth18="Sombrero vaquero";
	public string HM_Cloth19="Sombrero de chef";
	public string HM_Cloth20="Sombrero con pluma";

	/// <summary>
	/// The clothing descriptions share numbering with the names above, from HM_Cloth1d for
	/// HM_Cloth1 through HM_Cloth20d.
	/// </summary>
	public string HM_Cloth1d="Traído desde la costa de Colombia.";
	public string HM_Cloth2d="¿No que habían desaparecido?";
	public string HM_Cloth3d="No te hará volar, pero te hará feliz";
	public string HM_Cloth4d="Tal vez combine con una barba";
	public string HM_Cloth5d="El exceso de Homunculus Sandbox no es perjudicial para la salud.";
	public string HM_Cloth6d="Tendencia millennial.";
	public string HM_Cloth7d="Para los trabajos nocturnos.";
	public string HM_Cloth8d="Viernes de shots.";
	public string HM_Cloth9d="Se dice que en la radio hay una canción para un ritual.";
	public string HM_Cloth10d="El homúnculo de la ópera.";
	public string HM_Cloth11d="Riesgos laborales homúnculeanos.";
	public string HM_Cloth12d="No incluye diploma.";
	public string HM_Cloth13d="Una alíen solía usarla para disfrazarse.";
	public string HM_Cloth14d="Aire fresco.";
	public string HM_Cloth15d="Será mejor tener los papeles al día.";
	public string HM_Cloth16d="Para la gripe.";
	public string HM_Cloth17d="Tiene un par de conjuros en el fondo.";
	public string HM_Cloth18d="Irresistible para los caballos.";
	public string HM_Cloth19d="Cocina gourmet.";
	public string HM_Cloth20d="Una pluma en un sombrero común.";

	/// <summary>
	/// The four two-digit STEP strings give the creation steps in order, and STEP02 to STEP04 each
	/// describe one action on the egg taken in STEP01.
	/// </summary>
	public string STEP01="Toma un huevo";
	public string STEP02="Has un pequeño agujero";
	public string STEP03="Inyecta el liquido";
	public string STEP04="Cubrir el agujero";
	/// <summary>
	/// CHOOSE_LIQUID is the prompt for picking among the HM_Liquid entries.
	/// </summary>
	public string CHOOSE_LIQUID="Escoge un liquido";
}
