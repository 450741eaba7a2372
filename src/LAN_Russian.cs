/**
 * NO TOCAR!
 *
 * Lo que contiene son todos los textos 
 **/


public class LAN_Russian:LAN_Base {
	/// <summary>
	/// Every field in this class is a public instance string set by its own initializer, and no
	/// member computes, formats or checks text, so any code reading a field gets exactly the
	/// literal written here. This value mixes two kinds of layout. The &lt;b&gt; and &lt;/b&gt;
	/// tags are rich-text markup that render bold only where the displaying text component has rich
	/// text turned on; otherwise they show literally. Each \n is a C# newline escape, so \n\n
	/// leaves one empty line between the greeting, the body and the closing question.
	/// </summary>
	public string INTRO_MSJ="<b>Добро пожаловать в Homunculus Sandbox</b>\n\nАлхимия - отличная возможность создать идеальную биоарму. Это должно быть способно сосуществовать с другими видами, противостоять атакам оружием, подчиняться приказам и другим.\n\nВы готовы?";
	public string INTRO_NAMETITLE="Как вас зовут?";
	public string INTRO_NAMEHOLDER="Ваше имя";
	/// <summary>
	/// The sentence has no {0} placeholder, so string.Format cannot insert a count or any names of
	/// creatures into it; anything shown with it has to be joined on separately.
	/// </summary>
	public string INTRO_LOSTCREATURES="В ваше отсутствие все ваши гомункулы избежали";
	/// <summary>
	/// SOCIAL_TW and SOCIAL_FB share every word except the name of the service, and nothing links
	/// them, so editing one leaves the other unchanged.
	/// </summary>
	public string SOCIAL_TW="Следуйте за нами в Twitter, чтобы узнать все новости brironix и гонкункула.";
	public string SOCIAL_FB="Следуйте за нами в Facebook, чтобы узнать все новости brironix и гонкункула.";
	public string ADS_TITLE="Смотреть видео объявлений";
	/// <summary>
	/// The figure 10 in this text, in HM_ADS and in HM_ADSd is plain characters, not a number the
	/// code can read. If the coins granted for a watched video change, these three strings stay as
	/// they are until edited by hand. The \n\n separates the notice from the offer, and the
	/// &lt;b&gt; pair needs rich text, as in INTRO_MSJ.
	/// </summary>
	public string ADS_MSJ="Доступно новое видео \n\nесли вы хотите иметь еще 10 монет.<b>Смотреть ПОЛНУЮ</b> видео.";
	public string ADS_WATCHBTN="Смотреть";

	/// <summary>
	/// PLAY and TAP_CONTINUE carry the same prompt, with TAP_CONTINUE adding a trailing ellipsis.
	/// They are separate literals, so a change to one does not reach the other.
	/// </summary>
	public string PLAY="нажмите, чтобы продолжить";
	public string EXIT="Выход";
	public string TO_DO="Mиссии";
	public string SETTINGS="настройки";
	public string RESTORE_IAP="Восстановить покупки";

	/// <summary>
	/// The six AMOUNTTITLE_ values are captions only. The counts of created and dead creatures,
	/// unlocked eggs, bought weapons and items, and saved coins are not stored in this class.
	/// </summary>
	public string AMOUNTTITLE_CREATEDCREATURES="Созданные существа";
	public string AMOUNTTITLE_DEADCREATURES="Мертвые существа";
	public string AMOUNTTITLE_UNLOCKEDEGGS="Разблокированные яйца";
	public string AMOUNTTITLE_BUYEDWEAPONS="Покупка оружия";
	public string AMOUNTTITLE_BUYEDITEMS="Покупка предметов";
	public string AMOUNTTITLE_SAVEDCOINS="Сохраненные монеты";

	public string TOOLBOX="Ящик для инструментов";
	public string HOMUN_SHOP="Хомункулез магазин";
	public string EGG_BOX="яйца";	
	public string EGG_BOX_TAKE="принимать";
	public string NO_FUNDS="У вас недостаточно денег";
	public string BUY_MSJ="Вы купили";
	/// <summary>
	/// BUY_MSJ just above is a sentence head with no object and no placeholder, so it reads as a
	/// full message only once an item name follows it. The value also ends without a space.
	/// </summary>
	public string BUY="купить";
	public string BUYED="купленный";
	public string LOCKED="блокированный";
	public string FREE="свободно";
	public string OKAY="ОК";
	public string TAP_CONTINUE="Нажмите, чтобы продолжить...";
	public string TAP_TO_USE="коснуться";

