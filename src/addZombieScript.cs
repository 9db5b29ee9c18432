/*
 * Runs an incremental clicker game. Each click on the globe button adds clickValue to the zombie
 * counters, and the shop items the player owns produce zombiePerSecond, which the everySecond
 * coroutine adds once a second. Awake fills parallel Array lists for nine shops and twenty
 * upgrades that share index positions, loads saved values from PlayerPrefs once the player has
 * passed the first step, spawns hidden sprites and starts the timing coroutines. On every OnGUI
 * call the code recomputes click value and production, then draws three sliding panels (shop,
 * upgrades, extras), handles buying and resets, and draws its own cursor based on GUI.tooltip.
 * SavePlayerPrefs and PlayerPreferenceLoad mirror each other key by key.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable] //Il faut ajouter la ligne pour exposer la class à l'inspector de Unity.
public class addZombieScript : MonoBehaviour {
	
	//UI
	public static bool runInBackground;
	public Texture2D logo;
	public Texture2D texture;
	/// <summary>
	/// Colour of the hard-reset panel text. ChangeResetColor keeps switching its alpha between 255
	/// and 0, which makes the text flicker.
	/// </summary>
	public Color greenColor = new Color32(0, 255, 0, 255);
	public GUIStyle myStyleReset;
	public GUISkin skin;
	public GUISkin skin2;
	[HideInInspector]
	public GUISkin skinShop;
	[HideInInspector]
	public GUISkin skinShopDescription;
	[HideInInspector]
	public GUISkin skinStats;
	[HideInInspector]
	public GUISkin skinReset;
	[HideInInspector]
	public GUIStyle myBox;
	[HideInInspector]
	public GUIStyle myStats;
	[HideInInspector]
	public GUIStyle myOptions;
	[HideInInspector]
	public GUIStyle myOptionsBtn;
	[HideInInspector]
	public GUIStyle myOptionsWindowsColor;
	[HideInInspector]
	public GUIStyle myStyleUpgrade;
	public GUIStyle myStylePrice;
	public GUIStyle myStyleUpgradeW;
	public GUIStyle myStyleUpgradeWSmall;
	[HideInInspector]
	public Texture2D crown;
	[HideInInspector]
	public Texture2D zombieGeneralCounter;
	[HideInInspector]
	public Texture2D whiteSeparator;
	[HideInInspector]
	public Texture2D greenSeparator;
	public Texture2D tempTextureColor;
	[HideInInspector]
	public Texture BlackClippingMask;
	//DONNEES
	[HideInInspector]
	public int zCTWidth = 100;
	/// <summary>
	/// Size of the globe button. OnGUI centres it on (320, 250) in the 960x600 reference layout by
	/// subtracting half of each size.
	/// </summary>
	[HideInInspector]
	public int zCTHeight = 100;
	/// <summary>
	/// Becomes true on the first OnGUI call. The shop rows, the counter label and the tab buttons
	/// are drawn only once it is true.
	/// </summary>
	public bool gameHasStarded;
	/// <summary>
	/// Becomes true once generalCounter reaches 10 and is saved. Awake loads the other saved values
	/// only when this saved flag is true.
	/// </summary>
	public bool initialStep;
	/// <summary>
	/// Spendable balance. Buying shop items and upgrades subtracts from it, and ResetSoft sets it
	/// to zero. Doubles are saved as strings because PlayerPrefs has no double setter.
	/// </summary>
	[HideInInspector]
	public double generalCounter;
	/// <summary>
	/// Zombies earned since the last soft reset. It grows with clicks and ticks, and ResetSoft sets
	/// it to zero.
	/// </summary>
	[HideInInspector]
	public double generalCounterThisGame;
	/// <summary>
	/// Zombies earned across soft resets. Only the hard reset clears it, through
	/// PlayerPrefs.DeleteAll.
	/// </summary>
	[HideInInspector]
	public double generalCounterAllGame;
	[HideInInspector]
	public GameObject masterSpritePrefabLeft;
	[HideInInspector]
	public GameObject tempMasterSpriteCloneLeft;
	[HideInInspector]
	public GameObject masterSpritePrefabRight;
	[HideInInspector]
	public GameObject tempMasterSpriteCloneRight;
	[HideInInspector]
	public GameObject whiteZombieSpritePrefab;
	[HideInInspector]
	public GameObject tempWhiteZombieSpriteClone;
	[HideInInspector]
	public GameObject ZombieSpritePrefab;
	[HideInInspector]
	public GameObject tempZombieSpriteClone;
	[HideInInspector]
	public GameObject HumanSpritePrefab;
	[HideInInspector]
	public GameObject tempHumanSpriteClone;
	[HideInInspector]
	public GameObject cacheMisereDeDroitePrefab;
	[HideInInspector]
	public GameObject cacheMisereDeDroitePrefabClone;
	[HideInInspector]
	public GameObject cacheMisereDuBasPrefab;
	[HideInInspector]
	public GameObject cacheMisereDuBasPrefabClone;
	//CURSOR TEXTURE
	[HideInInspector]
	public Texture2D cursorNormal;
	[HideInInspector]
	public Texture2D cursorHover;
	[HideInInspector]
	public Texture2D cursorClicked;
	[HideInInspector]
	public Texture2D cursorText;
	[HideInInspector]
	public Texture2D cursorTextClicked;
	/// <summary>
	/// Size of the cursor texture, in reference-layout pixels, that OnGUI draws at the mouse
	/// position in place of the hidden system cursor.
	/// </summary>
	[HideInInspector]
	public int cursorSizeX = 32;
	[HideInInspector]
	public int cursorSizeY = 43;
	/// <summary>
	/// Tooltip string of the control under the mouse, read at the end of OnGUI. It picks which
	/// cursor texture is drawn and which description is shown.
	/// </summary>
	public string hover;
	/// <summary>
	/// True while the left mouse button is held. Update sets it on button down and clears it on
	/// button up, and it selects the "clicked" cursor textures.
	/// </summary>
	public bool clicked;
	//SHOP TEXTURE
	[HideInInspector]
	public Texture2D shopBite;
	[HideInInspector]
	public Texture2D shopNeedle;
	[HideInInspector]
	public Texture2D shopWater;
	[HideInInspector]
	public Texture2D shopCoffin;
	[HideInInspector]
	public Texture2D shopFactory;
	[HideInInspector]
	public Texture2D shopRadioactiveClouds;
	[HideInInspector]
	public Texture2D shopReproduction;
	[HideInInspector]
	public Texture2D shopMartianZombie;
	[HideInInspector]
	public Texture2D shopMorpheusPill;
	//SHOP POSITION&SIZE
	[HideInInspector]
	public Vector2 scrollPositionShop = Vector2.zero;
	[HideInInspector]
	public Vector2 scrollPositionExtra = Vector2.zero;
	[HideInInspector]
	public Vector2 scrollPositionUpgrade = Vector2.zero;
	/// <summary>
	/// Height of the shop scroll content. OnGUI recomputes it on every call from the number of
	/// shops that are visible.
	/// </summary>
	[HideInInspector]
	public int scrollContentHeightShop = 1050;
	[HideInInspector]
	int scrollContentHeightStats = 2250;
	[HideInInspector]
	public int scrollContentHeightUpgrade = 200;
	//SHOP
	[HideInInspector]
	public Array shopNameArray = new Array(); //contient le nom du shop
	[HideInInspector]
	public Array isHoveredArray = new Array(); //contient la description en fonction du survol du shop
	[HideInInspector]
	public Array reachedValueArray = new Array(); //valeur pour débloquer le shop
	[HideInInspector]
	public Array isReachedArray = new Array(); //contient un boolean ON si débloqué ou OFF si non
	[HideInInspector]
	public Array priceArray = new Array(); //contient le prix des shops
	[HideInInspector]
	public Array ownArray = new Array(); //contient le nombre d'objet achetés par shop
	[HideInInspector]
	public Texture[] shopTextureArray; //contient toutes les texture
	/// <summary>
	/// Zombies produced per second by one owned item of each shop. everySecond rewrites entries
	/// when production upgrades are bought.
	/// </summary>
	[HideInInspector]
	public Array valueCounterArray = new Array(); //contient les valeurs des shop qui déermine ce que donne chaque production de chaque shop en zombies 
	[HideInInspector]
	public Array descriptionHoverButtonArray = new Array(); //contient la description pour chaque bouton shop & White Zombie
	[HideInInspector]
	public int nbrShop;
	/// <summary>
	/// Horizontal offsets of the three panels. A value of 0 puts the panel on screen, and 1000 or
	/// -1000 pushes it past the 960-wide layout. The tab buttons in OnGUI swap these values.
	/// </summary>
	[HideInInspector]
	public int positionementShop;
	[HideInInspector]
	public int positionementUpgrade = 1000;
	[HideInInspector]
	public int positionementExtra = -1000;
	[HideInInspector]
	public int tempTotalDebug;
	[HideInInspector]
	public int tempValueCounterArrayDebug;
	[HideInInspector]
	public int tempOwnArrayDebug;
	/// <summary>
	/// Scales both click value and production. Update raises it to 1 whenever it drops below 1, so
	/// it can never cancel production.
	/// </summary>
	public int multiplier = 1;
	public Rect tempRect = new Rect(0, 20, 243, 153);
	//OPTIONS
	[HideInInspector]
	public int VSliderValueR = 255;
	[HideInInspector]
	public int VSliderValueV = 255;
	[HideInInspector]
	public int VSliderValueB = 255;
	[HideInInspector]
	public string startedDate;
	[HideInInspector]
	public float startedTime;
	[HideInInspector]
	public float playingTime;
	[HideInInspector]
	public bool toggleBool = true;
	[HideInInspector]
	public bool toggleBoolFPS;
	[HideInInspector]
	public bool toggleBoolShowOnClick = true;
	[HideInInspector]
	public bool toggleBoolShowOnPop = true;
	/// <summary>
	/// Zombies added per globe click. OnGUI recomputes it on every call from the click upgrades and
	/// the multiplier.
	/// </summary>
	[HideInInspector]
	public int clickValue = 1;
	/// <summary>
	/// Tint for headings and the window frame, set by WhiteZombieHover. cheatCode compares it with
	/// a fixed colour.
	/// </summary>
	[HideInInspector]
	public Color colorToChange = new Color32(255, 255, 255, 255);
	[HideInInspector]
	public Color colorDefault = new Color32(255, 255, 255, 255);
	[HideInInspector]
	public Color colorRed = new Color32(128, 000, 000, 255);
	//stats
	[HideInInspector]
	public int tempCounterClickerZombies;
	/// <summary>
	/// Width of the progress bar in pixels, from 0 to 174. OnGUI computes it as x times
	/// generalCounter.
	/// </summary>
	[HideInInspector]
	public float progressionWidth;
	public int actualLevel;
	public float tempActualLevel;
	public int nextLevel = 1;
	[HideInInspector]
	public double x = 0.00696f; //x = 100/14367 ~ 0.00696
	[HideInInspector]
	public bool @bool;
	[HideInInspector]
	public double zombiePerSecond = Mathf.Round(0);
	//population
	[HideInInspector]
	public double tempZombiePlafondParSecondToPop;
	/// <summary>
	/// day, hour, minute and second count total play time, ticked by everySecond. The R variants
	/// below count the same way but are set to zero by ResetSoft.
	/// </summary>
	[HideInInspector]
	public int day;
	[HideInInspector]
	public int hour;
	[HideInInspector]
	public int minute;
	[HideInInspector]
	public int second;
	[HideInInspector]
	public string dayString;
	[HideInInspector]
	public string hourString;
	[HideInInspector]
	public int dayR;
	[HideInInspector]
	public int hourR;
	[HideInInspector]
	public int minuteR;
	[HideInInspector]
	public int secondR;
	[HideInInspector]
	public string dayStringR;
	[HideInInspector]
	public string hourStringR;
	/// <summary>
	/// Text of the field for the maximum number of popping sprites. The field accepts up to three
	/// digits, and Update parses it into intManuallyToInt on every frame.
	/// </summary>
	[HideInInspector]
	public string intManually = "200";
	[HideInInspector]
	public int intManuallyToInt;
	//FPS
	[HideInInspector]
	public GUIText FPS;
	//STATS OPTIONS TEMP
	[HideInInspector]
	public int tempVSliderValueR = 255;
	[HideInInspector]
	public int tempVSliderValueV = 255;
	[HideInInspector]
	public int tempVSliderValueB = 255;
	[HideInInspector]
	public int tempGeneralCounter;
	/// <summary>
	/// Last roll of PopHuman. A roll of 1 spawns a human. The two values below are the lower bound
	/// (inclusive) and upper bound (exclusive) of that roll.
	/// </summary>
	public int randomPopHuman;
	public int randomPopHumanValue1;
	public int randomPopHumanValue2;
	[HideInInspector]
	public double totalClickOnEarth;
	//RESET
	[HideInInspector]
	public bool resetBool;
	[HideInInspector]
	public int randomValue;
	[HideInInspector]
	public string generalCounterTemp = "0";
	[HideInInspector]
	public string generalCounterThisGameTemp = "0";
	[HideInInspector]
	public string generalCounterAllGameTemp = "0";
	[HideInInspector]
	public string xTemp = "0";
	[HideInInspector]
	public string zombiePerSecondTemp = "0";
	[HideInInspector]
	public string tempZombiePlafondParSecondToPopTemp = "0";
	[HideInInspector]
	public string totalClickOnEarthTemp = "0";
	[HideInInspector]
	public string tempPriceArrayTemp = "0";
	[HideInInspector]
	public int tempTest;
	//UPGRADE
	[HideInInspector]
	public Array upgradeName = new Array();
	[HideInInspector]
	public Texture[] upgradeTexture; //!!! MUST HAVE EXACTLY 20 NUMBER OF ARRAY ELEMENTS !!!
	[HideInInspector]
	public string upgradeHover = "upgradeHover";
	[HideInInspector]
	public Array upgradeOnHover = new Array();
	/// <summary>
	/// Minimum actualLevel needed before an upgrade can be bought. upgradeUnlockAt holds the same
	/// levels as display text.
	/// </summary>
	[HideInInspector]
	public Array upgradeActualLevel = new Array();
	[HideInInspector]
	public Array upgradeBought = new Array();
	[HideInInspector]
	public Array upgradePrice = new Array();
	[HideInInspector]
	public Array upgradeUnlockAt = new Array();
	[HideInInspector]
	public Texture2D textureUpgrade01;
	[HideInInspector]
	public int nbrUpgrade;
	//RESET
	[HideInInspector]
	public string shouldReset;
	//UPGRADE
	//UPGRADE01
	public int tempUpBought3 = 0;
	/// <summary>
	/// Base production of the REPRODUCTION shop that the combined upgrade formulas use. everySecond
	/// changes it from 123 to 246 when upgrade 8 is bought.
	/// </summary>
	public int tempUpBought8 = 123;
	/// <summary>
	/// Base production of MORPHEUS PILLS. Awake copies it into valueCounterArray[8].
	/// </summary>
	public int valueMorpheusPills = 1001;
	/// <summary>
	/// MORPHEUS PILLS production that the combined formulas use. It becomes 2000 once upgrade 9 is
	/// bought.
	/// </summary>
	public int tempUpBought9 = 1001;
	/// <summary>
	/// True for two seconds after each save. During that time the "Game Saved !" label shows and
	/// the save button only plays the click sound.
	/// </summary>
	public bool ifSaved;
	public bool wait3Sec;
	//Textures
	public Texture2D up000;
	public Texture2D up001;
	public Texture2D up002;
	public Texture2D up003;
	public Texture2D up004;
	public Texture2D up005;
	public Texture2D up006;
	public Texture2D up007;
	public Texture2D up008;
	public Texture2D up009;
	public Texture2D up010;
	public Texture2D up011;
	public Texture2D up012;
	public Texture2D up013;
	public Texture2D up014;
	public Texture2D up015;
	public Texture2D up016;
	public Texture2D up017;
	public Texture2D up018;
	public Texture2D up019;
	//AUDIO
	public AudioClip audioClick;

	/// <summary>
	/// Sets up the game state. All lists must be filled before PlayerPreferenceLoad runs, because
	/// that method writes saved values into them by index.
	/// </summary>
	void Awake(){
		
		//UI
		Application.runInBackground = true; //make the builded version fonctionnal in background
		// The same click clip is played through this AudioSource for every UI button.
		this.audio.clip = audioClick;

		//UPGRADE
		upgradeName.Add("Human Pop Vol.1", "Boxing Day", "Click Better", "The Maker", "Human pop Vol.2", "Thanks For The Gift", "Click Faster", "Winter Sales", "Baby Zombies", "The Good Pills ?", "Lazy Clicker", "Human pop Vol.3", "Click Stronger", "Human pop Vol.4", "Reduction Of Stocks", "Glory Clicker", "Mr.Smith Is Sad", "Human pop Vol.5", "Clicker Master", "Human pop Vol.Max");
		upgradeTexture = new Texture[20]; //!!! MUST HAVE EXACTLY 20 NUMBER OF ARRAY ELEMENTS !!!
		upgradeTexture[0] = up000;
		upgradeTexture[1] = up001;
		upgradeTexture[2] = up002;
		upgradeTexture[3] = up003;
		upgradeTexture[4] = up004;
		upgradeTexture[5] = up005;
		upgradeTexture[6] = up006;
		upgradeTexture[7] = up007;
		upgradeTexture[8] = up008;
		upgradeTexture[9] = up009;
		upgradeTexture[10] = up010;
		upgradeTexture[11] = up011;
		upgradeTexture[12] = up012;
		upgradeTexture[13] = up013;
		upgradeTexture[14] = up014;
		upgradeTexture[15] = up015;
		upgradeTexture[16] = up016;
		upgradeTexture[17] = up017;
		upgradeTexture[18] = up018;
		upgradeTexture[19] = up019;
		
		// Hover descriptions for the upgrades, in the same order as upgradeName. OnGUI shows entry
		// i when the tooltip equals name i.
		upgradeOnHover.Add("\n\n\n\nEnable Randomly human Pop.\n\nwhen you see it, Click on the human\n\nto transform him in a badass zombie ! (1/5000)",
						   "reduce a little bit all shop's prices !",
						   "Add +1 to zombies production to each click on the Earth !",
						   "Add +1 to each stuff owned !",
						   "You have more chance to see the human ! (1/2500)",
						   "double Production of zombies to each stuff owned !",
						   "Add +3 to zombies production to each click on the Earth !",
						   "reduce more than a little bit all shop's prices !",
						   "''Reproduction'' shop produces twice zombies now !",
						   "Add +999 to zombies production to each ''Morpheus Pills'' owned",
						   "\n\n\n\nGives you nothing except glory !\n\n no it's a joke !\n\n reduce all shop's prices again !",
						   "You have more chance to see the human ! (1/1000)",
						   "Add +15 to zombies production to each click on the Earth !",
						   "You have more chance to see the human ! (1/500)",
						   "A very high reduce to all shop's prices !",
						   "It costs expensive and gives you nothing except glory !",
						   "buy one ''Morpheus Pills'' and get two for the same price !",
						   "You have more chance to see the human ! (1/250)",
						   "Add +80 to zombies production to each click on the Earth !",
						   "You have more chance to see the human ! (1/100)"
		);
		
		// Levels needed to unlock each upgrade. OnGUI shows a buy button only while actualLevel is
		// at least this value.
		upgradeActualLevel.Add(0,
							   0,
							   1,
							   1,
							   2,
							   3,
							   4,
							   5,
							   6,
							   7,
							   8,
							   9,
							   10,
							   11,
							   12,
							   13,
							   14,
							   15,
							   16,
							   20
		);
		
		// No upgrade is owned at start. PlayerPreferenceLoad overwrites these from the "upBought"
		// keys.
		upgradeBought.Add(false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false,
						  false
		);
		
		// Upgrade prices. They stay the same after a purchase and are compared with generalCounter
		// when BUY is pressed.
		upgradePrice.Add(250,
						 750,
						 55555,
						 350000,
						 1771771,
						 1,
						 2756400,
						 9876543,
						 208999458,
						 121154121,
						 999999,
						 100000000,
						 123414567,
						 100000000,
						 45000000,
						 133700000,
						 404,
						 99999999,
						 80,
						 999999999
		);
		
		// The same unlock levels as text, used only in the "Unlock at level" label. They must
		// match upgradeActualLevel to read correctly.
		upgradeUnlockAt.Add("0",
							"0",
							"1",
							"1",
							"2",
							"3",
							"4",
							"5",
							"6",
							"7",
							"8",
							"9",
							"10",
							"11",
							"12",
							"13",
							"14",
							"15",
							"16",
							"20"
		);
		
		// Number of upgrades (twenty). It bounds every upgrade loop, so all upgrade lists need at
		// least this many entries.
		nbrUpgrade = upgradeName.length;
		
		//SHOP
		//OWNED
		ownArray.Add(0,
					 0,
					 0,
					 0,
					 0,
					 0,
					 0,
					 0,
					 0
		);

		//PRICES
		priceArray.Add(50,
					   500,
					   7777,
					   32500,
					   99000,
					   666666,
					   1900000,
					   9500000,
					   99999999
		);

		// If the saved flag is missing or false, nothing else is loaded, so a first run keeps all
		// the defaults set in this method.
		initialStep = PlayerPrefsX.GetBool("initialStepPref");//La première fois que l'utilisateur clic sur le globe, le shop & autre va apparaître car mis à False à l'initialisation.
		
		// Start date shown in the stats section. It is overwritten by the saved date if prefs are
		// loaded later in this method.
		startedDate = System.DateTime.Now.ToString("dd/MM/yyyy");
		Debug.Log("Started today at ; " + System.DateTime.Now);
		startedTime = Time.time;
		
		shopNameArray.Add("BITE", "NEEDLE", "WATER", "COFFIN", "FACTORY", "RADIOACTIVITY", "REPRODUCTION", "MARTIAN ZOMBIE", "MORPHEUS PILLS"); //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		isHoveredArray.Add("biteButton", "needleButton", "waterButton", "coffinButton", "factoryButton", "radioactivityButton", "reproductionButton", "martianButton", "morpheusButton"); //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		// Balance at which each shop row appears. With the default values, BITE shows at 10 and
		// every later shop shows at the previous shop's starting price.
		reachedValueArray.Add(10, 50, 500, 7777, 32500, 99000, 666666, 1900000, 9500000); //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		isReachedArray.Add(false, false, false, false, false, false, false, false, false); //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		shopTextureArray = new Texture[9]; //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		shopTextureArray[0] = shopBite;
		shopTextureArray[1] = shopNeedle;
		shopTextureArray[2] = shopWater;
		shopTextureArray[3] = shopCoffin;
		shopTextureArray[4] = shopFactory;
		shopTextureArray[5] = shopRadioactiveClouds;
		shopTextureArray[6] = shopReproduction;
		shopTextureArray[7] = shopMartianZombie;
		shopTextureArray[8] = shopMorpheusPill;
		// Base production per owned item. The last entry comes from valueMorpheusPills so that
		// upgrade 9 can compute its bonus from it.
		valueCounterArray.Add(1, 3, 9, 12, 21, 66, 123, 256, valueMorpheusPills); //!!! MUST HAVE EXACTLY 9 NUMBER OF ARRAY ELEMENTS !!!
		descriptionHoverButtonArray.Add("'' Bite all the humans that pass by you ! ''",
										"'' Use addict's syringes to propagate the virus faster ! ''",
										"'' A contamination by water supply , too easy ! ''",
										"'' Dig up the dead to get even more zombie pals ! ''",
										"'' Build zombies from scratch ! ''",
										"'' Beware of the nuclear explosion ! \n\n They're all going to get a piece of it ! ''",
										"'' Make love , not war ! ''",
										"'' Travel across the universe to discover even more species of zombies ! ''",
										"'' You take the blue pill - the story ends, you wake up in your bed and\n\nbelieve whatever you want to believe . You take the red pill - you stay in\n\nWonderland and I show you how deep the rabbit-hole goes . ''"
										);
		// Nine shops. It bounds every shop loop.
		nbrShop = shopNameArray.length;
		if(initialStep == true){PlayerPreferenceLoad();} //ATTENTION : LA FONCTION DOIT TOUJOURS ETRE EN DESSOUS DE TOUTES LES INITIALISATIONS !
		
		//SPRITES PREFAB
		tempMasterSpriteCloneLeft = Instantiate(masterSpritePrefabLeft) as GameObject;
		tempMasterSpriteCloneLeft.renderer.enabled = false;
		tempMasterSpriteCloneRight = Instantiate(masterSpritePrefabRight) as GameObject;
		tempMasterSpriteCloneRight.renderer.enabled = false;
		tempWhiteZombieSpriteClone = Instantiate(whiteZombieSpritePrefab) as GameObject;
		tempWhiteZombieSpriteClone.renderer.enabled = false;
		cacheMisereDeDroitePrefabClone = Instantiate(cacheMisereDeDroitePrefab) as GameObject;
		cacheMisereDeDroitePrefabClone.renderer.enabled = false;
		cacheMisereDuBasPrefabClone = Instantiate(cacheMisereDuBasPrefab) as GameObject;
		cacheMisereDuBasPrefabClone.renderer.enabled = false;

		// Replaces the assigned GUIText with a clone that starts disabled. The SHOW FPS toggle
		// turns it on and off.
		FPS = Instantiate(FPS)as GUIText;
		FPS.enabled = false;

		// The cursor is drawn as a texture at the end of OnGUI, so when no hover case matches, no
		// cursor is drawn.
		Screen.showCursor = false; //Cache le curseur
		
		scrollPositionShop = Vector2.zero;
		scrollPositionExtra = Vector2.zero;
		scrollPositionUpgrade = Vector2.zero;
		
		// Starts four endless coroutines: production ticks, autosave, the blinking level-up text
		// and the flickering reset text.
		StartCoroutine(everySecond());
		StartCoroutine(Autosave());

		StartCoroutine(ShouldReset());
		
		//COLOR
		//GREEN BTN RESET
		StartCoroutine(ChangeResetColor());
	}
	
	//RESET
	public IEnumerator ChangeResetColor () {
		// Makes the reset-panel text flicker. It sets greenColor fully opaque for up to 0.4 s,
		// then fully transparent for up to 0.3 s, with random lengths.
		while (true) {
			greenColor = new Color32(0, 255, 0, 255);
			yield return new WaitForSeconds (Random.Range(0f,0.4f));
			greenColor = new Color32(0, 255, 0, 0);
			yield return new WaitForSeconds (Random.Range(0f,0.3f));
		}
	}

	/// <summary>
	/// Keeps ifSaved true for two seconds after a save. SavePlayerPrefs starts it.
	/// </summary>
	public IEnumerator waitForsave () {
		ifSaved = true;
		if(ifSaved == true){
			yield return new WaitForSeconds (2);
			ifSaved = false;
		}
	}

	/// <summary>
	/// Blinks the level-up prompt: empty for 0.4 s, then the message for 0.6 s. OnGUI shows it only
	/// while the progress bar is full.
	/// </summary>
	public IEnumerator ShouldReset () {
		while (true) {
			shouldReset = string.Empty;
			yield return new WaitForSeconds (0.4f);
			shouldReset = "You should reset now to up";
			yield return new WaitForSeconds (0.6f);
		}
	}

	/// <summary>
	/// Saves every 60 seconds while the AUTOSAVE toggle is on. The first save happens a full minute
	/// after start.
	/// </summary>
	public IEnumerator Autosave () {
		while (true) {
			yield return new WaitForSeconds (60);
			if(toggleBool == true) SavePlayerPrefs();
		}
	}

	/// <summary>
	/// The once-per-second game tick. It adds production to the three counters, advances both play
	/// clocks, spawns sprites, then applies upgrade effects to valueCounterArray. Because later
	/// upgrade blocks overwrite earlier ones, the block for upgrades 3 and 5 together wins when
	/// both are bought. For example, BITE then yields (1+1)*2 = 4.
	/// </summary>
	public IEnumerator everySecond () {
		while (true) {
			yield return new WaitForSeconds (1);
			generalCounter += zombiePerSecond;
			generalCounterThisGame += zombiePerSecond;
			generalCounterAllGame += zombiePerSecond;
			////////ADD TIME TO "PLAY DAY"
			//DAY			
			second++;
			if (second == 60) {
				minute++;
				second = 0;
			}
			if (minute == 60) {
				hour++;
				minute = 0;
			}
			if (hour == 24) {
				day++;
				hour = 0;
			}
			// The same carry logic for the clock since the last reset. ResetSoft sets it to zero.
			secondR++;
			if (secondR == 60) {
				minuteR++;
				secondR = 0;
			}
			if (minuteR == 60) {
				hourR++;
				minuteR = 0;
			}
			if (hourR == 24) {
				dayR++;
				hourR = 0;
			}
			//POP
			if(toggleBoolShowOnPop == true) popZombiesByOwnedShop (); //fonctionne sous-condition que le IF soit TRUE ;)
			//Human Pop UPGRADE
			if((bool)upgradeBought[0] == true) PopHuman();
			//+999 MorpheusPill UPGRADE
			if((bool)upgradeBought[9] == true){
				valueCounterArray[8] = valueMorpheusPills + 999;
				tempUpBought9 = (int)valueCounterArray[8];
			}
			//Diable 2x reproduction UPGRADE
			if((bool)upgradeBought[8] == true){
				tempUpBought8 = 246;
				valueCounterArray[6] = tempUpBought8;
			}
			//+1 to each ValueCounterArray if Bought
			if((bool)upgradeBought[3] == true) {
				tempUpBought3 = 1; //Must be in int
				valueCounterArray.Clear();
				valueCounterArray.Add((1 + tempUpBought3), (3 + tempUpBought3), (9 + tempUpBought3), (12 + tempUpBought3), (21 + tempUpBought3), (66 + tempUpBought3), (tempUpBought8 + tempUpBought3), (256 + tempUpBought3), (tempUpBought9 + tempUpBought3));
			}
			//2x production UPGRADE
			if((bool)upgradeBought[5] == true) {
				valueCounterArray.Clear();
				valueCounterArray.Add(2, 6, 18, 24, 42, 132, (tempUpBought8 * 2), 512, (tempUpBought9 * 2));
			}
			// With upgrades 3 and 5 both bought, each value is (base + 1) * 2. This block replaces
			// the two blocks above.
			if((bool)upgradeBought[5] == true && (bool)upgradeBought[3] == true) {
				valueCounterArray.Clear();
				valueCounterArray.Add((1 + tempUpBought3) * 2, (3 + tempUpBought3) * 2, (9 + tempUpBought3) * 2, (12 + tempUpBought3) * 2, (21 + tempUpBought3) * 2, (66 + tempUpBought3) * 2, (tempUpBought8 + tempUpBought3) * 2, (256 + tempUpBought3) * 2, (tempUpBought9 + tempUpBought3) * 2);
			}
		}
	}
	
	/// <summary>
	/// Called each tick once upgrade 0 is owned. The highest human-pop upgrade sets the exclusive
	/// upper bound. With the lower bound at 0, a bound of 5000 gives a roll from 0 to 4999, so a
	/// roll of 1 has a 1 in 5000 chance. Only one human can exist at a time.
	/// </summary>
	public void PopHuman (){
		randomPopHumanValue2 = 5000; //5000
		if((bool)upgradeBought[4] == true) randomPopHumanValue2 = 2500;
		if((bool)upgradeBought[11] == true) randomPopHumanValue2 = 1000;
		if((bool)upgradeBought[13] == true) randomPopHumanValue2 = 500;
		if((bool)upgradeBought[17] == true) randomPopHumanValue2 = 250;
		if((bool)upgradeBought[19] == true) randomPopHumanValue2 = 100;
		randomPopHuman = Random.Range(randomPopHumanValue1, randomPopHumanValue2);
		// Unity's overloaded null test also treats a destroyed human as missing, so a new one can
		// spawn after the old one is gone.
		if (!tempHumanSpriteClone){
			if(randomPopHuman == 1) tempHumanSpriteClone = Instantiate (HumanSpritePrefab, new Vector3 (-2.7f, 0.8f, 0), Quaternion.identity) as GameObject;
		}
	}
	
	/// <summary>
	/// Runs each frame. It refreshes the GUI scale and clamps the multiplier. Past about 1e37
	/// zombies it loads the "game02Matrix" scene. It also parses the sprite cap and tracks the
	/// mouse button.
	/// </summary>
	public void Update(){
		ResizeGuiMatrix();
		if (multiplier < 1) multiplier = 1;
		if (generalCounter > 9.999999e36f) Application.LoadLevel("game02Matrix");
		// If the field is empty or not a number, TryParse sets the cap to 0, and
		// popZombiesByOwnedShop then spawns no sprites.
		int.TryParse(intManually, out intManuallyToInt);
		if (Input.GetMouseButtonDown(0)) clicked = true;
		if (Input.GetMouseButtonUp(0)) clicked = false;
		WhiteZombieHover();
		cheatCode();
	}

	/// <summary>
	/// Works only while the window colour is exactly pink (255, 0, 153) and C is held. Each frame
	/// with the Up arrow held adds 1e9 to the balance, and each frame with the Right arrow held
	/// adds 1e12.
	/// </summary>
	public void cheatCode(){
		if(colorToChange == new Color32(255, 0, 153, 255) && Input.GetKey("c")){ //ROSE
			 if (Input.GetKey (KeyCode.UpArrow)) generalCounter += 1000000000; //Plus 1 milliards
			 if (Input.GetKey (KeyCode.RightArrow)) generalCounter += 1000000000000; //Plus 1 trillions
		}
	}
	
	/// <summary>
	/// Called on each OnGUI pass while the click-display option is on. It spawns one sprite however
	/// many clicks have piled up, then sets the count to zero.
	/// </summary>
	public void CounterClickerZombies(){
		if(tempCounterClickerZombies >= 1){
			tempZombieSpriteClone = Instantiate (ZombieSpritePrefab, new Vector3 (-2.7f, 0.8f, 0), Quaternion.identity) as GameObject;
			tempCounterClickerZombies = 0;
		}
	}

	/// <summary>
	/// The cap applies in thousands: one sprite for every 1000 zombies per second, up to
	/// intManuallyToInt sprites. With a cap of 200, 50,000 per second gives 50 sprites and 500,000
	/// gives 200.
	/// </summary>
	public void popZombiesByOwnedShop (){
		//Pour afficher le nombre max d'individus apparaissants (on divise par mille seulement si le nombre max de zombies à apparaître permis est inferieur au nombre de zombies créés en une seconde. Exemple : si nous avons 999 individus créés en 1 seconde et que le nombre max égal 200, alors ce ne sera que 200 individus qui apparaîtront. (on initialise le nombre max w/o upgrade à 200). Voir sur l'OPTIONS::RENDERING OPTIONS
		if(zombiePerSecond > (intManuallyToInt * 1000)){
			tempZombiePlafondParSecondToPop = intManuallyToInt;
		}
		else{
			tempZombiePlafondParSecondToPop = (zombiePerSecond / 1000);
		}
		// The loop runs while i is below a double, so fractions round up. For example, 1,500 per
		// second gives 1.5, which spawns 2 sprites.
		for (int i = 0; i < tempZombiePlafondParSecondToPop; i++) {
			tempZombieSpriteClone = Instantiate (ZombieSpritePrefab, new Vector3 (-2.7f, 0.8f, 0), Quaternion.identity) as GameObject;
		}
	}
	
	/// <summary>
	/// Sets the window tint from a static counter on whiteZombieScript. At 0 the tint comes from
	/// the player's sliders, at 1 or 2 it is a fixed green, and at 3 or more it is a dark red. The
	/// temp slider values are overwritten each frame while the counter is not zero.
	/// </summary>
	public void WhiteZombieHover(){
		if(whiteZombieScript.numberOfTurnsCounter == 0){
			colorToChange = new Color32((byte)VSliderValueR, (byte)VSliderValueV, (byte)VSliderValueB, 255);
		}
		else if (whiteZombieScript.numberOfTurnsCounter >= 1 && whiteZombieScript.numberOfTurnsCounter < 3){
			tempVSliderValueR = 141;
			tempVSliderValueV = 198;
			tempVSliderValueB = 63;
			colorToChange = new Color32((byte)tempVSliderValueR, (byte)tempVSliderValueV, (byte)tempVSliderValueB, 255);
		}
		else if (whiteZombieScript.numberOfTurnsCounter >= 3){
			tempVSliderValueR = 128;
			tempVSliderValueV = 0;
			tempVSliderValueB = 0;
			colorToChange = new Color32((byte)tempVSliderValueR, (byte)tempVSliderValueV, (byte)tempVSliderValueB, 255);
		}
	}
	
	//RESET SOFT/HARD//
	public void ResetSoft(){
		if(@bool == true){
			actualLevel += 1;
			nextLevel += 1;
			// Example: x of about 0.00696 needs about 25,000 zombies to fill the bar. After one
			// reset, x of about 0.00348 needs about 50,000.
			x = x / 2;
			progressionWidth = 0;
			@bool = false;
		}

		//ONLY GAME01
		generalCounter = 0; //ONLY GAME01
		generalCounterThisGame = 0;
		dayR = 0;
		hourR = 0;
		minuteR = 0;
		secondR = 0;
		priceArray.Clear();
		priceArray.Add(50, 500, 7777, 32500, 99000, 666666, 1900000, 9500000, 99999999);
		// Writes by index, so ownArray must already hold nbrShop entries, as Awake provides.
		for (int i = 0; i < nbrShop; i++) {
			ownArray[i] = 0;
		}
		
		
		
		SavePlayerPrefs();
	}

	/// <summary>
	/// Restores the state written by SavePlayerPrefs. Doubles are read back from strings, and an
	/// empty string becomes "0" so the conversion does not fail. GetInt and GetFloat give 0 for
	/// keys that were never saved.
	/// </summary>
	public void PlayerPreferenceLoad(){
		//INCREMENT
		generalCounterTemp = PlayerPrefs.GetString("generalCounterPref");
		if (generalCounterTemp == string.Empty) generalCounterTemp = "0";
		generalCounter = System.Convert.ToDouble (generalCounterTemp);
		generalCounterThisGameTemp = PlayerPrefs.GetString("generalCounterThisGamePref");
		if (generalCounterThisGameTemp == string.Empty) generalCounterThisGameTemp = "0";
		generalCounterThisGame = System.Convert.ToDouble (generalCounterThisGameTemp);
		generalCounterAllGameTemp = PlayerPrefs.GetString("generalCounterAllGamePref");
		if (generalCounterAllGameTemp == string.Empty) generalCounterAllGameTemp = "0";
		generalCounterAllGame = System.Convert.ToDouble (generalCounterAllGameTemp);
		//ONETIMEPLAY
		gameHasStarded = PlayerPrefsX.GetBool("gameHasStardedPref");

		//GENERAL COLOR
		VSliderValueR = PlayerPrefs.GetInt("VSliderValueRPref");
		VSliderValueV = PlayerPrefs.GetInt("VSliderValueVPref");
		VSliderValueB = PlayerPrefs.GetInt("VSliderValueBPref");
		
		////DEBUG
		tempTotalDebug = PlayerPrefs.GetInt("tempTotalDebugPref");
		tempValueCounterArrayDebug = PlayerPrefs.GetInt("tempValueCounterArrayDebugPref");
		tempOwnArrayDebug = PlayerPrefs.GetInt("tempOwnArrayDebugPref");
		
		////OPTIONS
		//STARTEDTIME
		startedDate = PlayerPrefs.GetString("startedDatePref");
		startedTime = PlayerPrefs.GetFloat("startedTimePref");
		playingTime = PlayerPrefs.GetFloat("playingTimePref");
		//TOGGLE OPTIONS
		toggleBool = PlayerPrefsX.GetBool("toggleBoolPref");
		toggleBoolFPS = PlayerPrefsX.GetBool("toggleBoolFPSPref");
		toggleBoolShowOnClick = PlayerPrefsX.GetBool("toggleBoolShowOnClickPref");
		toggleBoolShowOnPop = PlayerPrefsX.GetBool("toggleBoolShowOnPopPref");
		
		//STATS
		clickValue = PlayerPrefs.GetInt("clickValuePref");
		tempCounterClickerZombies = PlayerPrefs.GetInt("tempCounterClickerZombiesPref");
		progressionWidth = PlayerPrefs.GetFloat("progressionWidthPref");
		actualLevel = PlayerPrefs.GetInt("actualLevelPref");
		nextLevel = PlayerPrefs.GetInt("nextLevelPref");
		@bool = PlayerPrefsX.GetBool("boolPref");
		xTemp = PlayerPrefs.GetString("xPref");
		if (xTemp == string.Empty) xTemp = "0";
		x = System.Convert.ToDouble (xTemp);
		zombiePerSecondTemp = PlayerPrefs.GetString("zombiePerSecondPref");
		if (zombiePerSecondTemp == string.Empty) zombiePerSecondTemp = "0";
		zombiePerSecond = System.Convert.ToDouble (zombiePerSecondTemp);
		//POPULATION
		tempZombiePlafondParSecondToPopTemp = PlayerPrefs.GetString("tempZombiePlafondParSecondToPopPref");
		if (tempZombiePlafondParSecondToPopTemp == string.Empty) tempZombiePlafondParSecondToPopTemp = "0";
		tempZombiePlafondParSecondToPop = System.Convert.ToDouble (tempZombiePlafondParSecondToPopTemp);
		//DAY
		day = PlayerPrefs.GetInt("dayPref");
		hour = PlayerPrefs.GetInt("hourPref");
		minute = PlayerPrefs.GetInt("minutePref");
		second = PlayerPrefs.GetInt("secondPref");
		dayString = PlayerPrefs.GetString("dayStringPref");
		hourString = PlayerPrefs.GetString("hourStringPref");
		//DAY PLAYED SINCE LAST RESET
		dayR = PlayerPrefs.GetInt("dayRPref");
		hourR = PlayerPrefs.GetInt("hourRPref");
		minuteR = PlayerPrefs.GetInt("minuteRPref");
		secondR = PlayerPrefs.GetInt("secondRPref");
		dayStringR = PlayerPrefs.GetString("dayStringRPref");
		hourStringR = PlayerPrefs.GetString("hourStringRPref");
		//FPS
		intManually = PlayerPrefs.GetString("intManuallyPref");
		// Loaded for completeness. Update re-parses intManually every frame and overwrites this
		// value.
		intManuallyToInt = PlayerPrefs.GetInt("intManuallyToIntPref");
		//CLICK
		totalClickOnEarthTemp = PlayerPrefs.GetString("totalClickOnEarthPref");
		if (totalClickOnEarthTemp == string.Empty) totalClickOnEarthTemp = "0";
		totalClickOnEarth = System.Convert.ToDouble (totalClickOnEarthTemp);
		//White Zombie
		tempGeneralCounter = PlayerPrefs.GetInt("tempGeneralCounterPref");
		//POPULATION
		randomPopHuman = PlayerPrefs.GetInt("randomPopHumanPref");
		randomPopHumanValue1	 = PlayerPrefs.GetInt("randomPopHumanValue1Pref");
		randomPopHumanValue2 = PlayerPrefs.GetInt("randomPopHumanValue2Pref");
		//RESET
		resetBool = PlayerPrefsX.GetBool("resetBoolPref");
		
		//SHOP
		//OWNED
		for (int i = 0; i < nbrShop; i++) {
			ownArray[i] = PlayerPrefs.GetInt("ownArray"+i);
			//PRICE
			string priceTemp = PlayerPrefs.GetString("priceArray"+i);
			if (priceTemp == string.Empty) priceTemp = "0";
			priceArray[i] = System.Convert.ToDouble (priceTemp);
		}
		
		//UPGRADE
		for (int i = 0; i < nbrUpgrade; i++) upgradeBought[i] = PlayerPrefsX.GetBool("upBought"+i);
	}
	
	/// <summary>
	/// Writes all progress and options to PlayerPrefs, mostly under the same keys
	/// PlayerPreferenceLoad reads. It first starts waitForsave, so the "Game Saved !" label shows
	/// for two seconds.
	/// </summary>
	public void SavePlayerPrefs(){
		StartCoroutine(waitForsave());
		//RANDOM
		PlayerPrefs.SetInt("randomValue", randomValue);
		//ONETIMEPLY
		PlayerPrefsX.SetBool("gameHasStardedPref", gameHasStarded);
		PlayerPrefsX.SetBool("initialStepPref", initialStep);
		//INCREMENT
		PlayerPrefs.SetString("generalCounterPref", generalCounter.ToString());
		PlayerPrefs.SetString("generalCounterThisGamePref", generalCounterThisGame.ToString());
		PlayerPrefs.SetString("generalCounterAllGamePref", generalCounterAllGame.ToString());
		
		//GENERAL COLOR
		PlayerPrefs.SetInt("VSliderValueRPref", VSliderValueR);
		PlayerPrefs.SetInt("VSliderValueVPref", VSliderValueV);
		PlayerPrefs.SetInt("VSliderValueBPref", VSliderValueB);
		
		////DEBUG
		PlayerPrefs.SetInt("tempTotalDebugPref", tempTotalDebug);
		PlayerPrefs.SetInt("tempValueCounterArrayDebugPref", tempValueCounterArrayDebug);
		PlayerPrefs.SetInt("tempOwnArrayDebugPref", tempOwnArrayDebug);
		
		////OPTIONS
		//STARTEDTIME
		PlayerPrefs.SetString("startedDatePref", startedDate);
		PlayerPrefs.SetFloat("startedTimePref", startedTime);
		PlayerPrefs.SetFloat("playingTimePref", playingTime);
		//TOGGLE OPTIONS
		PlayerPrefsX.SetBool("toggleBoolPref", toggleBool);
		PlayerPrefsX.SetBool("toggleBoolFPSPref", toggleBoolFPS);
		PlayerPrefsX.SetBool("toggleBoolShowOnClickPref", toggleBoolShowOnClick);
		PlayerPrefsX.SetBool("toggleBoolShowOnPopPref", toggleBoolShowOnPop);
		
		//STATS
		PlayerPrefs.SetInt("clickValuePref", clickValue);
		PlayerPrefs.SetInt("tempCounterClickerZombiesPref", tempCounterClickerZombies);
		PlayerPrefs.SetFloat("progressionWidthPref", progressionWidth);
		PlayerPrefs.SetInt("actualLevelPref", actualLevel);		
		PlayerPrefs.SetInt("tempActualLevelPref", (int)tempActualLevel);
		PlayerPrefs.SetInt("nextLevelPref", nextLevel);
		PlayerPrefsX.SetBool("boolPref", @bool);
		PlayerPrefs.SetString("xPref", x.ToString());
		PlayerPrefs.SetString("zombiePerSecondPref", zombiePerSecond.ToString());
		//POPULATION
		PlayerPrefs.SetString("tempZombiePlafondParSecondToPopPref", tempZombiePlafondParSecondToPop.ToString());
		//DAY
		PlayerPrefs.SetInt("dayPref", day);
		PlayerPrefs.SetInt("hourPref", hour);
		PlayerPrefs.SetInt("minutePref", minute);
		PlayerPrefs.SetInt("secondPref", second);
		PlayerPrefs.SetString("dayStringPref", dayString.ToString());
		PlayerPrefs.SetString("hourStringPref", hourString.ToString());
		//DAY PLAYED SINCE LAST RESET
		PlayerPrefs.SetInt("dayRPref", dayR);
		PlayerPrefs.SetInt("hourRPref", hourR);
		PlayerPrefs.SetInt("minuteRPref", minuteR);
		PlayerPrefs.SetInt("secondRPref", secondR);
		PlayerPrefs.SetString("dayStringRPref", dayStringR.ToString());
		PlayerPrefs.SetString("hourStringRPref", hourStringR.ToString());
		//FPS
		PlayerPrefs.SetString("intManuallyPref", intManually.ToString());
		PlayerPrefs.SetInt("intManuallyToIntPref", intManuallyToInt);
		
		//STATS TEMP
		PlayerPrefs.SetInt("tempGeneralCounterPref", tempGeneralCounter);
		//POPULATION
		PlayerPrefs.SetInt("randomPopHumanPref", randomPopHuman);
		//POPULATION HUMAN
		PlayerPrefs.SetInt("randomPopHumanValue1Pref", randomPopHumanValue1);
		PlayerPrefs.SetInt("randomPopHumanValue2Pref", randomPopHumanValue2);

		PlayerPrefs.SetString("totalClickOnEarthPref", totalClickOnEarth.ToString());
		
		//RESET
		PlayerPrefsX.SetBool("resetBoolPref", resetBool);
		
		//OWNED
		int minOwn = 0;
		double minPrice = 0;
		for (int i = 0; i < nbrShop; i++) {
			minOwn = (int)ownArray[i];
			PlayerPrefs.SetInt("ownArray"+i, minOwn);
			minPrice = System.Convert.ToDouble(priceArray[i]);
			// F0 rounds to a whole number with no decimals. For example, a stored price of 55.635
			// is saved as "56".
			string mystring = minPrice.ToString("F0"); // F0 means the number of decimal if number getting with anoter method, wasn't get properly
			PlayerPrefs.SetString("priceArray"+i, mystring);
		}
		
		//UPGRADE
		bool minBought = false;
		// Saves each upgrade's bought flag under "upBought" plus its index, matching the load
		// loop.
		for (int i = 0; i < nbrUpgrade; i++) {
			minBought = (bool)upgradeBought[i];
			PlayerPrefsX.SetBool("upBought"+i, minBought);
		}
	}
	
	//GUI
	public Vector3 scale;
	public float originalWidth = 960f;
	public float originalHeight = 600f;
	
	/// <summary>
	/// Example: on a 1920x1200 screen the scale is (2, 2), so every rectangle in the 960x600 layout
	/// is drawn twice as large.
	/// </summary>
	public void ResizeGuiMatrix(){
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1f;
	}
		
	public void OnGUI(){
		
		// Applies the scale so that every later rectangle can use fixed 960x600 coordinates.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.depth = 1;
		
		//SAVING TEXT LABEL
		if(ifSaved == true) GUI.Label (new Rect (10, 485, 150, 100), "Game Saved !", myOptions);
		
		//FILTERAGE
		char c = Event.current.character;
		// Replaces any typed non-digit character with '\0' before the text field reads the event,
		// so the sprite-cap field accepts digits only.
		if (!char.IsDigit(c)) Event.current.character='\0';

		//CLICK BY MULTIPLIER
		int baseClickValue = 1;
		if((bool)upgradeBought[2] == true) baseClickValue = 2; //Upgrade Click Better
		if((bool)upgradeBought[6] == true) baseClickValue = 5; //Upgrade Click Faster
		if((bool)upgradeBought[12] == true) baseClickValue = 20; //Upgrade Click Stronger
		if((bool)upgradeBought[18] == true) baseClickValue = 100; //Upgrade Clicker Master
		clickValue = baseClickValue * multiplier;
		
		//COUNTERS
		int totalOwn = 0;
		int minOwn = 0;
		int minValueCounter = 0;
		double minZombiePerSecond = 0;
		zombiePerSecond = 0;
		//FOR EACH SHOPS
		for (int i = 0; i < nbrShop; i++) {
			minOwn = (int)ownArray[i];
			minValueCounter = (int)valueCounterArray[i];
			//OWNED
			totalOwn += minOwn; //nombre total de shop acheté par le joueur
			//COUNT
			minZombiePerSecond = multiplier * (minValueCounter * minOwn);
			zombiePerSecond += minZombiePerSecond + (minZombiePerSecond * actualLevel * 10)/100;
		}
		
		//A MODE Pile
		
		//SHOP
		GUI.Box(new Rect(0, 0, 960, 640), new GUIContent(string.Empty, "invisibleShopBox"), myBox);
		GUIStyle myStylePriceTemp = new GUIStyle();
		myStylePriceTemp.normal.textColor = Color.white;
		GUI.skin = skinShop;
		// The shop scroll view. With an offset of ±1000 it lies outside the layout, so its buttons
		// cannot be clicked.
		scrollPositionShop = GUI.BeginScrollView (new Rect (646 + positionementShop, 52, 308, 448), scrollPositionShop, new Rect(0 + positionementShop, 0, 200, scrollContentHeightShop));
		//BOUCLE FOR
		int shopsShown = 0;
		string tempName = string.Empty;
		string tempIsHovered = string.Empty;
		bool tempIsReached = false;
		double tempPriceArray = 0;
		int tempOwnArray = 0;
		int tempValueCounterArray = 0;
		for (int i = 0; i < nbrShop; i++) {
			//PRICE NAME OWN
			tempName = (string)shopNameArray[i];
			tempIsHovered = (string)isHoveredArray[i];
			tempIsReached = (bool)isReachedArray[i];
			tempPriceArray = System.Convert.ToDouble(priceArray[i]);
			tempOwnArray = (int)ownArray[i];
			tempValueCounterArray = (int)valueCounterArray[i];
			// Caps the displayed price. The capped value is also the one compared and charged on
			// BUY, and it is the base of the next price.
			if(tempPriceArray >= (999999999999999)) tempPriceArray = (999999999999999); //permet de limiter le prix affiché du shop
			
			// Only unlocked shops are drawn. Rows are placed by shop index times 150, not by how
			// many rows are shown.
			if(gameHasStarded == true && tempIsReached == true){
				GUI.DrawTexture(new Rect(0 + positionementShop, 20 + i * 150, 426, 100), shopTextureArray[i]); //Shop Logo
				GUI.Label(new Rect(0 + positionementShop, 23 + i * 150, 280, 20), new GUIContent(tempName, tempIsHovered)); //Shop Name
				GUI.Label(new Rect(0 + positionementShop, 54 + i * 150, 280, 29), "price"); //Price Label
				GUI.Label(new Rect(0 + positionementShop, 72 + i * 150, 280, 29), tempPriceArray.ToString("N0"), myStylePrice); //Price Value
				GUI.Label(new Rect(10 + positionementShop, 130 + i * 150, 280, 29), "OWN : " + ownArray[i], myStylePriceTemp);
				if(GUI.Button (new Rect (230 + positionementShop, 90 + i * 150, 50, 29), new GUIContent("BUY", "shopButton"))){ //TEXT
					// BUY subtracts the price rounded through float. The owned count goes up by 1,
					// or by 2 for pills with upgrade 16. The new price is old + round(old/8) −
					// old·k/6850, where k is 50, 25, 10 or 5 for the best price upgrade owned. For
					// example, BITE at 50 with no discount goes to 56.
					if(generalCounter >= tempPriceArray){
						generalCounter -= Mathf.Round ((float)tempPriceArray);
						ownArray[i] = tempOwnArray + 1;
						if((bool)upgradeBought[16] == true && (string)shopNameArray[i] == (string)shopNameArray[8]) ownArray[i] = tempOwnArray + 2;
						//PRICE
						if((bool)upgradeBought[14] == true) priceArray[i] = tempPriceArray + (Mathf.Round ((float)(tempPriceArray/8)) - (((tempPriceArray * 50) / 6850))); //Reduction Of Stocks UPGRADE
						else if((bool)upgradeBought[10] == true) priceArray[i] = tempPriceArray + (Mathf.Round ((float)(tempPriceArray/8)) - (((tempPriceArray * 25) / 6850))); //Lazy Clicker UPGRADE
						else if((bool)upgradeBought[7] == true) priceArray[i] = tempPriceArray + (Mathf.Round ((float)(tempPriceArray/8)) - (((tempPriceArray * 10) / 6850))); //Winter Sales UPGRADE
						else if((bool)upgradeBought[1] == true) priceArray[i] = tempPriceArray + (Mathf.Round ((float)(tempPriceArray/8)) - (((tempPriceArray * 5) / 6850))); //Boxing Day UPGRADE
						else priceArray[i] = tempPriceArray + Mathf.Round ((float)(tempPriceArray/8));
					}
				}
				//NBR SHOP SHOWN!
				shopsShown += 1;
			}
			// Set on every loop pass, so the final value comes from the last pass: 0 unless at
			// least four shops are shown, then 150 per shown shop. For example, five shops give
			// 750.
			scrollContentHeightShop = 0;
			if (shopsShown - 1 >= 3) scrollContentHeightShop = shopsShown * 150;
		}
		GUI.EndScrollView();
		
		// Draws the scrollbar-area box once the fourth shop is unlocked, which is when the shop
		// list can scroll.
		if(gameHasStarded == true && (bool)isReachedArray[3] == true){
			GUI.Box (new Rect (939 + positionementShop, 52, 16, 448), new GUIContent(string.Empty, "shopButton"));
		}

		//STATS
		GUI.skin = skinShop;
		// The extras scroll view. Its sections sit at fixed offsets: level 0, options 270, stats
		// 550, rendering 1100, colour 1550, credits 1760.
		scrollPositionExtra = GUI.BeginScrollView (new Rect (646 + positionementExtra, 52, 308, 448), scrollPositionExtra, new Rect(0 + positionementExtra, 0, 200, scrollContentHeightStats));
		GUI.skin = skinStats;
		//HEAD LINE //STATS
		int stats0 = 0;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + stats0, 308, 50), "level progress");
		GUI.color = colorDefault;
		GUI.Label (new Rect (10, 45, 300, 150), "you have to reach", myStats);
		// Number of zombies that fills the bar, 174 / x. At the start this is about 25,000.
		GUI.Label (new Rect (10, 57, 300, 150), ((174 / x)).ToString("F0"), myStats);
		GUI.Label (new Rect (10, 69, 300, 150), "of actual number of zombies", myStats);
		GUI.Label (new Rect (10, 81, 300, 150), "to complete the progress bar", myStats);
		// Bar width = x × balance, limited to the range 0 to 174. Once full, @bool stays true
		// until ResetSoft, even if spending lowers the balance.
		progressionWidth = (float)(x * generalCounter);
		if (progressionWidth < 0) progressionWidth = 0;
		if (progressionWidth >= 174) {
			progressionWidth = 174; //WIN LEVEL
			@bool = true;
			GUI.color = colorRed;
			// The style is shared by many labels, so its font size is changed for this one label
			// and then restored.
			myStats.fontSize = 12;
			GUI.Label (new Rect (10, 150, 300, 150), shouldReset, myStats);
			myStats.fontSize = 10;
			GUI.color = colorDefault;
		}
		//DESSIN DE LA PROGRESSION BAR
		GUI.DrawTexture (new Rect (64, 115, 180, 3), whiteSeparator);
		GUI.DrawTexture (new Rect (64, 138, 180, 3), whiteSeparator);
		GUI.DrawTexture (new Rect (64, 118, 3, 20), whiteSeparator);
		GUI.DrawTexture (new Rect (241, 118, 3, 20), whiteSeparator);
		GUI.Label (new Rect (10, 118, 50, 50), "" + actualLevel);
		GUI.Label (new Rect (248, 118, 50, 50), "" + nextLevel);
		GUI.DrawTexture (new Rect (67, 118,  progressionWidth, 20), greenSeparator);
		GUI.Label (new Rect (10, 175, 300, 150), "Each level gives you 10% more of", myStats);
		GUI.Label (new Rect (10, 187, 300, 150), "total production than previous level", myStats);
		GUI.Label (new Rect (10, 199, 300, 150), "and unlock new upgrades", myStats);
		GUI.Label (new Rect (10, 221, 300, 150), "to level up, reset when", myStats);
		GUI.Label (new Rect (10, 233, 300, 150), "the progress bar is full", myStats);
		myStats.fontSize = 24;
		// Percentage shown is width / 1.74, rounded down. For example, 12,500 zombies give about
		// 87 px, shown as 50 %.
		GUI.Label (new Rect (10, 120, 300, 150), Mathf.Floor(progressionWidth/1.74f).ToString("F0") + "%", myStats);
		myStats.fontSize = 10;
		
		//CREDITS //STATS
		int stats1760 = 1760;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + stats1760, 308, 50), "CREDITS");
		GUI.color = colorDefault;
		myStats.fontSize = 24;
		GUI.Label (new Rect (10, 50 + stats1760, 300, 150), "ZOMBY FACTORY", myStats);
		myStats.fontSize = 10;
		GUI.Label (new Rect (10, 70 + stats1760, 300, 150), "                      V0.98", myStats);
		GUI.Label (new Rect (10, 82 + stats1760, 300, 150), "Developed by", myStats);
		GUI.Label (new Rect (10, 94 + stats1760, 300, 150), "Sam PORTER", myStats);
		GUI.Label (new Rect (10, 124 + stats1760, 300, 150), "Special Thanks to", myStats);
		GUI.Label (new Rect (10, 136 + stats1760, 300, 150), "Nimbo ", myStats);
		GUI.Label (new Rect (10, 176 + stats1760, 300, 150), "This indie game is based on", myStats);
		GUI.Label (new Rect (10, 188 + stats1760, 300, 150), "the Cookie Clicker Concept", myStats);
		//Cookie Source
		GUI.Label (new Rect (10, 210 + stats1760, 300, 150), "You can check this AWESOMe game on", myStats);
		GUI.Box (new Rect (10, 222 + stats1760, 300, 20), new GUIContent(string.Empty, "shopButton"));
		// ExternalEval runs JavaScript in the page that hosts a web build and opens the page in a
		// new tab.
		if(GUI.Button (new Rect(10, 222 + stats1760, 300, 20), "orteil.dashnet.org/cookieclicker", myStats)){
			this.audio.Play();
			Application.ExternalEval("window.open('http://orteil.dashnet.org/cookieclicker/', '_blank')"); //dont't loss your game progression
		}
		//My Website
		GUI.Label (new Rect (10, 220 + stats1760 + 50, 300, 150), "All rights reserved", myStats);
		GUI.Box (new Rect (10, 232 + stats1760 + 50, 300, 20), new GUIContent(string.Empty, "shopButton"));
		if(GUI.Button (new Rect (10, 232 + stats1760 + 50, 300, 150), "studio.example" , myStats)){
			this.audio.Play();
			Application.ExternalEval("window.open('http://studio.example', '_blank')");
		}
		GUI.Label (new Rect (10, 244 + stats1760 + 50, 300, 150), "2014", myStats);
		GUI.color = colorToChange;
		GUI.Label (new Rect (5, 280 + stats1760 + 50, 300, 150), logo);
		GUI.color = colorDefault;
		
		//RGB COLOR PICKER //STATS
		int colorStats = 1550;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + colorStats, 308, 50), "Window Color");
		GUI.color = colorDefault;
		GUI.Label (new Rect (0, 40 + colorStats, 308, 50), "R    G    B"); 
		
		//COLOR BLACK OR ALTER EGO
		if(whiteZombieScript.numberOfTurnsCounter == 0){
			VSliderValueR = (int)GUI.VerticalSlider(new Rect(73, 65 + colorStats, 40, 85), VSliderValueR, 0, 255);
			GUI.Box(new Rect(73, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (-74, 160 + colorStats, 308, 50), string.Empty + VSliderValueR);
			VSliderValueV = (int)GUI.VerticalSlider(new Rect(148, 65 + colorStats, 40, 85), VSliderValueV, 0, 255);
			GUI.Box(new Rect(148, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (0, 160 + colorStats, 308, 50), string.Empty + VSliderValueV);
			VSliderValueB = (int)GUI.VerticalSlider(new Rect(223, 65 + colorStats, 40, 85), VSliderValueB, 0, 255);
			GUI.Box(new Rect(223, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (74, 160 + colorStats, 308, 50), string.Empty + VSliderValueB);
		}
		else if (whiteZombieScript.numberOfTurnsCounter >= 1){
			tempVSliderValueR = (int)GUI.VerticalSlider(new Rect(73, 65 + colorStats, 40, 85), tempVSliderValueR, 0, 255);
			GUI.Box(new Rect(73, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (-74, 160 + colorStats, 308, 50), string.Empty + tempVSliderValueR);
			tempVSliderValueV = (int)GUI.VerticalSlider(new Rect(148, 65 + colorStats, 40, 85), tempVSliderValueV, 0, 255);
			GUI.Box(new Rect(148, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (0, 160 + colorStats, 308, 50), string.Empty + tempVSliderValueV);
			tempVSliderValueB = (int)GUI.VerticalSlider(new Rect(223, 65 + colorStats, 40, 85), tempVSliderValueB, 0, 255);
			GUI.Box(new Rect(223, 65 + colorStats, 12, 85), new GUIContent(string.Empty, "colorButton"), myBox);
			GUI.Label (new Rect (74, 160 + colorStats, 308, 50), string.Empty + tempVSliderValueB);
		}
		
		//STATS //STATS
		int stats550 = 550;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + stats550, 308, 50), "STATS");
		GUI.color = colorDefault;
		GUI.Label (new Rect (0, 40 + stats550, 308, 50), "- actual number of zombies - \n\n" + generalCounter.ToString("N0"), myStats);
		GUI.Label (new Rect (0, 90 + stats550, 308, 50), "- total number of zombies (this game) - \n\n" + generalCounterThisGame.ToString("N0"), myStats);
		GUI.Label (new Rect (0, 140 + stats550, 308, 50), "- total number of zombies (all time) - \n\n" + generalCounterAllGame.ToString("N0"), myStats);
		GUI.Label (new Rect (0, 190 + stats550, 308, 50), "- total click on earth (all time) - \n\n" + totalClickOnEarth, myStats);
		GUI.Label (new Rect (0, 240 + stats550, 308, 50), "- game started - \n\n" + startedDate, myStats);
		// Chooses the plural word only above one. A count of exactly 1 keeps the word chosen on
		// the last call.
		if(day > 1) dayString = " days ";
		if(day <= 0) dayString = " day ";
		if(hour > 1) hourString = " hours ";
		if(hour <= 0) hourString = " hour ";
		GUI.Label (new Rect (0, 290 + stats550, 308, 50), "- you play for -", myStats);
		// Leaves out days when there are none, and leaves out hours as well when there are none.
		if(day > 0) GUI.Label (new Rect (0, 302 + stats550, 308, 50), day + dayString + hour + hourString + minute + " min " + second + " sec ", myStats);
		else if(day <= 0 && hour > 0) GUI.Label (new Rect (0, 302 + stats550, 308, 50), hour + hourString + minute + " min " + second + " sec ", myStats);
		else if(hour <= 0) GUI.Label (new Rect (0, 302 + stats550, 308, 50), minute + " min " + second + " sec ", myStats);
		
		/////////
		if(dayR > 1) dayStringR = " days ";
		if(dayR <= 0) dayStringR = " day ";
		if(hourR > 1) hourStringR = " hours ";
		if(hourR <= 0) hourStringR = " hour ";
		GUI.Label (new Rect (0, 340 + stats550, 308, 50), "- time played for(since) last reset -", myStats);
		if(dayR > 0) GUI.Label (new Rect (0, 352 + stats550, 308, 50), dayR + dayStringR + hourR + hourStringR + minuteR + " min " + secondR + " sec ", myStats);
		else if(dayR <= 0 && hourR > 0) GUI.Label (new Rect (0, 352 + stats550, 308, 50), hourR + hourStringR + minuteR + " min " + secondR + " sec ", myStats);
		else if(hourR <= 0) GUI.Label (new Rect (0, 352 + stats550, 308, 50), minuteR + " min " + secondR + " sec ", myStats);
		/////////
		
		GUI.Label (new Rect (0, 390 + stats550, 308, 50), "- total stuff owned - \n\n" + totalOwn, myStats);
		GUI.Label (new Rect (0, 440 + stats550, 308, 50), "- production of zombies per second - \n\n" + zombiePerSecond, myStats);
		GUI.Label (new Rect (0, 490 + stats550, 308, 50), "- production of zombies per click - \n\n" + clickValue, myStats);
		//OPTIONS //OPTIONS
		int options270 = 270;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + options270, 308, 50), "Saving OPTIONS");
		GUI.color = colorDefault;
		toggleBool = GUI.Toggle (new Rect (200, 43 + options270, 18, 18), toggleBool, string.Empty);
		GUI.Label (new Rect (-10, 50 + options270, 308, 50), "AUTOSAVE  ", myOptions);
		GUI.Label (new Rect (5, 80 + options270, 308, 50), "-save every 60 seconds -", myStats);
		GUI.Box (new Rect (200, 43 + options270, 18, 18), new GUIContent(string.Empty, "shopButton"), myBox);
		// While ifSaved is true the button only plays a sound, so saves cannot repeat within two
		// seconds.
		if(ifSaved == true){ //WAIT
			if(GUI.Button (new Rect (0, 110 + options270, 308, 40), new GUIContent("save", "shopButton"), myOptionsBtn)){
				this.audio.Play();
			}
		}
		else if (!ifSaved){
			if(GUI.Button (new Rect (0, 110 + options270, 308, 40), new GUIContent("save", "shopButton"), myOptionsBtn)){ //TEXT
					SavePlayerPrefs();
				this.audio.Play();
			}
		}
		// Soft reset takes effect at once, with no confirmation.
		if(GUI.Button (new Rect (0, 160 + options270, 308, 40), new GUIContent("soft reset\n\nyou up your level", "shopButton"), myOptionsBtn)) {
			ResetSoft();
			this.audio.Play();
			}//TEXT
		// Hard reset only opens the confirmation panel drawn further down.
		if(GUI.Button (new Rect (0, 210 + options270, 308, 40), new GUIContent("hard reset\n\ndelete all", "shopButton"), myOptionsBtn)){ //TEXT
				resetBool = true;
			this.audio.Play();
		}
		
		//RENDERING //RENDERING
		int renderings = 1100;
		GUI.color = colorToChange;
		GUI.Label (new Rect (0, 10 + renderings, 308, 50), "Rendering OPTIONS");
		GUI.color = colorDefault;
		GUI.Label (new Rect (-10, 50 + renderings, 308, 50), "SHOW FPS  ", myOptions);
		toggleBoolFPS = GUI.Toggle (new Rect (200, 43 + renderings, 18, 18), toggleBoolFPS, string.Empty);
		// Enables or disables the FPS text on every call to match the toggle.
		if(toggleBoolFPS == true) FPS.enabled = true;
		if(toggleBoolFPS == false) FPS.enabled = false;
		GUI.Label (new Rect (0, 68 + renderings, 300, 150), "60 FRAMES PER SECOND IS GOOD", myStats);
		GUI.Label (new Rect (0, 80 + renderings, 300, 150), "LESS MAY AFFECT PLAYER'S EXPERIENCE", myStats);
		//SHOW ZOMBIES CREATED AUTOMATICALY
		GUI.Label (new Rect (0, 120 + renderings, 308, 50), "SHOW ZOMBIES CREATED", myOptions);
		GUI.Label (new Rect (0, 140 + renderings, 308, 50), "AUTOMATICALY", myOptions);
		GUI.Label (new Rect (0, 160 + renderings, 300, 150), "Disable it if your FPS is too low", myStats);
		toggleBoolShowOnPop = GUI.Toggle (new Rect (136, 172 + renderings, 18, 18), toggleBoolShowOnPop, string.Empty);
		//SHOW ZOMBIES CREATED ON MOUSE CLICK
		GUI.Label (new Rect (0, 220 + renderings, 308, 50), "SHOW ZOMBIES CREATED", myOptions);
		GUI.Label (new Rect (0, 240 + renderings, 308, 50), "ON MOUSE CLICK", myOptions);
		GUI.Label (new Rect (0, 260 + renderings, 300, 150), "Disable it if your FPS is too low", myStats);
		toggleBoolShowOnClick = GUI.Toggle (new Rect (136, 272 + renderings, 18, 18), toggleBoolShowOnClick, string.Empty);
		// Spawns a click sprite on this pass if the option is on. When it is off, the click count
		// keeps growing and is saved.
		if(toggleBoolShowOnClick == true) CounterClickerZombies ();
		//ADJUST MANUALLY
		GUI.Label (new Rect (0, 320 + renderings, 308, 50), "ADJUST MANUALLY", myOptions);
		GUI.Label (new Rect (0, 340 + renderings, 308, 50), "THE NUMBER MAX OF", myOptions);
		GUI.Label (new Rect (0, 360 + renderings, 308, 50), "ZOMBIES ARE POPPING", myOptions);
		GUI.Label (new Rect (0, 382 + renderings, 300, 150), "by default : 200", myStats);
		GUI.Label (new Rect (-40, 406 + renderings, 308, 50), "YOUR VALUE", myOptions);
		GUI.color = new Color32(128, 0, 0, 255);
		// Up to three characters, digits only because of the filter at the top, so the cap is 0 to
		// 999.
		intManually = GUI.TextField (new Rect (185, 406 + renderings, 80, 50), intManually, 3, myOptions);
		GUI.color = colorDefault;
		GUI.DrawTexture (new Rect (185, 397 + renderings, 3, 24), tempTextureColor);
		GUI.DrawTexture (new Rect (246, 397 + renderings, 3, 24), tempTextureColor);
		GUI.DrawTexture (new Rect (185, 421 + renderings, 64, 3), tempTextureColor);
		GUI.DrawTexture (new Rect (185, 397 + renderings, 64, 3), tempTextureColor);
		GUI.Box (new Rect (185, 400 + renderings, 64, 24), new GUIContent(string.Empty, "ButtonText"), myBox);
		GUI.Box (new Rect (200, 43 + renderings, 18, 18), new GUIContent(string.Empty, "shopButton"), myBox);
		GUI.Box (new Rect (136, 172 + renderings, 18, 18), new GUIContent(string.Empty, "shopButton"), myBox);
		GUI.Box (new Rect (136, 272 + renderings, 18, 18), new GUIContent(string.Empty, "shopButton"), myBox);
		
		//STATS POSITION
		GUI.EndScrollView();
		GUI.Box (new Rect (939 + positionementExtra, 52, 16, 448), new GUIContent(string.Empty, "shopButton"));

		//TOP BARRE //CONSTRUCTION DE LA FENETRE TOP
		if(gameHasStarded == true && initialStep == true && generalCounter >= 10){
		int positionementVariableTop = 475;
		int positionementVariableLeft = -4;
		GUI.DrawTexture (new Rect (64 + positionementVariableTop, 15 - positionementVariableLeft, 93, 3), whiteSeparator);
		GUI.DrawTexture (new Rect (64 + positionementVariableTop, 32 - positionementVariableLeft, 93, 3), whiteSeparator);
		GUI.DrawTexture (new Rect (64 + positionementVariableTop, 16 - positionementVariableLeft, 3, 16), whiteSeparator);
		GUI.DrawTexture (new Rect (154 + positionementVariableTop, 16 - positionementVariableLeft, 3, 16), whiteSeparator);
		GUI.DrawTexture (new Rect (67 + positionementVariableTop, 18 - positionementVariableLeft,  progressionWidth / 2, 14), greenSeparator);
		}
		
		//UPGRADE
		GUI.skin = skinShop;
		// The upgrade scroll view. The content height is set after this call, so the very first
		// call uses the initial 200. After that it is 20 × 150 = 3000.
		scrollPositionUpgrade = GUI.BeginScrollView (new Rect (646 + positionementUpgrade, 52, 308, 448), scrollPositionUpgrade, new Rect(0 + positionementUpgrade, 0, 200, scrollContentHeightUpgrade));
		scrollContentHeightUpgrade = nbrUpgrade * 150; //permet d'initialiser la taille du canvas tout en mettant la possibilité de scroll plus on ajoute d4upgrade
		//BOUCLE FOR
		string upName = string.Empty;
		int upActualLevel = 0;
		bool upBought = false;
		double upPrice = 0;
		string upUnlockAt = string.Empty;
		
		for (int u = 0; u < nbrUpgrade; u++) {
			//PRICE NAME OWN
			upName = (string)upgradeName[u];
			upActualLevel = (int)upgradeActualLevel[u];
			upBought = (bool)upgradeBought[u];
			upPrice = System.Convert.ToDouble(upgradePrice[u]);
			upUnlockAt = (string)upgradeUnlockAt[u];
			GUI.DrawTexture(new Rect(0 + positionementUpgrade, 20 + u * 150, 426, 100), upgradeTexture[u]); //Upgrade Logo
			GUI.Label(new Rect(0 + positionementUpgrade, 23 + u * 150, 280, 20), new GUIContent(upName, upName), myStyleUpgradeW); //Upgrade Name
			// An upgrade can be bought only at or above its level and only once. The "bought"
			// label replaces the button afterwards.
			if(actualLevel >= upActualLevel) {
				if(!upBought){
					GUI.Label(new Rect(0 + positionementUpgrade, 46 + u * 150, 280, 29), "price", myStyleUpgradeW); //Price Label
					GUI.Label(new Rect(0 + positionementUpgrade, 72 + u * 150, 280, 29), upPrice.ToString("F0"), myStylePrice); //Price Value
					if(GUI.Button (new Rect (230 + positionementUpgrade, 90 + u * 150, 50, 29), new GUIContent("BUY", "shopButton"))){
						if(generalCounter >= upPrice){
							// Charges the price rounded through float and marks the upgrade
							// permanently bought. everySecond and OnGUI pick up the effect by
							// index.
							generalCounter -= Mathf.Round ((float)upPrice);
							upBought = true;
							upgradeBought[u] = upBought;
						}
					}
				}
				else GUI.Label(new Rect(0 + positionementUpgrade, 90 + u * 150, 280, 29), "bought", myStyleUpgradeW);
			}
			else GUI.Label(new Rect(0 + positionementUpgrade, 90 + u * 150, 280, 29), "Unlock at level " + upUnlockAt, myStyleUpgradeWSmall);
		}
		GUI.EndScrollView();
		GUI.Box (new Rect (939 + positionementUpgrade, 52, 16, 448), new GUIContent(string.Empty, "shopButton"));
		
		//EARTH
		GUI.skin = skin2;
		// The globe button. Each click adds clickValue to all three counters, counts toward a
		// click sprite and adds to the lifetime click total.
		if(GUI.Button(new Rect(320 - (zCTWidth/2), 250 - (zCTHeight/2), zCTWidth, zCTHeight), new GUIContent(string.Empty, "earthBtn"))) {
			generalCounter += clickValue;
			generalCounterThisGame += clickValue;
			generalCounterAllGame += clickValue;
			tempCounterClickerZombies += 1;
			totalClickOnEarth += 1;
					randomValue = randomValue + 1;
		};
		
		//ONETIMEPLAY
		int reachedValue = 0;
		// gameHasStarded is set after the shop was drawn, so shop rows appear from the second
		// OnGUI call onward. isReachedArray is not saved, so after a reload shops show again only
		// as the balance reaches their thresholds.
		if(gameHasStarded == false) gameHasStarded = true;
		if(generalCounter >= 10) initialStep = true;
		for (int i = 0; i < nbrShop; i++) {
			reachedValue = (int)reachedValueArray[i];
			if(generalCounter >= reachedValue) isReachedArray[i] = true;
		} 
		
		if(gameHasStarded == true){
			//General Counter TEXT ONLY
			GUI.Label(new Rect(53, 18, 910, 20), generalCounter.ToString("N0"));
			GUI.Box(new Rect(8, 9, 38, 38), new GUIContent(zombieGeneralCounter, "whiteZombie"));
		}
		// Draws the tinted window frame and shows the bottom masking sprite once the player has
		// passed 10 zombies.
		if(gameHasStarded == true && initialStep == true){
			//DESSIN DES CADRES AVEC LE COLORPICKER
			GUI.color = colorToChange;
			GUI.DrawTexture (new Rect (0, 0, 960, 6), tempTextureColor);
			GUI.DrawTexture (new Rect (0, 594, 960, 6), tempTextureColor);
			GUI.DrawTexture (new Rect (0, 0, 6, 600), tempTextureColor);
			GUI.DrawTexture (new Rect (954, 0, 6, 600), tempTextureColor);
			GUI.DrawTexture (new Rect (0, 500, 960, 6), tempTextureColor);
			GUI.color = colorDefault;
			
			//AFTER PREMIER CLIC SUR LE GLOBE => my ZOMBIE HAND SOMOKING PRIZM
			cacheMisereDuBasPrefabClone.renderer.enabled = true;
		}
		
		//SHOW INDEXES
		if(gameHasStarded == true && (bool)isReachedArray[0] == true){ //We can 't use Booleans like that so we have to acces the array values
			//DESSIN DES CADRES AVEC LE COLORPICKER
			GUI.color = colorToChange;
			GUI.DrawTexture (new Rect (640, 0, 6, 500), tempTextureColor);
			GUI.DrawTexture (new Rect (640, 46, 320, 6), tempTextureColor);
			GUI.color = colorDefault;
			GUI.DrawTexture (new Rect (646, 6, 308, 40), BlackClippingMask);
			GUI.Label(new Rect(770 + positionementShop, 18, 200, 50), "SHOP");
			GUI.Label(new Rect(740 + positionementUpgrade, 18, 200, 50), "UPGRADE");
			GUI.Label(new Rect(750 + positionementExtra, 18, 200, 50), "EXTRAS");
			
			//AFTER PREMIER CLIC SUR LE GLOBE => ZOMBIE
			cacheMisereDeDroitePrefabClone.renderer.enabled = true;
		}

		GUI.skin = skinShop;
		// Crown icon once upgrade 15 is bought.
		if((bool)upgradeBought[15] == true) GUI.DrawTexture (new Rect (6.5f, 2, 32, 18), crown);
		
		//CLICK BTN BETWEEN TABS
		if(gameHasStarded == true && (bool)isReachedArray[1] == true){ //We can 't use Booleans like that so we have to acces the array values
			if(GUI.Button (new Rect (932 + positionementShop, 6, 22, 40), new GUIContent(">", "shopToUpgradeButton"))) {
				positionementShop = -1000;
				positionementUpgrade = 0;
				this.audio.Play();
			}//TEXT
			if(GUI.Button (new Rect (646 + positionementShop, 6, 22, 40), new GUIContent("<", "shopToStatsButton"))) {
				positionementShop = 1000;
				positionementExtra = 0;
				this.audio.Play();
			}//TEXT
			if(GUI.Button (new Rect (932 + positionementUpgrade, 6, 22, 40), new GUIContent(">", "upgradeToStatsButton"))) {
				positionementUpgrade = -1000;
				positionementExtra = 0;
				this.audio.Play();
			}//TEXT
			if(GUI.Button (new Rect (646 + positionementUpgrade, 6, 22, 40), new GUIContent("<", "upgradeToShopButton"))) {
				positionementUpgrade = 1000;
				positionementShop = 0;
				this.audio.Play();
			}//TEXT
			if(GUI.Button (new Rect (932 + positionementExtra, 6, 22, 40), new GUIContent(">", "statsToShopButton"))) { 
				positionementExtra = -1000;
				positionementShop = 0;
				this.audio.Play();
			}//TEXT
			if(GUI.Button (new Rect (646 + positionementExtra, 6, 22, 40), new GUIContent("<", "statsToUpgradeButton"))) {
				positionementExtra = 1000;
				positionementUpgrade = 0;
				this.audio.Play();
			}//TEXT
		}
		
		//PANEL RESET
		if(resetBool == true){
			GUI.skin = skinReset;
			GUI.Box(new Rect(0, 0, 960, 640), new GUIContent(string.Empty, "invisibleShopBox"));
			myStyleReset.normal.textColor = greenColor;
			myStyleReset.alignment = TextAnchor.MiddleCenter;
			GUI.Label (new Rect(0, 200, 960, 150), "Are you sure ? \n\n\n all progression will be lost ...", myStyleReset);
			
			//RESET DU BTN
			GUI.skin = skinReset;
			if(GUI.Button (new Rect (270, 350, 200, 50), new GUIContent("YES", "shopButton"))) { //TEXT
				this.audio.Play();
				// This erases all saved keys, then reloads the scene.
				PlayerPrefs.DeleteAll();
				Application.LoadLevel("game01");
			}
			if(GUI.Button (new Rect (490, 350, 200, 50), new GUIContent("Cancel", "shopButton"))) {
				this.audio.Play();resetBool = false;
			}//TEXT
			
		}
		
		//GENERAL BTN
		GUI.skin = skin2;

		//HOVER SKINS
		hover = GUI.tooltip;
		if(hover == "earthBtn" && !clicked) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorHover);
		else if(hover == "earthBtn" && clicked == true) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorClicked);
		else if(hover == "shopButton" && !clicked) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorHover);
		else if(hover == "shopButton" && clicked == true) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorClicked);
		else if(hover == "ButtonText" && !clicked) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 12/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 12/scale.y, cursorSizeX, cursorSizeY), cursorText);
		else if(hover == "ButtonText" && clicked == true) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 12/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 12/scale.y, cursorSizeX, cursorSizeY), cursorTextClicked);
		
		//UPGRADE
		if(hover == "colorButton" && !clicked) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorHover);
		else if(hover == "colorButton" && clicked == true) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorClicked);
		else if(hover == "invisibleShopBox") {
			// Moving onto the background hides the hover sprites, sends the white zombie back to x
			// = -8.3 and sets the white-zombie counter to zero, which restores the slider colour.
			GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorNormal);
			tempMasterSpriteCloneRight.renderer.enabled = false;
			tempMasterSpriteCloneLeft.renderer.enabled = false;
			tempWhiteZombieSpriteClone.renderer.enabled = false;
			tempWhiteZombieSpriteClone.transform.position = new Vector3(-8.3f, tempWhiteZombieSpriteClone.transform.position.y, tempWhiteZombieSpriteClone.transform.position.z);
			whiteZombieScript.numberOfTurnsCounter = 0;
		}
		else if(hover == "Human Pop Vol.1" || hover == "Boxing Day" || hover == "Click Better" || hover == "The Maker" || hover == "Human pop Vol.2" || hover == "Thanks For The Gift" || hover == "Click Faster" || hover == "Winter Sales" || hover == "Baby Zombies" || hover == "The Good Pills ?" || hover == "Lazy Clicker" || hover == "Human pop Vol.3" || hover == "Click Stronger" || hover == "Human pop Vol.4" || hover == "Reduction Of Stocks" || hover == "Glory Clicker" || hover == "Mr.Smith Is Sad" || hover == "Human pop Vol.5" || hover == "Clicker Master" || hover == "Human pop Vol.Max") {
			GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorNormal);
			myStylePriceTemp.alignment = TextAnchor.MiddleCenter;
			tempMasterSpriteCloneRight.renderer.enabled = true;
			tempMasterSpriteCloneLeft.renderer.enabled = true;
			// Shows the description of the upgrade whose name equals the tooltip, using the
			// parallel upgradeOnHover list.
			for (int i = 0; i < nbrUpgrade; i++) {
				string upOnHover = (string)upgradeOnHover[i];
				string hoveredName = (string)upgradeName[i];
				if(hover == hoveredName) GUI.Label(new Rect (20, 450, 920, 140), upOnHover, myStylePriceTemp);
			}
			
			////SHOP
		}else if(hover == "shopToUpgradeButton" || hover == "shopToStatsButton" || hover == "upgradeToStatsButton" || hover == "upgradeToShopButton" || hover == "statsToShopButton" || hover == "statsToUpgradeButton"){
			if(!clicked) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorHover);//SHOW BTN BETWEEN TABS
			else if(clicked == true) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorClicked);//SHOW BTN BETWEEN TABS
		}else if(hover == "whiteZombie" || hover == "biteButton" || hover == "needleButton" || hover == "waterButton" || hover == "coffinButton" || hover == "factoryButton" || hover == "radioactivityButton" || hover == "reproductionButton" || hover == "martianButton" || hover == "morpheusButton"){
			GUI.skin = skinShopDescription;
			myStylePriceTemp.alignment = TextAnchor.MiddleCenter;
			GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorNormal);
			//SHOP BUY STATS
			for (int i = 0; i < nbrShop; i++) {
				string isHovered = (string)isHoveredArray[i];
				string description = (string)descriptionHoverButtonArray[i];
				//PRICE PRICESHOP NAME OWN
				int hoveredOwn = (int)ownArray[i];
				int hoveredValueCounter = (int)valueCounterArray[i];
				minZombiePerSecond = multiplier * (hoveredValueCounter * hoveredOwn);
				if(hover == isHovered) {
					GUI.Label(new Rect (20, 505, 920, 140), description);
					tempMasterSpriteCloneRight.renderer.enabled = true;
					tempMasterSpriteCloneLeft.renderer.enabled = true;
					GUI.Label(new Rect (20, 515, 920, 140), " producing " + minZombiePerSecond + " zombies per second", myStylePriceTemp);
				}
			}
			//WHITE ZOMBIE
			if(hover == "whiteZombie") {
				tempWhiteZombieSpriteClone.renderer.enabled = true;
				tempWhiteZombieSpriteClone.transform.Translate(Vector3.right * Time.deltaTime);
				GUI.Label(new Rect (20, 460, 920, 140), "producing " + zombiePerSecond.ToString("N0") + " zombies per second", myStylePriceTemp);
			}
		}
		else if(hover == string.Empty) GUI.DrawTexture(new Rect((Input.mousePosition.x/scale.x) - 4/scale.x, ((Screen.height - Input.mousePosition.y)/scale.y) - 4/scale.y, cursorSizeX, cursorSizeY), cursorNormal);
	}
}
