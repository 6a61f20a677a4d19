/*
 * Builds a GameManager. Field initializers fix array sizes, per-player flags and option defaults.
 * The constructor stores the injected game services, then loads fonts, shader effects, textures
 * and backgrounds through the game's ContentManager and uses them to fill every object pool. Order
 * matters: the UI, parallax layers, background manager, players, boss and particle pools are each
 * constructed only after the textures they are handed have been loaded. Per-color texture arrays
 * leave index 0 null so indexes 1 to 4 line up with the color files, and many EnemiesTextures ids
 * alias a texture loaded under another id. The constructor ends by copying the player hitbox
 * pixels into a Color array, capturing keyboard and mouse state and calling RefreshControllers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Overdriven_Reloaded
{
	public partial class GameManager
	{
		/// <summary>
		/// A fresh manager holds 15 here and 3 in Continues below, five times as many; the
		/// constructor never reads or resets either count, so these initializers are the values the
		/// manager starts with.
		/// </summary>
		public int ManiacMaxContinues = 15;
		public int Continues = 3;
		/// <summary>
		/// Starts at 10, the same value ContinuesTimeCounter holds as a float; neither is touched
		/// while constructing.
		/// </summary>
		public int lastContinueTime = 10;
		private float ContinuesTimeCounter = 10f;
		private float fContinueTimerSCale = 3f;
		
		/// <summary>
		/// Five flags, one per player index 0 to 4, all false at construction because bool arrays
		/// default to false.
		/// </summary>
		public bool[] takenGamePad = new bool[5];

		/// <summary>
		/// One Random built with the default seed, so sequences differ from run to run and
		/// everything drawing from rndGen shares a single stream.
		/// </summary>
		public System.Random rndGen = new System.Random();

		/// <summary>
		/// Twenty slots, of which the constructor fills 0 to 16 before handing the array to GameUI;
		/// 17 to 19 stay null, so reading them by index yields null.
		/// </summary>
		private Texture2D[] GameUI_Textures = new Texture2D[20];
		/// <summary>
		/// Twenty slots, but only 0 to 17 are built; BackgroundManager receives the array with 18
		/// and 19 still null.
		/// </summary>
		private Background[] backgrounds = new Background[20];

		/// <summary>
		/// Eleven colors, so valid indexes run 0 to 10 and anything larger throws
		/// IndexOutOfRangeException; Blue sits at 1, 2 and 10 and Violet at 6 and 9, so several
		/// indexes give the same color.
		/// </summary>
		private Color[] stageColors = new Color[]
	{
		Color.White,
		Color.Blue,
		Color.Blue,
		Color.BlueViolet,
		Color.Orange,
		Color.OrangeRed,
		Color.Violet,
		Color.Green,
		Color.Red,
		Color.Violet,
		Color.Blue
	};
		/// <summary>
		/// Fifteen flags, indexes 0 to 14, all false after construction because the clearing loop
		/// near the end writes false into each one.
		/// </summary>
		public bool[] UsedSlot = new bool[15];

		/// <summary>
		/// Sized by iMaxKeys, the same length as ItemKeys, so each flag lines up with one key
		/// object; the constructor writes false into every slot.
		/// </summary>
		public bool[] TempWorldKey = new bool[iMaxKeys];

		/// <summary>
		/// Starts at world 1, with MAXWORLD below at 7; the boss and miniboss textures loaded in
		/// the constructor come from folders numbered 1 to 7.
		/// </summary>
		public int CurrentWorld = 1;

		public bool DefaultScrolling = true;

		/// <summary>
		/// Holds 1, while each of the five StageClearAndGameOverScale entries starts at 0, the
		/// float array default.
		/// </summary>
		public float MaxStageClearAndGameOverScale = 1f;

		public float[] StageClearAndGameOverScale = new float[5];

		/// <summary>
		/// Five flags indexed like the player array, all false at start.
		/// </summary>
		public bool[] ScoreSoundPlayed = new bool[5];
		public float SecondToShow = 60f;

		public int MenuBarAlpha = 20;

		public int iMenuBarSens = 1;

		/// <summary>
		/// EnemyTimerCoeff and EnemyTimerUnit both start at 1, so multiplying by either leaves a
		/// value unchanged until other code changes them.
		/// </summary>
		public int EnemyTimerCoeff = 1;
		private float fPowerUpSpawnDelay = 4f;

		public int IAplayerSens = 1;

		/// <summary>
		/// Two buttons, each built near the end of the constructor from the shared GPETexture array
		/// and Overdriven.spriteFontLittle.
		/// </summary>
		public GPEButton[] gpeButton = new GPEButton[2];

		/// <summary>
		/// Field initializers run before the constructor body, so gameMode is already non-null when
		/// the body starts.
		/// </summary>
		public GameMode gameMode = new GameMode();

		public int EnemyTimerUnit = 1;

		private int EnemyBulletPower = -5;

		/// <summary>
		/// Starts at 4, the length of ActivePlayers, while the player array holds 5 entries because
		/// index 0 is populated as well.
		/// </summary>
		public int PlayerNbr = 4;

		/// <summary>
		/// Five flags indexed like the player array; all are false once the constructor finishes,
		/// since both the dedicated loop and the player loop write false.
		/// </summary>
		public bool[] UsedPlayerColor = new bool[5];

		/// <summary>
		/// Option defaults: DefaultConfig and every Enable flag from here to EnableFemaleVoice
		/// start true, and InterlacesLevel starts at 1.
		/// </summary>
		public bool DefaultConfig = true;

		public bool EnableEffects = true;

		public bool EnableClouds = true;

		public bool EnableOpaqueExplosion = true;
		public int InterlacesLevel = 1;

		public bool EnableMusic = true;

		public bool EnableFemaleVoice = true;

		/// <summary>
		/// Fixed-size pools sized by UserUtilities.MaxElementsLooper. This pool and each one down
		/// to fallingsnow gets a fresh object in every slot during construction, so right after the
		/// constructor no slot in them is null.
		/// </summary>
		public OccludersAndEnemies[] occludersAndEnemies = new OccludersAndEnemies[UserUtilities.MaxElementsLooper];

		public Bonus[] Bonuses = new Bonus[UserUtilities.MaxElementsLooper];

		public RewardText[] RewardsText = new RewardText[UserUtilities.MaxElementsLooper];

		public Explosion[] Explosions = new Explosion[UserUtilities.MaxElementsLooper];

		public ExplosionBigCircle[] explosionBigCircle = new ExplosionBigCircle[UserUtilities.MaxElementsLooper];

		private GoutteTombante[] GouttesTombantes = new GoutteTombante[UserUtilities.MaxElementsLooper];

		private GoutteImpact[] GouttesImpacts = new GoutteImpact[UserUtilities.MaxElementsLooper];

		private ShiningStar[] ShiningStars = new ShiningStar[UserUtilities.MaxElementsLooper];

		private FallingSnow[] fallingsnow = new FallingSnow[UserUtilities.MaxElementsLooper];
		public int AlphaMoveBloodySens = 1;
		/// <summary>
		/// Nine entries copied from EnemiesTextures once those are loaded: slot 0 is the Block_D
		/// texture, 1 to 4 the red, blue, green and yellow puzzle pieces and 5 to 8 their Immune
		/// variants.
		/// </summary>
		private Texture2D[] PuzzleTextures = new Texture2D[9];

		/// <summary>
		/// One PowerUp per slot, each built with the Game instance near the end of the constructor.
		/// </summary>
		public PowerUp[] powerups = new PowerUp[iMaxPowerups];

		/// <summary>
		/// Each key receives the key, light-effect and ball-effect textures, all loaded before the
		/// loop that builds the keys.
		/// </summary>
		public ItemKey[] ItemKeys = new ItemKey[iMaxKeys];

		/// <summary>
		/// Every fish is built with the single Fishes1 texture.
		/// </summary>
		public BackgroundFishes[] Fishes = new BackgroundFishes[MaxFishes];

		/// <summary>
		/// Four ints, all 0 at start, one shorter than the player array.
		/// </summary>
		public int[] ActivePlayers = new int[4];

		/// <summary>
		/// Indexes 0 to 4 all receive a Player; slot 0 is built with the same arguments as the
		/// others but keeps color number 0.
		/// </summary>
		public Player[] player = new Player[5];

		/// <summary>
		/// Ordered by prototype, then color: index = (prototype - 1) * 4 + color, with blue 0, red
		/// 1, green 2, yellow 3, so p2_green lands at 1 * 4 + 2 = 6.
		/// </summary>
		public Texture2D[] capsules_Textures = new Texture2D[12];

		/// <summary>
		/// Five slots with 0 to 3 loaded; slot 4 stays null while the whole array goes to each
		/// GPEButton.
		/// </summary>
		public Texture2D[] GPETexture = new Texture2D[5];

		/// <summary>
		/// Portrait sets indexed 1 to 4 in the order blue, red, green, yellow; slot 0 of each is
		/// never loaded and stays null. t2dShip1 is filled from the Proto2 portrait folder.
		/// </summary>
		public Texture2D[] t2dShip1 = new Texture2D[5];

		public Texture2D[] t2dShip2 = new Texture2D[5];

		public Texture2D[] t2dShip3 = new Texture2D[5];

		/// <summary>
		/// Pool of MaxElementsLooper bullets, each created with the parameterless constructor right
		/// after the players.
		/// </summary>
		public EnemyBullet[] EnemyBullets = new EnemyBullet[UserUtilities.MaxElementsLooper];

		/// <summary>
		/// 306 slots addressed by fixed numeric ids. Many ids alias a texture loaded under another
		/// id, and ids the constructor never assigns (0, 32, 33, 53, 55 to 60, 178, 280 to 288, 291
		/// and 303 to 305) stay null.
		/// </summary>
		public Texture2D[] EnemiesTextures = new Texture2D[306];

		/// <summary>
		/// Nine collision frames filled by the numbered loop and handed to WorldBoss; the length
		/// must stay at 9 to match that loop's bound.
		/// </summary>
		public Texture2D[] Boss_Organic_Col = new Texture2D[9];

		/// <summary>
		/// HitsFont at 0 and MediumScore at 1, both passed to GameUI.
		/// </summary>
		private SpriteFont[] spriteFontsUI = new SpriteFont[2];

		/// <summary>
		/// Sixteen values computed in the constructor as 128 * i - 226, spaced 128 apart.
		/// </summary>
		public int[] SlotPlace = new int[16];

		private int ChosenPlayer = 1;

		/// <summary>
		/// Five timers, one per player index, starting at 0.
		/// </summary>
		private float[] deadTimer = new float[5];

		private int centerForMiniboss = 800;

		private int sensChromatic = 1;

		/// <summary>
		/// One hundred entries, all 0 after construction; the constructor never fills them.
		/// </summary>
		public int[] CorrespondingWorld = new int[100];
		public int MAXWORLD = 7;
		private float ShadowCoeff = 1f;

		public string[] garbageGeneratorString = new string[]
		{
			"",
			"",
			"",
			"",
			""
		};

		/// <summary>
		/// Stores the shared services and the graphics device manager, then loads every asset and
		/// allocates every pool this manager uses. All loading runs synchronously through
		/// game.Content, so construction lasts as long as the whole asset set takes to load and
		/// needs a usable content manager on the Game.
		/// </summary>
		public GameManager(Game game1, GamePadManager gamePadManager1, GameState Gs1, SoundManager Sm1, SavesAndAchievements Sa1, MenuManager MM1, FlashEffect Fl1, ThunderEffect Tf1, GraphicsDeviceManager graphics)
		{

			// SlotPlace[i] = -224 + (128 * i - 2), which is 128 * i - 226: i = 0 gives -226, i = 2
			// gives 30 and the last, i = 15, gives 1694. The bound is SlotPlace.Length, so
			// resizing the array changes the count without touching the loop.
			for (int i = 0; i < this.SlotPlace.Length; i++)
			{
				this.SlotPlace[i] = -224+(128*i-2); 
			}

			// Parameter names carry a 1 suffix, so unqualified names further down, such as
			// gamePadManager passed to StoryText, resolve to these fields.
			this.gamePadManager = gamePadManager1;
			// The parameter shares the field's name, so this. is what makes the assignment reach
			// the field; lensFlare below is handed the parameter, which is the same object.
			this.graphics = graphics;
			this.gameState = Gs1;
			this.soundManager = Sm1;
			this.menuManager = MM1;
			this.savesAndAchievements = Sa1;
			this.FlashBackgroundFX = Fl1;
			this.Thunder = Tf1;
			// game must be set before the next line reads game.Content; moving this assignment
			// lower would throw NullReferenceException there.
			this.game = game1;

			// Every asset below is loaded from this ContentManager. Load caches by asset name, so
			// paths requested twice (MediumScore, the X360 B and Y buttons, HealthMeter1,
			// SpawnCircle and others) return the same object, and a missing asset throws
			// ContentLoadException and aborts construction.
			ContentManager contentManager = this.game.Content;

			// Built from the Game alone, so it does not depend on anything loaded later.
			this.fadetoblack = new FadeToBlack(this.game);
				
			// Receives this while most fields are still unset: textures, players and pools come
			// afterwards, so during the LensFlare constructor the manager holds only initializer
			// values and the fields assigned above.
			this.lensFlare = new LensFlare(this.game, graphics, this);

			//游戏UI控制使用到的贴图。
			this.spriteFontsUI[0] = contentManager.Load <SpriteFont>("Fonts\\HitsFont");
			// The same MediumScore asset is loaded again later into spriteFontScore, and through
			// the content cache both fields hold one SpriteFont.
			this.spriteFontsUI[1] = contentManager.Load<SpriteFont>("Fonts\\MediumScore");
			// Indexes 0 to 16 mix button sets: 0 and 2 come from the X360 folder, 1 and 3 from
			// StandardButtons, 4 is the computer key and 12 to 15 the PS_Buttons A, B, X and Y.
			// Code reading these by index depends on exactly this layout.
			this.GameUI_Textures[0] = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
			this.GameUI_Textures[1] = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\X_Button");
			this.GameUI_Textures[2] = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");
			this.GameUI_Textures[3] = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\Y_Button");
			this.GameUI_Textures[4] = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
			// Slots 5 to 8 are loaded again further down into LifeMeter, HealthBar, AngerBar and
			// BossLifeBar[0]; the Terri meter at 9 is loaded only here.
			this.GameUI_Textures[5] = contentManager.Load<Texture2D>("Textures\\UI\\HealthMeter1");
			this.GameUI_Textures[6] = contentManager.Load<Texture2D>("Textures\\UI\\HealthBar");
			this.GameUI_Textures[7] = contentManager.Load<Texture2D>("Textures\\UI\\AngerBar");
			this.GameUI_Textures[8] = contentManager.Load<Texture2D>("Textures\\UI\\BossLifeBar");
			this.GameUI_Textures[9] = contentManager.Load<Texture2D>("Textures\\UI\\TerriHealthMeter");
			// Slots 10 and 11 are the UIShip background and its contour.
			this.GameUI_Textures[10] = contentManager.Load<Texture2D>("Textures\\UI\\UIShip\\Background"); 
			this.GameUI_Textures[11] = contentManager.Load<Texture2D>("Textures\\UI\\UIShip\\BackgroundContour");
			this.GameUI_Textures[12] = contentManager.Load<Texture2D>("Textures\\UI\\PS_Buttons\\A_Button");
			this.GameUI_Textures[13] = contentManager.Load<Texture2D>("Textures\\UI\\PS_Buttons\\B_Button");
			this.GameUI_Textures[14] = contentManager.Load<Texture2D>("Textures\\UI\\PS_Buttons\\X_Button");
			this.GameUI_Textures[15] = contentManager.Load<Texture2D>("Textures\\UI\\PS_Buttons\\Y_Button");
            // Slot 16, the score crown, is the last one filled; 17 to 19 remain null.
            this.GameUI_Textures[16] = contentManager.Load<Texture2D>("Textures\\UI\\Crown_Scores");
			// Built only after slots 0 to 16 and both fonts are loaded, since it receives both
			// arrays at this point.
			this.gameUI = new GameUI(this.GameUI_Textures, this.spriteFontsUI);
			
			
			// Three compiled Effect assets from the FX content folder, kept in their own fields
			// rather than in TextureEffect.
			refractionEffect = contentManager.Load <Effect>("FX\\xna_refraction");
			boss_org_effect = contentManager.Load <Effect>("FX\\xna_boss_org_effect");
			boss_inset_effect = contentManager.Load <Effect>("FX\\xna_boss_insectoidal_effect");


			// TextureEffect slots 0 to 23 mix normal maps, smoke and land layers from the FX,
			// Effects and Textures\\Backgrounds folders; both parallax objects built below are
			// given this array, so every slot they index must be filled before them.
			TextureEffect[0] = contentManager.Load <Texture2D>("FX\\waterfall");
			TextureEffect[1] = contentManager.Load <Texture2D>("FX\\WallNormalMap");
			TextureEffect[2] = contentManager.Load <Texture2D>("FX\\TurtleNormal2");
			TextureEffect[3] = contentManager.Load <Texture2D>("FX\\dot");

            TextureEffect[4] = contentManager.Load<Texture2D>("FX\\Blocksnormal");
            TextureEffect[5] = contentManager.Load<Texture2D>("FX\\Normal1");
            TextureEffect[6] = contentManager.Load<Texture2D>("FX\\MetalGround");
            TextureEffect[7] = contentManager.Load<Texture2D>("Effects\\Water"); 
            TextureEffect[8] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\SpectralSmoke");
            TextureEffect[9] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\WhitePeaks");

            TextureEffect[10] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\CloudA");

            TextureEffect[11] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\AlienSmoke");
            TextureEffect[12] = contentManager.Load<Texture2D>("FX\\AlveolesNormal");
            TextureEffect[13] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\SpectralSmokeRed");
            TextureEffect[14] = contentManager.Load<Texture2D>("FX\\Normal2");
            TextureEffect[15] = contentManager.Load<Texture2D>("FX\\Normal3");
            TextureEffect[16] = contentManager.Load<Texture2D>("FX\\CrushedFlesh");
            TextureEffect[17] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\Rocky"); 
            TextureEffect[18] = contentManager.Load<Texture2D>("FX\\squares");
            TextureEffect[19] = contentManager.Load<Texture2D>("Textures\\Backgrounds\\VioletLand");
            TextureEffect[20] = contentManager.Load<Texture2D>("FX\\normal_base");

            TextureEffect[21] = contentManager.Load<Texture2D>("FX\\Boss_org_normal");
            TextureEffect[22] = contentManager.Load<Texture2D>("FX\\BigInsectYellow_normal");

            // Slot 23 is the last one loaded; the parallax constructors run right after it.
            TextureEffect[23] = contentManager.Load<Texture2D>("Effects\\Shield_Big");

			// Both constructors receive the same TextureEffect array object.
			this.parallaxEffects = new ParallaxEffects(TextureEffect);
            this.movingParallaxEffects = new MovingParallaxEffects(TextureEffect);
			
            // Background slots 0 to 17 are each built from a path through the same ContentManager;
            // 6 and 7 both use Rock1 and 11 and 12 both use CloudySky, so each pair shows the same
            // image.
            this.backgrounds[0] = new Background(contentManager, "Textures\\Backgrounds\\Stars2");
            this.backgrounds[1] = new Background(contentManager, "Textures\\Backgrounds\\Stars");
            this.backgrounds[2] = new Background(contentManager, "Textures\\Backgrounds\\Stars3");
            this.backgrounds[3] = new Background(contentManager, "Textures\\Backgrounds\\Stars4");
            this.backgrounds[4] = new Background(contentManager, "Textures\\Backgrounds\\IceLand01");
            this.backgrounds[5] = new Background(contentManager, "Textures\\Backgrounds\\Lava1");
            this.backgrounds[6] = new Background(contentManager, "Textures\\Backgrounds\\Rock1");
            this.backgrounds[7] = new Background(contentManager, "Textures\\Backgrounds\\Rock1");

            this.backgrounds[8] = new Background(contentManager, "Textures\\Backgrounds\\AlienPlanet");
            this.backgrounds[9] = new Background(contentManager, "Textures\\Backgrounds\\BackgroundGreen");
            this.backgrounds[10] = new Background(contentManager, "Textures\\Backgrounds\\BackgroundRed");
            this.backgrounds[11] = new Background(contentManager, "Textures\\Backgrounds\\CloudySky");
			this.backgrounds[12] = new Background(contentManager, "Textures\\Backgrounds\\CloudySky");

            this.backgrounds[13] = new Background(contentManager, "Textures\\Backgrounds\\BackgroundBlue");
            this.backgrounds[14] = new Background(contentManager, "Textures\\Backgrounds\\BackgroundYellow");
            this.backgrounds[15] = new Background(contentManager, "Textures\\Backgrounds\\BackgroundFlashy");

            this.backgrounds[16] = new Background(contentManager, "Textures\\Backgrounds\\Magical");

            this.backgrounds[17] = new Background(contentManager, "Textures\\Backgrounds\\Spiral");

            // Receives the backgrounds array after slot 17 is built, with 18 and 19 still null.
            this.backgroundManager = new BackgroundManager(this.backgrounds);

			//游戏性贴图。
            this.GPETexture[0] = contentManager.Load<Texture2D>("Textures\\GPE\\InterrupteurBase");
            // Slots 1 to 3 follow the switch base at 0: the colored part, the occluder light
            // effect and a down arrow; slot 4 is left null.
            this.GPETexture[1] = contentManager.Load<Texture2D>("Textures\\GPE\\InterrupteurColoredPart");
            this.GPETexture[2] = contentManager.Load<Texture2D>("Textures\\Effects\\LightOnOccluder");
            this.GPETexture[3] = contentManager.Load<Texture2D>("Textures\\UI\\ArrowDown"); 

            // Single texture for the Terri prototype; unlike the other ship sets it is not split
            // per color, and every Player constructor receives this one object.
            this.t2dProtoTerri = contentManager.Load<Texture2D>("Textures\\Ships\\Proto_3\\Prototype3-0");

			//游戏效果类贴图
            this.t2dBulletImpactExplosion = contentManager.Load<Texture2D>("Textures\\Effects\\BulletImpactExplosion");
            // Impact, electricity and spawn-circle textures that every Player constructor
            // receives.
            this.t2dshipelectricityanimation = contentManager.Load<Texture2D>("Textures\\Effects\\ShipElectricityAnimation");
            this.t2dSpawnCircle = contentManager.Load<Texture2D>("Textures\\Ships\\SpawnCircle"); 
            // PlayerTextureBox goes to every Player and, read back through player[1], feeds
            // playerOrigin and the collision pixel array at the end of the constructor.
            this.PlayerTextureBox = contentManager.Load<Texture2D>("Textures\\Ships\\PpCb1");

			//玩家飞机贴图

            this.t2dShield = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Ships\\ShipBallBlue"),
                contentManager.Load<Texture2D>("Textures\\Ships\\ShipBallRed"),
                contentManager.Load<Texture2D>("Textures\\Ships\\ShipBallGreen"),
                contentManager.Load<Texture2D>("Textures\\Ships\\ShipBallYellow")
		    };

            // Like t2dShield above, each per-color weapon and ship array starts with null at index
            // 0, so indexes 1 to 4 map to the files numbered 1 to 4 (index 3 is Missile3) and
            // index 0 reads null.
            this.t2dMissiles = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Missile"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Missile2"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Missile3"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Missile4")
		    };

            this.t2dWaves = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Waves"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Waves2"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Waves3"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Waves4")
		    };

            // t2dCapsules holds the FireBullet textures, not the capsule sprites, which go into
            // capsules_Textures further down.
            this.t2dCapsules = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\FireBullet"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\FireBullet2"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\FireBullet3"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\FireBullet4")
		    };

            // t2dLazer and t2dlazer2 differ only in letter case; t2dLazer holds Lazer to Lazer4
            // and t2dlazer2 holds Lazer2_1 to Lazer2_4.
            this.t2dLazer = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer2"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer3"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer4")
		    };
		
            this.t2dlazer2 = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer2_1"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer2_2"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer2_3"),
                contentManager.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Lazer2_4")
		    };

            // Loaded from Textures\\Effects\\ReactorSmoke, the same path later used as the simple
            // ShiningStar texture, so the content cache gives both fields one Texture2D.
            this.t2dReactorSmoke = contentManager.Load<Texture2D>("Textures\\Effects\\ReactorSmoke");

            // Ship sprite sets per prototype, again null at 0 with colors 1 to 4 after it; each
            // Player gets all three sets plus t2dProtoTerri.
            this.t2dProto1 = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype1-1"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype1-2"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype1-3"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype1-4")
		    };

            this.t2dProto2 = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype2-1"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype2-2"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype2-3"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Prototype2-4")
		    };

		    // Proto_3 has its own subfolder, which is also where t2dProtoTerri's Prototype3-0
		    // comes from.
		    this.t2dProto3 = new Texture2D[]
		    {
			    null,
                contentManager.Load<Texture2D>("Textures\\Ships\\Proto_3\\Prototype3-1"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Proto_3\\Prototype3-2"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Proto_3\\Prototype3-3"),
                contentManager.Load<Texture2D>("Textures\\Ships\\Proto_3\\Prototype3-4")
		    };

            //设置玩家飞机机壳
            
            this.capsules_Textures[0] = contentManager.Load<Texture2D>("Textures\\Capsule\\p1_blue");
            // Capsule slots are written in ascending order so that index (prototype - 1) * 4 +
            // color holds; inserting a file in the middle would shift every later index.
            this.capsules_Textures[1] = contentManager.Load<Texture2D>("Textures\\Capsule\\p1_red"); 
	        this.capsules_Textures[2] = contentManager.Load<Texture2D>("Textures\\Capsule\\p1_green");
	        this.capsules_Textures[3] = contentManager.Load<Texture2D>("Textures\\Capsule\\p1_yellow");
            this.capsules_Textures[4] = contentManager.Load<Texture2D>("Textures\\Capsule\\p2_blue");
            this.capsules_Textures[5] = contentManager.Load<Texture2D>("Textures\\Capsule\\p2_red");
            this.capsules_Textures[6] = contentManager.Load<Texture2D>("Textures\\Capsule\\p2_green");
            this.capsules_Textures[7] = contentManager.Load<Texture2D>("Textures\\Capsule\\p2_yellow");
            this.capsules_Textures[8] = contentManager.Load<Texture2D>("Textures\\Capsule\\p3_blue");
            this.capsules_Textures[9] = contentManager.Load<Texture2D>("Textures\\Capsule\\p3_red");
            this.capsules_Textures[10] = contentManager.Load<Texture2D>("Textures\\Capsule\\p3_green");
            this.capsules_Textures[11] = contentManager.Load<Texture2D>("Textures\\Capsule\\p3_yellow");
			
			//设置玩家飞机肖像
            this.t2dShip1[1] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto2\\portrait_blue");
            this.t2dShip1[2] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto2\\portrait_red");
            this.t2dShip1[3] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto2\\portrait_green");
            this.t2dShip1[4] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto2\\portrait_yellow");

            // t2dShip2 is filled from the Proto1 folder and t2dShip3 below from Proto3, each in
            // the color order blue, red, green, yellow at indexes 1 to 4.
            this.t2dShip2[1] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto1\\portrait_blue");
            this.t2dShip2[2] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto1\\portrait_red");
            this.t2dShip2[3] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto1\\portrait_green");
            this.t2dShip2[4] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto1\\portrait_yellow");

            this.t2dShip3[1] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto3\\portrait_blue");
            this.t2dShip3[2] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto3\\portrait_red");
            this.t2dShip3[3] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto3\\portrait_green");
            this.t2dShip3[4] = contentManager.Load<Texture2D>("Textures\\Ships\\Portrait\\Proto3\\portrait_yellow");

            // gamePadManager here is the field assigned from gamePadManager1 at the top, so
            // StoryText gets the same pad manager this manager stores.
            this.storyText = new StoryText(this.game,gamePadManager);
            
            // Both text overlays are built from the Game alone.
            this.gameOverText = new GameOverText(this.game);
            this.stageClearText = new StageClearText(this.game);
            
            for (int i = 0; i < iMaxKeys; i++)
			{
				this.TempWorldKey[i] = false;
			}
            
            for (int i = 0; i < 5; i++)
			{
				this.UsedPlayerColor[i] = false;
			}
            
            // Builds five Players for indexes 0 to 4 and one BigCenterZoomingText per index. Every
            // texture argument must already be loaded, which is why this loop comes after all
            // ship, weapon, shield and capsule loads.
            for (int i = 0; i < 5; i++)
			{
				// BigZoomingText needs at least five entries, or this write throws
				// IndexOutOfRangeException.
				BigZoomingText[i] = new BigCenterZoomingText();
				
                
                // Both branches call the Player constructor with identical arguments and differ
                // only in ChosenColorNbr and the UsedPlayerColor write: index 1 gets color 1,
                // index 4 gets color 4, and index 0 gets color 0, the index at which the per-color
                // texture arrays hold null.
                if (i != 0)
				{
					this.player[i] = new Player(this.game, iMaxBullets, this.capsules_Textures, this.t2dProto1, this.t2dProto2, this.t2dProto3, this.t2dProtoTerri, this.t2dBulletImpactExplosion, this.t2dshipelectricityanimation, this.t2dSpawnCircle, this.PlayerTextureBox, this.t2dShield, this.t2dMissiles, this.t2dWaves, this.t2dCapsules, this.t2dLazer, this.t2dlazer2, this.t2dReactorSmoke);
					this.player[i].ChosenColorNbr = i;
					// Marks color i as free, matching the clearing loop above.
					this.UsedPlayerColor[i] = false;
				}
				else
				{
					this.player[i] = new Player(this.game, iMaxBullets, this.capsules_Textures, this.t2dProto1, this.t2dProto2, this.t2dProto3, this.t2dProtoTerri, this.t2dBulletImpactExplosion, this.t2dshipelectricityanimation, this.t2dSpawnCircle, this.PlayerTextureBox, this.t2dShield, this.t2dMissiles, this.t2dWaves, this.t2dCapsules, this.t2dLazer, this.t2dlazer2, this.t2dReactorSmoke);
					this.player[i].ChosenColorNbr = 0;
				}
                // PlayerNumber equals the array index for all five entries, so
                // player[k].PlayerNumber == k holds after construction.
                this.player[i].PlayerNumber = i;
			}
			// EnemyBullet objects take no textures, so their pool can be filled before the bullet
			// textures are loaded further down.
			for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
			{
				this.EnemyBullets[i] = new EnemyBullet();
			}
			
			// Half the PlayerTextureBox size, read through player[1], which exists only after the
			// loop above. The divisions are integer, so an odd size rounds down: a 65 x 48 box
			// gives an origin of (32, 24).
			this.playerOrigin = new Vector2((float)(this.player[1].PlayerTextureBox.Width / 2), (float)(this.player[1].PlayerTextureBox.Height / 2));

			// Little and MediumScore fonts; MediumScore is the same cached asset as
			// spriteFontsUI[1].
			this.spriteFontScoreLittle = contentManager.Load<SpriteFont>("Fonts\\Little");
			this.spriteFontScore = contentManager.Load<SpriteFont>("Fonts\\MediumScore");
			// Two button sets are loaded: X360 A, B, X, Y into t2dA_Button to t2dY_Button, and
			// StandardButtons into t2d1_Button to t2d4_Button.
			this.t2dA_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button"); 
			this.t2dB_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
			this.t2dX_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button");
			this.t2dY_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");

			this.t2d1_Button = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\A_Button");
			this.t2d2_Button = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\B_Button");
			this.t2d3_Button = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\X_Button");
			this.t2d4_Button = contentManager.Load<Texture2D>("Textures\\UI\\StandardButtons\\Y_Button");

			// A_Button to Y_Button start out referencing the X360 set; pointing these four fields
			// at other textures changes which icons are drawn through them without touching the
			// loaded sets.
			this.A_Button = t2dA_Button;
			this.B_Button = t2dB_Button;
			this.X_Button = t2dX_Button;
			this.Y_Button = t2dY_Button;

			// Outline texture from the X360 folder, loaded next to the keyboard key and space-key
			// icons.
			this.Contour = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");

			this.t2dComputerKey = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
			this.t2dComputerSpaceKey = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerSpaceKey");
			this.WarningMessageBar = contentManager.Load<Texture2D>("Textures\\UI\\WarningMessageBar");
			this.ArrowEffectWarning = contentManager.Load<Texture2D>("Textures\\UI\\ArrowEffectBar");



			// Key, bonus light and ball-effect textures must load before the ItemKey loop, which
			// passes all three to every key.
			this.t2dKeys = contentManager.Load<Texture2D>("Textures\\Bonus\\Key");
			this.t2dBonusLightEffect = contentManager.Load <Texture2D>("Textures\\Powerups\\BonusLightEffect");
			this.t2dBallEffect = contentManager.Load<Texture2D>("Textures\\Powerups\\BallEffect");

			// Occluder and enemy slots take no constructor arguments, so this pool does not depend
			// on any texture loaded below it.
			for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
			{
				this.occludersAndEnemies[i] = new OccludersAndEnemies();
			}
			this.Grid = contentManager.Load<Texture2D>("Textures\\Occluders\\Grid");

			

			

			// These repeat paths already loaded into GameUI_Textures 5 to 8, so LifeMeter,
			// HealthBar, AngerBar and BossLifeBar[0] hold the same cached textures as those UI
			// slots.
			this.LifeMeter = contentManager.Load<Texture2D>("Textures\\UI\\HealthMeter1");
			this.HealthBar = contentManager.Load<Texture2D>("Textures\\UI\\HealthBar");
			this.AngerBar = contentManager.Load<Texture2D>("Textures\\UI\\AngerBar");
			// Index 0 is the horizontal bar and index 1 the Vert variant; the container array
			// follows the same order.
			this.BossLifeBar = new Texture2D[]
			{
				contentManager.Load<Texture2D>("Textures\\UI\\BossLifeBar"),
				contentManager.Load<Texture2D>("Textures\\UI\\BossLifeBarVert")
			};
			this.BossLifebarContainer = new Texture2D[]
			{
				contentManager.Load<Texture2D>("Textures\\UI\\BossLifeBarContainer"),
				contentManager.Load<Texture2D>("Textures\\UI\\BossLifeBarContainerVert")
			};
			// Ids are assigned out of numeric order. An alias line (id 4 = id 3, for instance)
			// must run after the line that loads its source, or it copies null.
			this.EnemiesTextures[87] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine1");
			this.EnemiesTextures[88] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine2");
			this.EnemiesTextures[89] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine3");
			this.EnemiesTextures[1] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\HUNTER");
			this.EnemiesTextures[2] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY35");
			this.EnemiesTextures[3] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY1");
			// Aliases copy the reference, so ids 3 and 4 draw one Texture2D; pairs such as 9/10,
			// 11/12 and 35/36 follow the same pattern.
			this.EnemiesTextures[4] = this.EnemiesTextures[3];
			// R and L files take consecutive ids with R first, e.g. 5 and 6 for ENMY2 and 7 and 8
			// for ENMY3.
			this.EnemiesTextures[5] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY2R");
			this.EnemiesTextures[6] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY2L");
			this.EnemiesTextures[7] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY3R");
			this.EnemiesTextures[8] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY3L");
			this.EnemiesTextures[43] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19");
			this.EnemiesTextures[44] = this.EnemiesTextures[43];
			this.EnemiesTextures[9] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY4");
			this.EnemiesTextures[10] = this.EnemiesTextures[9];
			this.EnemiesTextures[11] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY5");
			this.EnemiesTextures[12] = this.EnemiesTextures[11];
			this.EnemiesTextures[13] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY6");
			this.EnemiesTextures[14] = this.EnemiesTextures[13];
			this.EnemiesTextures[15] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY7");
			this.EnemiesTextures[16] = this.EnemiesTextures[15];
			this.EnemiesTextures[17] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY8");
			this.EnemiesTextures[18] = this.EnemiesTextures[17];
			this.EnemiesTextures[19] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY9");
			this.EnemiesTextures[20] = this.EnemiesTextures[19];
			this.EnemiesTextures[21] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY10R");
			this.EnemiesTextures[22] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY10L");
			this.EnemiesTextures[23] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY11");
			this.EnemiesTextures[24] = this.EnemiesTextures[23];
			this.EnemiesTextures[25] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY12R");
			this.EnemiesTextures[26] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY12L");
			this.EnemiesTextures[27] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY13R");
			this.EnemiesTextures[28] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY13L");
			// Ids 289 and 290 reuse the ENMY13 right and left textures from 27 and 28.
			this.EnemiesTextures[289] = this.EnemiesTextures[27];
            this.EnemiesTextures[290] = this.EnemiesTextures[28];
			this.EnemiesTextures[29] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY14");
			this.EnemiesTextures[30] = this.EnemiesTextures[29];
			this.EnemiesTextures[31] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY15");
			this.EnemiesTextures[34] = this.EnemiesTextures[31];
			this.EnemiesTextures[35] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY16");
			this.EnemiesTextures[36] = this.EnemiesTextures[35];
			this.EnemiesTextures[37] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY17BIG");
			// Id 38 takes ENMY14 from id 29, not the ENMY17BIG loaded at 37.
			this.EnemiesTextures[38] = this.EnemiesTextures[29];
			// Here the alias points downward: 40 is loaded first and 39 copies it, and likewise
			// for 41/42, 45/46 and 47/48.
			this.EnemiesTextures[40] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18L");
			this.EnemiesTextures[39] = this.EnemiesTextures[40];
			this.EnemiesTextures[42] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18L2");
			this.EnemiesTextures[41] = this.EnemiesTextures[42];
			this.EnemiesTextures[43] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19");
			this.EnemiesTextures[44] = this.EnemiesTextures[43];
			this.EnemiesTextures[46] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20L");
			this.EnemiesTextures[45] = this.EnemiesTextures[46];
			this.EnemiesTextures[48] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20L2");
			this.EnemiesTextures[47] = this.EnemiesTextures[48];
			this.EnemiesTextures[49] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY21R");
			this.EnemiesTextures[50] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY21L");
			this.EnemiesTextures[51] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY22");
			// Ids 51 and 52 both load ENMY22 by path, which through the content cache yields one
			// shared texture, the same outcome as an alias.
			this.EnemiesTextures[52] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY22");
			this.EnemiesTextures[54] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY23L");
			this.EnemiesTextures[61] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY27R");
			this.EnemiesTextures[62] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY27L");
			this.EnemiesTextures[63] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY28R");
			this.EnemiesTextures[64] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY28L");
			this.EnemiesTextures[65] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY29R");
			this.EnemiesTextures[66] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY29L");
			this.EnemiesTextures[67] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY30R");
			this.EnemiesTextures[68] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY30L");
			this.EnemiesTextures[69] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY31R");
			this.EnemiesTextures[70] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY31L");
			this.EnemiesTextures[71] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY32");
			this.EnemiesTextures[72] = this.EnemiesTextures[71];
			this.EnemiesTextures[73] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY33");
			this.EnemiesTextures[74] = this.EnemiesTextures[73];
			this.EnemiesTextures[75] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY34L");
			this.EnemiesTextures[79] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY35");
			this.EnemiesTextures[80] = this.EnemiesTextures[79];
			// The TANK texture serves three ids, 76 to 78.
			this.EnemiesTextures[76] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\TANK");
			this.EnemiesTextures[77] = this.EnemiesTextures[76];
			this.EnemiesTextures[78] = this.EnemiesTextures[76];
			// Pairs 81/82 and 83/84 repeat the same path, so each pair ends up sharing one
			// texture.
			this.EnemiesTextures[81] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN5");
			this.EnemiesTextures[82] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN5");
			this.EnemiesTextures[83] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN6");
			this.EnemiesTextures[84] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN6");
			this.EnemiesTextures[85] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN17");
			this.EnemiesTextures[86] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN17BIG");
            // Ids 90 to 96 are the seven asteroids, followed by the rouage textures at 97 to 106
            // in A/B pairs at sizes 32, 64, 128, 256 and Big.
            this.EnemiesTextures[90] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid1");
            this.EnemiesTextures[91] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid2");
            this.EnemiesTextures[92] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid3");
            this.EnemiesTextures[93] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid4");
            this.EnemiesTextures[94] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid5");
            this.EnemiesTextures[95] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid6");
            this.EnemiesTextures[96] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid7");
			this.EnemiesTextures[97] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_A_32");
			this.EnemiesTextures[98] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_B_32");
			this.EnemiesTextures[99] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_A_64");
			this.EnemiesTextures[100] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_B_64");
			this.EnemiesTextures[101] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_A_128");
			this.EnemiesTextures[102] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_B_128");
			this.EnemiesTextures[103] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_A_256");
			this.EnemiesTextures[104] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_B_256");
			this.EnemiesTextures[105] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_A_Big");
			this.EnemiesTextures[106] = contentManager.Load<Texture2D>("Textures\\Rouages\\rouage_B_Big");
			// Occluder and tile textures fill ids 107 to 177 and 194 to 302, with enemy ids 179 to
			// 193 in between.
			this.EnemiesTextures[107] = contentManager.Load<Texture2D>("Textures\\Occluders\\RedBlock1");
			this.EnemiesTextures[108] = contentManager.Load<Texture2D>("Textures\\Occluders\\RedBlock2");
			// Tile ids 163 to 177 follow the letters of the Tiles folder and end with TheEnd at
			// 177; 176 reuses V from 175.
			this.EnemiesTextures[163] = contentManager.Load<Texture2D>("Textures\\Tiles\\A");
			this.EnemiesTextures[164] = contentManager.Load<Texture2D>("Textures\\Tiles\\B");
			this.EnemiesTextures[165] = contentManager.Load<Texture2D>("Textures\\Tiles\\F");
			this.EnemiesTextures[166] = contentManager.Load<Texture2D>("Textures\\Tiles\\G");
			this.EnemiesTextures[167] = contentManager.Load<Texture2D>("Textures\\Tiles\\H");
			this.EnemiesTextures[168] = contentManager.Load<Texture2D>("Textures\\Tiles\\K");
			this.EnemiesTextures[169] = contentManager.Load<Texture2D>("Textures\\Tiles\\L");
			this.EnemiesTextures[170] = contentManager.Load<Texture2D>("Textures\\Tiles\\N");
			this.EnemiesTextures[171] = contentManager.Load<Texture2D>("Textures\\Tiles\\O");
			this.EnemiesTextures[172] = contentManager.Load<Texture2D>("Textures\\Tiles\\P");
			this.EnemiesTextures[173] = contentManager.Load<Texture2D>("Textures\\Tiles\\S");
			this.EnemiesTextures[174] = contentManager.Load<Texture2D>("Textures\\Tiles\\T");
			this.EnemiesTextures[175] = contentManager.Load<Texture2D>("Textures\\Tiles\\V");
			this.EnemiesTextures[176] = this.EnemiesTextures[175];
			this.EnemiesTextures[177] = contentManager.Load<Texture2D>("Textures\\Tiles\\TheEnd");
			this.EnemiesTextures[157] = contentManager.Load<Texture2D>("Textures\\Occluders\\BlackBlock");
			this.EnemiesTextures[109] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_B");
			this.EnemiesTextures[110] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_C");
			this.EnemiesTextures[111] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_D");
			// Metal corners A to D at 118 to 121 are reused by the Ground set at 138 to 141 and
			// the Dark set at 143 to 146.
			this.EnemiesTextures[118] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_A");
			this.EnemiesTextures[119] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_B");
			this.EnemiesTextures[120] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_C");
			this.EnemiesTextures[121] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_D");
			this.EnemiesTextures[112] = this.EnemiesTextures[111];
			this.EnemiesTextures[113] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_F");
			this.EnemiesTextures[114] = this.EnemiesTextures[113];
			this.EnemiesTextures[115] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_H");
			this.EnemiesTextures[116] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_I");
			this.EnemiesTextures[117] = contentManager.Load<Texture2D>("Textures\\Occluders\\Block_J");
			this.EnemiesTextures[122] = contentManager.Load<Texture2D>("Textures\\Occluders\\Lazer01");
			this.EnemiesTextures[123] = contentManager.Load<Texture2D>("Textures\\Occluders\\Lazer02");
			this.EnemiesTextures[124] = contentManager.Load<Texture2D>("Textures\\Occluders\\LazerCanon01");
			this.EnemiesTextures[125] = contentManager.Load<Texture2D>("Textures\\Occluders\\LazerCanon02");
			this.EnemiesTextures[126] = contentManager.Load<Texture2D>("Textures\\Occluders\\CanonLinks");
			this.EnemiesTextures[127] = contentManager.Load<Texture2D>("Textures\\Occluders\\Destructible_D");
			this.EnemiesTextures[128] = this.EnemiesTextures[127];
			this.EnemiesTextures[129] = contentManager.Load<Texture2D>("Textures\\Occluders\\SolidRight");
			this.EnemiesTextures[130] = contentManager.Load<Texture2D>("Textures\\Occluders\\SolidLeft");
			// Frozen set: 131 and 136 are the plain block and destructible D, 132 to 135 the four
			// corners and 194 to 197 the Left, Top, Bottom and Right edges; 198 and 199 load the
			// Oldies versions.
			this.EnemiesTextures[131] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block");
			this.EnemiesTextures[136] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Destructible_D");
			this.EnemiesTextures[198] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Oldies\\Frozen_Block");
			this.EnemiesTextures[199] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Oldies\\Frozen_Destructible_D");
			this.EnemiesTextures[132] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Bottom_Left");
			this.EnemiesTextures[133] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Top_Left");
			this.EnemiesTextures[134] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Top_Right");
			this.EnemiesTextures[135] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Bottom_Right");
			this.EnemiesTextures[194] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Left");
			this.EnemiesTextures[197] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Right");
			this.EnemiesTextures[195] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Top");
			this.EnemiesTextures[196] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block_Bottom");
			// The Dark GreenRock, Rock and OriginalBlue frozen sets each take ten consecutive ids
			// in one layout: base+0 Left, +1 Top, +2 Bottom, +3 Right, +4 Destructible_D, +5
			// Block, +6 to +9 the Bottom_Left, Top_Left, Top_Right and Bottom_Right corners. For
			// Rock, base 210 puts Rock_Block at 215.
			this.EnemiesTextures[205] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block");
			this.EnemiesTextures[204] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Destructible_D");
			this.EnemiesTextures[200] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Left");
			this.EnemiesTextures[203] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Right");
			this.EnemiesTextures[201] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Top");
			this.EnemiesTextures[202] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Bottom");
			this.EnemiesTextures[206] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Bottom_Left");
			this.EnemiesTextures[207] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Top_Left");
			this.EnemiesTextures[208] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Top_Right");
			this.EnemiesTextures[209] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\GreenRock\\Dark_Block_Bottom_Right");
			this.EnemiesTextures[215] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block");
			this.EnemiesTextures[214] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Destructible_D");
			this.EnemiesTextures[210] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Left");
			this.EnemiesTextures[213] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Right");
			this.EnemiesTextures[211] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Top");
			this.EnemiesTextures[212] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Bottom");
			this.EnemiesTextures[216] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Bottom_Left");
			this.EnemiesTextures[217] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Top_Left");
			this.EnemiesTextures[218] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Top_Right");
			this.EnemiesTextures[219] = contentManager.Load<Texture2D>("Textures\\Occluders\\Rock\\Rock_Block_Bottom_Right");
			this.EnemiesTextures[225] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block");
			this.EnemiesTextures[224] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Destructible_D");
			this.EnemiesTextures[220] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Left");
			this.EnemiesTextures[223] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Right");
			this.EnemiesTextures[221] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Top");
			this.EnemiesTextures[222] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Bottom");
			this.EnemiesTextures[226] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Bottom_Left");
			this.EnemiesTextures[227] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Top_Left");
			this.EnemiesTextures[228] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Top_Right");
			this.EnemiesTextures[229] = contentManager.Load<Texture2D>("Textures\\Occluders\\Frozen\\OriginalBlue\\Frozen_Block_Bottom_Right");
			// The organic set uses that layout without the destructible: 230 Left, 231 Top, 232
			// Bottom, 233 Right, 234 Block, 235 to 238 corners.
			this.EnemiesTextures[234] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block");
			this.EnemiesTextures[230] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Left");
			this.EnemiesTextures[233] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Right");
			this.EnemiesTextures[231] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Top");
			this.EnemiesTextures[232] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Bottom");
			this.EnemiesTextures[235] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Bottom_Left");
			this.EnemiesTextures[236] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Top_Left");
			this.EnemiesTextures[237] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Top_Right");
			this.EnemiesTextures[238] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Organic\\Organic_Block_Bottom_Right");
			// Ids 271 to 279 mirror the organic ids 230 to 238 at an offset of 41, e.g. 275 = 234
			// (Block) and 271 = 230 (Left).
			this.EnemiesTextures[275] = this.EnemiesTextures[234];
			this.EnemiesTextures[271] = this.EnemiesTextures[230];
			this.EnemiesTextures[274] = this.EnemiesTextures[233];
			this.EnemiesTextures[272] = this.EnemiesTextures[231];
			this.EnemiesTextures[273] = this.EnemiesTextures[232];
			this.EnemiesTextures[276] = this.EnemiesTextures[235];
			this.EnemiesTextures[277] = this.EnemiesTextures[236];
			this.EnemiesTextures[278] = this.EnemiesTextures[237];
			this.EnemiesTextures[279] = this.EnemiesTextures[238];
			this.EnemiesTextures[137] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Block");
			this.EnemiesTextures[138] = this.EnemiesTextures[118];
			this.EnemiesTextures[139] = this.EnemiesTextures[119];
			this.EnemiesTextures[140] = this.EnemiesTextures[120];
			this.EnemiesTextures[141] = this.EnemiesTextures[121];
			this.EnemiesTextures[142] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Block");
			// Dark has two block variants, 142 and the Alt at 239.
			this.EnemiesTextures[239] = contentManager.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Block_Alt");
			this.EnemiesTextures[143] = this.EnemiesTextures[118];
			this.EnemiesTextures[144] = this.EnemiesTextures[119];
			this.EnemiesTextures[145] = this.EnemiesTextures[120];
			this.EnemiesTextures[146] = this.EnemiesTextures[121];
			this.EnemiesTextures[147] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block");
			this.EnemiesTextures[148] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block_Corner_A");
			this.EnemiesTextures[149] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block_Corner_B");
			this.EnemiesTextures[150] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block_Corner_C");
			this.EnemiesTextures[151] = contentManager.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block_Corner_D");
			// Animated metal corners take ids 240 to 243.
			this.EnemiesTextures[240] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_Animated_A");
			this.EnemiesTextures[241] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_Animated_B");
			this.EnemiesTextures[242] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_Animated_C");
			this.EnemiesTextures[243] = contentManager.Load<Texture2D>("Textures\\Occluders\\Metal_Corner_Animated_D");

			// Ancient set: block 244, corners A to D at 245 to 248 and E to H at 260 to 263, edges
			// 264 Bottom, 265 Top, 266 Right, 267 Left, corner U at 268; 269 and 270 reuse the
			// block.
			this.EnemiesTextures[244] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block");
			this.EnemiesTextures[264] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Bottom");
			this.EnemiesTextures[266] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Right");
			this.EnemiesTextures[267] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Left");
			this.EnemiesTextures[265] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Top");
			this.EnemiesTextures[245] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_A");
			this.EnemiesTextures[246] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_B");
			this.EnemiesTextures[247] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_C");
			this.EnemiesTextures[248] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_D");
			this.EnemiesTextures[260] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_E");
			this.EnemiesTextures[261] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_F");
			this.EnemiesTextures[262] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_G");
			this.EnemiesTextures[263] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_H");
			this.EnemiesTextures[268] = contentManager.Load<Texture2D>("Textures\\Occluders\\Ancient\\Ancient_Block_Corner_U");
			this.EnemiesTextures[269] = this.EnemiesTextures[244];
			this.EnemiesTextures[270] = this.EnemiesTextures[244];

			// Pique textures fill 249 to 259: top 249, middle 250, bottom 251, left 252, right
			// 253, corners A to D at 254 to 257 and diagonals at 258 and 259.
			this.EnemiesTextures[258] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_diagonal_A"); 
			this.EnemiesTextures[259] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_diagonal_B");
			this.EnemiesTextures[252] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_left");
			this.EnemiesTextures[253] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_right");
			this.EnemiesTextures[249] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_top");
			this.EnemiesTextures[251] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_bottom");
			this.EnemiesTextures[250] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_middle");
			this.EnemiesTextures[254] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_corner_A");
			this.EnemiesTextures[255] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_corner_B");
			this.EnemiesTextures[256] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_corner_C");
			this.EnemiesTextures[257] = contentManager.Load<Texture2D>("Textures\\Occluders\\Pic\\pique_corner_D");
			// Ids 292 to 302 repeat the pique ids 249 to 259 at an offset of 43, e.g. 301 = 258
			// and 292 = 249.
			this.EnemiesTextures[301] = this.EnemiesTextures[258];
			this.EnemiesTextures[302] = this.EnemiesTextures[259];
			this.EnemiesTextures[295] = this.EnemiesTextures[252];
			this.EnemiesTextures[296] = this.EnemiesTextures[253];
			this.EnemiesTextures[292] = this.EnemiesTextures[249];
			this.EnemiesTextures[294] = this.EnemiesTextures[251];
			this.EnemiesTextures[293] = this.EnemiesTextures[250];
			this.EnemiesTextures[297] = this.EnemiesTextures[254];
			this.EnemiesTextures[298] = this.EnemiesTextures[255];
			this.EnemiesTextures[299] = this.EnemiesTextures[256];
			this.EnemiesTextures[300] = this.EnemiesTextures[257];
			// Puzzle pieces: 152 to 155 red, blue, green and yellow, 158 to 161 their Immune
			// forms, 156 empty and 162 solid empty.
			this.EnemiesTextures[152] = contentManager.Load<Texture2D>("Textures\\Occluders\\RedPuzzle");
			this.EnemiesTextures[153] = contentManager.Load<Texture2D>("Textures\\Occluders\\BluePuzzle");
			this.EnemiesTextures[154] = contentManager.Load<Texture2D>("Textures\\Occluders\\GreenPuzzle");
			this.EnemiesTextures[155] = contentManager.Load<Texture2D>("Textures\\Occluders\\YellowPuzzle");
			this.EnemiesTextures[158] = contentManager.Load<Texture2D>("Textures\\Occluders\\ImmuneRedPuzzle");
			this.EnemiesTextures[159] = contentManager.Load<Texture2D>("Textures\\Occluders\\ImmuneBluePuzzle");
			this.EnemiesTextures[160] = contentManager.Load<Texture2D>("Textures\\Occluders\\ImmuneGreenPuzzle");
			this.EnemiesTextures[161] = contentManager.Load<Texture2D>("Textures\\Occluders\\ImmuneYellowPuzzle");
			this.EnemiesTextures[156] = contentManager.Load<Texture2D>("Textures\\Occluders\\EmptyPuzzle");
			this.EnemiesTextures[162] = contentManager.Load<Texture2D>("Textures\\Occluders\\SolidEmptyPuzzle");
			// Enemy ids resume at 179 to 193: ENMY36 to ENMY38, then six Octopus and six
			// Octopus_small frames.
			this.EnemiesTextures[179] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY36");
			this.EnemiesTextures[180] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY37");
			this.EnemiesTextures[181] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY38");
			this.EnemiesTextures[182] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus1");
			this.EnemiesTextures[183] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus2");
			this.EnemiesTextures[184] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus3");
			this.EnemiesTextures[185] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus4");
			this.EnemiesTextures[186] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus5");
			this.EnemiesTextures[187] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus6");
			this.EnemiesTextures[188] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_1");
			this.EnemiesTextures[189] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_2");
			this.EnemiesTextures[190] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_3");
			this.EnemiesTextures[191] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_4");
			this.EnemiesTextures[192] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_5");
			this.EnemiesTextures[193] = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\Octopus_small_6");

            // Must run after ids 111 and 152 to 161 are loaded, since it copies those references.
            this.PuzzleTextures[0] = this.EnemiesTextures[111];
            this.PuzzleTextures[1] = this.EnemiesTextures[152];
            this.PuzzleTextures[2] = this.EnemiesTextures[153];
            this.PuzzleTextures[3] = this.EnemiesTextures[154];
            this.PuzzleTextures[4] = this.EnemiesTextures[155];
            this.PuzzleTextures[5] = this.EnemiesTextures[158];
            this.PuzzleTextures[6] = this.EnemiesTextures[159];
            this.PuzzleTextures[7] = this.EnemiesTextures[160];
            this.PuzzleTextures[8] = this.EnemiesTextures[161];

            // Miniboss numbers do not follow the folder numbers: MiniBoss3 comes from
            // 4_TheForgottenWorld, MiniBoss4 from 5_EnemyTerritory, MiniBoss5 from 7_TheIronStar
            // and MiniBoss7 from 3_TheFrozenLands. Set 4 has two parts and set 5 one.
            this.MiniBoss1Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\MiniBoss\\MiniBoss1Part1");
            this.MiniBoss1Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\MiniBoss\\MiniBoss1Part2");
			this.MiniBoss1Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\MiniBoss\\MiniBoss1Part3");

            this.MiniBoss2Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\MiniBoss\\MiniBoss2Part1");
            this.MiniBoss2Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\MiniBoss\\MiniBoss2Part2");
			this.MiniBoss2Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\MiniBoss\\MiniBoss2Part3");

			this.MiniBoss3Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\MiniBoss\\MiniBoss3Part1");
            this.MiniBoss3Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\MiniBoss\\MiniBoss3Part2");
			this.MiniBoss3Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\MiniBoss\\MiniBoss3Part3");

            this.MiniBoss4Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\MiniBoss\\MiniBoss4Part1");
            this.MiniBoss4Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\MiniBoss\\MiniBoss4Part2");

            this.MiniBoss5Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\MiniBoss\\MiniBoss5Part1");

            this.MiniBoss7Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\MiniBoss\\MiniBoss7Part1");
            this.MiniBoss7Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\MiniBoss\\MiniBoss7Part2");
			this.MiniBoss7Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\MiniBoss\\MiniBoss7Part3");


			// WorldBoss must exist before setBossOrganicCollisionTextures is called on it further
			// down.
			this.WorldBoss = new Boss();
			this.Boss1Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\Boss\\Boss1Part1");
			// Boss1Part2 and Boss1Part3 come from combined files named Part2-3 and Part4-5.
			this.Boss1Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\Boss\\Boss1Part2-3");
			this.Boss1Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\1_TheSpaceStation\\Boss\\Boss1Part4-5");

			this.Boss2Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\Boss\\Boss2Part1");
			this.Boss2Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\Boss\\Boss2Part2");

			this.Boss2Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\Boss\\Boss2Part3");

			this.Boss2Part4 = contentManager.Load<Texture2D>("Textures\\Enemies\\2_OverTheOcean\\Boss\\Boss2Part4");

			this.Boss3Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\Boss\\Boss3Part1");
			// Boss3Pince_Gauche gets the Part2-3 file, Boss3Pince_Droite Part4-5 and Boss3Canons
			// Part6-7.
			this.Boss3Pince_Gauche = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\Boss\\Boss3Part2-3");
			this.Boss3Pince_Droite = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\Boss\\Boss3Part4-5");
			this.Boss3Canons = contentManager.Load<Texture2D>("Textures\\Enemies\\3_TheFrozenLands\\Boss\\Boss3Part6-7");
			this.Boss4Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\Boss\\Boss4Part1");
			this.Boss4Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\Boss\\Boss4Part2");
			this.Boss4Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\4_TheForgottenWorld\\Boss\\Boss4Part3");
			this.Boss5Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\Boss\\Boss5Part1");
			this.Boss5Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\Boss\\Boss5Part2");
			this.Boss5Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\Boss\\Boss5Part3");
			this.Boss5Part4 = contentManager.Load<Texture2D>("Textures\\Enemies\\5_EnemyTerritory\\Boss\\Boss5Part4");

			this.Boss6Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\6_RescueMission\\Boss\\Boss6Part1");
			this.Boss6Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\6_RescueMission\\Boss\\Boss6Part2");

			this.Boss7Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\Boss\\Boss7Part1");
			this.Boss7Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\Boss\\Boss7Part2");
			this.Boss7Part3 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\Boss\\Boss7Part3");
			this.Boss7Part4 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\Boss\\Boss7Part4");
			this.Boss7Part5 = contentManager.Load<Texture2D>("Textures\\Enemies\\7_TheIronStar\\Boss\\Boss7Part5");

			// Boss 8 uses the FBoss body and tongue textures.
			this.Boss8Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\FBoss\\Boss_org_body");
			this.Boss8Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\FBoss\\Boss_org_tongue");

			// Loads Boss_org_tongue0000 to Boss_org_tongue0008 by appending i to a fixed 000
			// prefix; the names stay four digits only while i is below 10, since i = 10 would give
			// Boss_org_tongue00010.
			for (int i = 0; i < 9; i++)
			{
				this.Boss_Organic_Col[i] = contentManager.Load<Texture2D>("Textures\\Enemies\\FBoss\\Boss_org_tongue000" + i);
			}

			// Called after the loop, so all nine entries are loaded when the boss receives them.
			this.WorldBoss.setBossOrganicCollisionTextures(this.Boss_Organic_Col);

			// Boss 9 uses the violet and yellow BigInsect textures from the Common enemy folder.
			this.Boss9Part1 = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\BigInsectViolet");
			this.Boss9Part2 = contentManager.Load<Texture2D>("Textures\\Enemies\\Common\\BigInsectYellow");

			// EndBoss takes the ContentManager itself rather than preloaded textures.
			this.endBoss = new EndBoss(contentManager);


			// Bonus, level-bonus and secret cow textures; the SecretCow object is built as soon as
			// its texture is loaded.
			this.t2dBonus = contentManager.Load<Texture2D>("Textures\\Bonus\\Bonus"); 
			this.t2dLevelBonus = contentManager.Load<Texture2D>("Textures\\Bonus\\LevelBonus"); 
			t2dSecretCow = contentManager.Load<Texture2D>("Textures\\Bonus\\Cow");
			secretCow = new SecretCow(t2dSecretCow);
			// Drop, snow and shining-star textures must be loaded before the particle pool loop
			// further down.
			this.t2dGoutteImpact = contentManager.Load<Texture2D>("Textures\\Effects\\GoutteImpact");
			this.t2dGoutteTombante = contentManager.Load<Texture2D>("Textures\\Effects\\GoutteTombante");
			this.t2dFallingSnow = contentManager.Load<Texture2D>("Textures\\Effects\\FallingSnow");
			this.t2dShiningStarsSpeed = contentManager.Load<Texture2D>("Textures\\Effects\\ShiningStar");
			this.t2dShiningStarsSimple = contentManager.Load<Texture2D>("Textures\\Effects\\ReactorSmoke");

			t2dFishes1 = contentManager.Load<Texture2D>("Textures\\Effects\\Fishes1");

			this.t2dExplosionBigCircle = contentManager.Load<Texture2D>("Textures\\Effects\\ExplosionBigCircle"); 
            // Reloads the SpawnCircle path already loaded before the players were built; the
            // content cache returns the same instance, so the field keeps the texture the Players
            // received.
            this.t2dSpawnCircle = contentManager.Load<Texture2D>("Textures\\Ships\\SpawnCircle");

			// Three explosion frames, Expl01 to Expl03, given as one array to every Explosion in
			// the pool.
			this.t2dExplosion = new Texture2D[]
			{
				contentManager.Load<Texture2D>("Textures\\Effects\\Expl01"),
				contentManager.Load<Texture2D>("Textures\\Effects\\Expl02"),
				contentManager.Load<Texture2D>("Textures\\Effects\\Expl03")
			};
			// Enemy bullet textures by color; Violet3 and Violet4 load the same VioletX2 path as
			// Violet2, so all three hold one texture.
			this.t2dBulletLight = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\BulletLight");
			this.t2dEnemyBulletsBlue = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileBlue");
			this.t2dEnemyBulletsBlue2 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileBlue2");
			this.t2dEnemyBulletsBlue3 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileBlue3");
			this.t2dEnemyBulletsBlue4 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileBlue4");
			this.t2dEnemyBulletsGreen1 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileGreen");
			this.t2dEnemyBulletsGreen2 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileGreenX2");
			this.t2dEnemyBulletsGreen3 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileGreenX3");
			this.t2dEnemyBulletsGreen4 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileGreenX4");
			this.t2dEnemyBulletsViolet1 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileViolet");
			this.t2dEnemyBulletsViolet2 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileVioletX2");
			this.t2dEnemyBulletsViolet3 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileVioletX2");
			this.t2dEnemyBulletsViolet4 = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileVioletX2");
			this.t2dEnemyBulletsYellow = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileYellow");
			this.t2dEnemyBulletsPink = contentManager.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissilePink");

			this.theline = new TheLine();
			// SafeArea is built from the Game.
			this.safeArea = new SafeArea(this.game);
			// The bound 15 equals the length of UsedSlot, so growing that array means changing
			// this bound too.
			for (int i = 0; i < 15; i++)
			{
				this.UsedSlot[i] = false;
			}
			// The bound 2 must match the length of gpeButton.
			for (int i = 0; i < 2; i++)
			{
				this.gpeButton[i] = new GPEButton(this.GPETexture, Overdriven.spriteFontLittle);
			}
			this.miniboss = new MiniBoss();
			// One pass fills four pools of the same length; Explosions and explosionBigCircle take
			// their textures here, so those must be loaded above.
			for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
			{
				this.Explosions[i] = new Explosion(this.t2dExplosion);
				this.explosionBigCircle[i] = new ExplosionBigCircle(this.t2dExplosionBigCircle);
				this.Bonuses[i] = new Bonus(this.t2dBonus);
				this.RewardsText[i] = new RewardText();
			}
			// Every key shares the three textures loaded earlier.
			for (int i = 0; i < iMaxKeys; i++)
			{
				this.ItemKeys[i] = new ItemKey(this.t2dKeys, this.t2dBonusLightEffect, this.t2dBallEffect);
			}
			// GoutteImpact needs no texture; the other three particle types take theirs from
			// fields loaded above.
			for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
			{
				this.GouttesImpacts[i] = new GoutteImpact();
				this.GouttesTombantes[i] = new GoutteTombante(this.t2dGoutteTombante);
				this.ShiningStars[i] = new ShiningStar(this.t2dShiningStarsSimple, this.t2dShiningStarsSpeed);
				this.fallingsnow[i] = new FallingSnow(this.t2dFallingSnow);
			}
			for (int i = 0; i < MaxFishes; i++)
			{
				this.Fishes[i] = new BackgroundFishes(t2dFishes1);
			}

			this.levelbonus = new LevelBonus(this.t2dLevelBonus);
			
			
			// Each PowerUp is built with the same Game instance.
			for (int i = 0; i < iMaxPowerups; i++)
			{
				this.powerups[i] = new PowerUp(game);
			}

			// load player's texture data to a Color array for collision      
			this.personTextureData = new Color[this.player[1].PlayerTextureBox.Width * this.player[1].PlayerTextureBox.Height];

			// The array is sized Width * Height, one Color per texel, and GetData fills it row by
			// row, so the pixel at (x, y) sits at index x + y * Width: for a 64-wide box, (3, 2)
			// is at 131.
			this.player[1].PlayerTextureBox.GetData<Color>(this.personTextureData);
			this.CenterText = new MessageText();
			// Keyboard and mouse snapshots taken at construction time.
			this.keystate = Keyboard.GetState();
			this.mouseState = Mouse.GetState();

			// Runs last, after all five Players exist and the gamepad manager field is set.
			this.RefreshControllers();
		}


	}
}