	/// <summary>
	/// The four _TUTO fields hold tutorial prompts. WEP_TUTO and WEP_TUTO_DONE cover using a
	/// weapon, MOV_TUTO covers turning by sliding a finger, and WALL_TUTO is a heading on how to
	/// create a homunculus.
	/// </summary>
	public string WEP_TUTO="Используйте свой второй кран в любом месте, чтобы использовать свое оружие";
	public string WEP_TUTO_DONE="Хорошо, вы поняли, теперь попробуйте с другим оружием и посмотрите, что произойдет";
	public string MOV_TUTO="Сдвиньте палец, чтобы развернуться";
	public string WALL_TUTO="Как создать гомункулус";

	/// <summary>
	/// LEVELUP_TITLE and LEVELUP_MSJ form the heading and line of a level-up message. Neither names
	/// what was unlocked; LEVELUP_MSJ only points to it.
	/// </summary>
	public string LEVELUP_TITLE="Уровень повышен!";
	public string LEVELUP_MSJ="Посмотрите, что вы разблокировали";

	//IAPS
	public string HM_Liquid1="ДНК человека ";
	/// <summary>
	/// HM_Liquid1 just above keeps a trailing space inside its quotes, and so does HM_Liquid2 here.
	/// The space is part of the value and is shown or measured with it unless the reader trims it.
	/// </summary>
	public string HM_Liquid2="Флюид Хэллоуин ";
	public string HM_Liquid3="черника";
	public string HM_Liquid4="ДНК медуза";
	/// <summary>
	/// Each shop name HM_X has its description in a field of the same name ending in d, so
	/// HM_Liquid1 pairs with HM_Liquid1d, and so on through HM_Liquid4 with HM_Liquid4d. The
	/// pairing rests only on the names, not on declaration order.
	/// </summary>
	public string HM_Liquid1d="Эта ДНК была получена простым способом, так как каждый раз , когда она вам нужна, она всегда доступна вам.";
	public string HM_Liquid2d="Это редкая мутация, вызванная огромным количеством сладостей, вареная в воде и приготовление сиропа";
	public string HM_Liquid3d="Эта жидкость представляет собой экстракт черники, с которым рождаются синие существа.";
	public string HM_Liquid4d="Эта жидкость содержит цвета медузы, которые делают их яркими.";

	/// <summary>
	/// As with the video reward, the 100 here and in HM_ExtraCoinsd is text only; no field holds
	/// the pack size as a value.
	/// </summary>
	public string HM_ExtraCoins="+100 монеты";
	public string HM_ExtraCoinsd="Нужны монеты, чтобы купить какой-то предмет? Этот пакет из 100 монет может вам помочь.";

	public string HM_ADS="+10 монеты";
	public string HM_ADSd="Нужны монеты, чтобы купить какой-то предмет? Посмотрите объявления и получите +10 монет.";

	/// <summary>
	/// The Patreon egg has a name and a description plus two longer texts, BLUE_TEXT and GOLD_TEXT,
	/// which differ in their opening clause. Each ends with \n and a dash, so the signature lands
	/// on its own line.
	/// </summary>
	public string HM_Patreon="Яйцо Фаберже";
	public string HM_Patreond="Вы хотите поддержать нас? Внести свой вклад в покупку этой статьи";
	public string HM_Patreon_BLUE_TEXT="Он был предоставлен всем тем алхимикам, которые внесли свой вклад в исследование и развитие большего числа гомункулов. Спасибо, что поверили в нас.\n- Norrevik Studios";
	public string HM_Patreon_GOLD_TEXT="Гораздо более ценный, чем его драгоценные камни, он предоставляется всем тем легендарным алхимикам, которые внесли свой вклад в исследование и развитие большего числа гомункулов. Спасибо, что поверили в нас.\n- Norrevik Studios";

	/// <summary>
	/// Seven egg names, HM_Egg1 to HM_Egg7, each described by the d field of the same number in the
	/// next block.
	/// </summary>
	public string HM_Egg1="Дикие яйца птицы";
	public string HM_Egg2="Морское яйцо";
	public string HM_Egg3="Млекопитающее яйцо";
	public string HM_Egg4="рептилий Яйцо";
	public string HM_Egg5="Амфибийное яйцо";
	public string HM_Egg6="Насекомое яйцо";
	public string HM_Egg7="Юрское яйцо";

	public string HM_Egg1d="Этот вид яйца можно найти в курином сарае.";
	public string HM_Egg2d="Этот вид яйца можно найти в море.";
	public string HM_Egg3d="Этот вид яйца имеет небольшие модификации в своей ДНК для создания млекопитающих.";
	public string HM_Egg4d="С таким яйцом у вас будут холодные существа.";
	public string HM_Egg5d="Этот вид яйца можно найти во влажных средах, таких как грязь, ручьи и другие места.";
	public string HM_Egg6d="Это яйцо происходит от насекомых и собирается в лесах";
	public string HM_Egg7d="Какие были секреты юрского возраста?";

	/// <summary>
	/// Sixteen weapon names, HM_Weapon1 to HM_Weapon16, are matched by number to the sixteen
	/// HM_WeaponNd descriptions that follow. A weapon added here needs its d field too, or the pair
	/// is left incomplete.
	/// </summary>
	public string HM_Weapon1="Нож";
	public string HM_Weapon2="молоток";
	public string HM_Weapon3="Мой";
	public string HM_Weapon4="Ловушка";
	public string HM_Weapon5="пистолет";
	public string HM_Weapon6="Яичная бомба";
	public string HM_Weapon7="Летучая мышь";
	public string HM_Weapon8="секира";
	public string HM_Weapon9="Фиксированный ключ";
	public string HM_Weapon10="Отвертка";
	public string HM_Weapon11="аншпуг";
	public string HM_Weapon12="Гаечный ключ";
	public string HM_Weapon13="Фаллоимитатор";
	public string HM_Weapon14="катана";
	public string HM_Weapon15="молоток";
	public string HM_Weapon16="Мясной нож";

	public string HM_Weapon1d="Посуда использовалась для резки мяса, овощей и прочего.";
	public string HM_Weapon2d="Может быть, Тор использовал его, может быть, и нет.";
	public string HM_Weapon3d="Наслаждайтесь взрывным опытом.";
	public string HM_Weapon4d="Возлюбленные люди, ненавистные гомункулом.";
	public string HM_Weapon5d="Не указывайте своим глазам.";
	public string HM_Weapon6d="Он не заполнен желтком.";
	public string HM_Weapon7d="Никакой кролик не пострадал в его производстве.";
	public string HM_Weapon8d="Основные инструменты для любого лесоруба.";
	public string HM_Weapon9d="Никогда не повредит пару винтов.";
	public string HM_Weapon10d="Используйте для винтов или винтового гомункула.";
	public string HM_Weapon11d="Некоторое время назад использовался ученый.";
	public string HM_Weapon12d="Существует ли русский ключ?";
	public string HM_Weapon13d="Последняя технология вибрации.";
	public string HM_Weapon14d="Каждый суд имеет большую честь, чем предыдущий.";
	public string HM_Weapon15d="Гомункулусы.";
	public string HM_Weapon16d="Возможно, вы хотите продать мясо гомункула.";



	/// <summary>
	/// Nine decorative items, HM_Item1 to HM_Item9, with their d descriptions declared directly
	/// after the names rather than in a separate block.
	/// </summary>
	public string HM_Item1="Бонг";
	public string HM_Item2="голограмма";
	public string HM_Item3="Кактус";
	public string HM_Item4="Пробирка";
	public string HM_Item5="Радио";
	public string HM_Item6="свеча";
	public string HM_Item7="кварцевый";
	public string HM_Item8="Череп кота";
	public string HM_Item9="Плод в бутылке";
	public string HM_Item1d="История с небольшой пылью.";
	public string HM_Item2d="Это голограмма, которая проецируется сверху. Включите и выключите.";
	public string HM_Item3d="Это маленький кактус внутри его горшка.";
	public string HM_Item4d="Прозрачная пробирка с жидкостью внутри.";
	public string HM_Item5d="Включите его и посмотрите, как гомункулус реагирует";
	public string HM_Item6d="Маленькая свеча, которая может быть включена или выключена.";
	public string HM_Item7d="Это небольшое украшение из кварца.";
	public string HM_Item8d="Раньше это был дядя Гомункул приятель";
	public string HM_Item9d="Это плод химеры, которую дядя Хомун не смог создать, поэтому я сохраняю его тело в память о ней.";

	/// <summary>
	/// Mission titles are named TASKn_m: n groups the missions and m numbers them within the group.
	/// Groups 1 and 2 have one title each, groups 3 and 4 have two, and groups 5 to 12 have three,
	/// which gives 30 titles in all.
	/// </summary>
	public string TASK1_1="Первоначальные отцы";
	public string TASK2_1="Создание триплетов";
	public string TASK3_1="Алхимик-аспирант";
	public string TASK3_2="Плохой папа";
	public string TASK4_1="Начинающий алхимик";
	public string TASK4_2="Еще один";
	public string TASK5_1="Не так noob";
	public string TASK5_2="Только первые больно";
	public string TASK5_3="Новая порода";
	public string TASK6_1="Спорадический алхимик";
	public string TASK6_2="Игра с новым оружием";
	public string TASK6_3="Начало оружия";
	public string TASK7_1="Алхимический исследователь";
	public string TASK7_2="Пытки продолжаются";
	public string TASK7_3="Время использовать копилку";
	public string TASK8_1="Алхимик и его сотня";
	public string TASK8_2="Время взрыва";
	public string TASK8_3="они называют меня фермером";
	public string TASK9_1="Алхимик с опытом";
	public string TASK9_2="Любитель по оружию";
	public string TASK9_3="Новые хлебцы";
	public string TASK10_1="Обещающий алхимик";
	public string TASK10_2="Гонка вооружений";
	public string TASK10_3="Нужно экономить деньги";
	public string TASK11_1="Эксперт-алхимик";
	public string TASK11_2="Разрушитель";
	public string TASK11_3="Нам не нужен банк";
	public string TASK12_1="Священный алхимик";
	public string TASK12_2="Все будут бояться тебя";
	public string TASK12_3="Желание золота";

	/// <summary>
	/// Rewards use the same REWARDn_m scheme, but their counts per group do not match the tasks.
	/// Group 1 has one task and three rewards, and group 3 has two tasks and one reward, so
	/// REWARDn_m is not necessarily the reward for TASKn_m. Figures in parentheses, such as (10) or
	/// (20), are text only.
	/// </summary>
	public string REWARD1_1="(10) Монеты";
	public string REWARD1_2="Библиотека";
	public string REWARD1_3="Хомун-магазин";
	public string REWARD2_1="Таблица пыток";
	public string REWARD2_2="Новое оружие доступно в магазине";
	public string REWARD3_1="(2) Новое оружие доступно в магазине";
	public string REWARD4_1="(10) Монеты";
	public string REWARD4_2="Новый тип яиц доступен в магазине";
	public string REWARD5_1="(10) Монеты";
	public string REWARD5_2="Новое оружие доступно в магазине";
	public string REWARD6_1="(10) Монеты";
	public string REWARD6_2="Новый тип яиц доступен в магазине";
	public string REWARD6_3="Новое оружие доступно в магазине";
	public string REWARD7_1="(10) Монеты";
	public string REWARD7_2="(3) Новые объекты фермы, доступные в магазине";
	public string REWARD7_3="ферма";
	public string REWARD8_1="Новое оружие доступно в магазине";
	public string REWARD8_2="Новый тип яиц доступен в магазине";
	public string REWARD8_3="Доступен новый объект фермы в магазине";
	public string REWARD9_1="(20) Монеты";
	public string REWARD9_2="(2) Новые объекты фермы, доступные в магазине";
	/// <summary>
	/// Groups 10, 11 and 12 have a single reward each: the bronze, silver and gold trophy, in that
	/// order.
	/// </summary>
	public string REWARD10_1="Бронзовый трофей";
	public string REWARD11_1="Серебряный трофей";
	public string REWARD12_1="Золотой трофей";

	/// <summary>
	/// Twenty clothing names, HM_Cloth1 to HM_Cloth20, paired by number with the HM_ClothNd
	/// descriptions in the next block.
	/// </summary>
	public string HM_Cloth1="_LAN_Sombrero volteado";
	public string HM_Cloth2="_LAN_Sombrero unicornio";
	public string HM_Cloth3="_LAN_Sombrero ventilador";
	public string HM_Cloth4="_LAN_Sombrero copa larga";
	public string HM_Cloth5="_LAN_Sombrero para cerveza ";
	public string HM_Cloth6="_LAN_Gorra Norrevik";
	public string HM_Cloth7="_LAN_Peluca de mujer";
	public string HM_Cloth8="_LAN_Mascara hockey";
	public string HM_Cloth9="_LAN_Mascara Tiki";
	public string HM_Cloth10="_LAN_Mascara antifaz";
	public string HM_Cloth11="_LAN_Casco de obrero";
	public string HM_Cloth12="_LAN_Birrete";
	public string HM_Cloth13="_LAN_Peluca de hombre";
	public string HM_Cloth14="_LAN_Mascara de gas";
	public string HM_Cloth15="_LAN_Sombrero de policía";
	public string HM_Cloth16="_LAN_Tapa bocas";
	public string HM_Cloth17="_LAN_Sombrero de bruja";
	public string HM_Cloth18="_LAN_Sombrero vaquero";
	public string HM_Cloth19="_LAN_Sombrero de chef";
	public string HM_Cloth20="_LAN_Sombrero con pluma";

	public string HM_Cloth1d="_LAN_Traído desde la costa de Colombia.";
	public string HM_Cloth2d="_LAN_¿No que habían desaparecido?";
	public string HM_Cloth3d="_LAN_No te hará volar, pero te hará feliz";
	public string HM_Cloth4d="_LAN_Tal vez combine con una barba";
	public string HM_Cloth5d="_LAN_El exceso de Homunculus Sandbox no es perjudicial para la salud.";
	public string HM_Cloth6d="_LAN_Tendencia millennial.";
	public string HM_Cloth7d="_LAN_Para los trabajos nocturnos.";
	public string HM_Cloth8d="_LAN_Viernes de shots.";
	public string HM_Cloth9d="_LAN_Se dice que en la radio hay una canción para un ritual.";
	public string HM_Cloth10d="_LAN_El homúnculo de la ópera.";
	public string HM_Cloth11d="_LAN_Riesgos laborales homúnculeanos.";
	public string HM_Cloth12d="_LAN_No incluye diploma.";
	public string HM_Cloth13d="_LAN_Una alíen solía usarla para disfrazarse.";
	public string HM_Cloth14d="_LAN_Aire fresco.";
	public string HM_Cloth15d="_LAN_Será mejor tener los papeles al día.";
	public string HM_Cloth16d="_LAN_Para la gripe.";
	public string HM_Cloth17d="_LAN_Tiene un par de conjuros en el fondo.";
	public string HM_Cloth18d="_LAN_Irresistible para los caballos.";
	public string HM_Cloth19d="_LAN_Cocina gourmet.";
	public string HM_Cloth20d="_LAN_Una pluma en un sombrero común.";

	/// <summary>
	/// STEP01 to STEP04 are zero-padded, unlike every other numbered field here. They list the
	/// steps of making a creature in order: take an egg, make a small hole, pour in the liquid,
	/// close the hole.
	/// </summary>
	public string STEP01="Возьмите яйцо";
	public string STEP02="Сделайте небольшое отверстие";
	public string STEP03="Вливать жидкость";
	public string STEP04="Закройте отверстие";
	/// <summary>
	/// CHOOSE_LIQUID is the prompt that goes with the four HM_Liquid choices declared above.
	/// </summary>
	public string CHOOSE_LIQUID="Выберите свою жидкость";
}
