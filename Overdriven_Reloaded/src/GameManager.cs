/*
 * Holds the game manager's shared state as fields only, with no methods. It references the
 * subsystems (graphics, UI, sound, menus, saves, backgrounds, bosses, input), many public flags
 * and counters, and texture and font fields for loaded assets. It also defines integer constants
 * for the sun position and for ten stages. Most members are public, so other types read and change
 * them directly. Reference fields start as null and value fields as zero or false until something
 * assigns them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using Steamworks;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Public, so any code holding this manager can reach the device settings through it.
        /// </summary>
        public GraphicsDeviceManager graphics;
        
        /// <summary>
        /// Private, so the current state can only be read or switched from inside GameManager.
        /// </summary>
        private GameState gameState;

        public GameUI gameUI;
        public bool EnemiesAreDeLaFriture;
        
        public LensFlare lensFlare;
        
        public int killedOctopussies;

        public bool IsManiac;


        //COSTUMES (OVERDRIVEN FUN PACK) declarations:
        public bool tvMask;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int scrollWheelValue;
        public float fGameUpdateDelay;
        private GameOverText gameOverText;
        private StageClearText stageClearText;
        
        //Nouveaux effets de Lumiere!
        public static Effect refractionEffect;
        
        //Distortion effects!
        public static Effect boss_org_effect;
        public static Effect boss_inset_effect;
        private Game game;
        
        
        //Sounds!
        public SoundManager soundManager;
        private MenuManager menuManager;
        public SavesAndAchievements savesAndAchievements;
        
        public FlashEffect FlashBackgroundFX;
        
        
        public FadeToBlack fadetoblack;

        public ThunderEffect Thunder;

        //Background Management
        public BackgroundManager backgroundManager;
        public ParallaxEffects parallaxEffects;
        
        public MovingParallaxEffects movingParallaxEffects;
        
        // MultiColor (for: Rainbow Effect)
        private int globalMapColor;

        public bool IsOnline;

        
        public bool DialogsOff;

        public int RemovePinkBulletsTimer;

        public bool IsRaining;

        public bool IsSnowing;

        public bool ChromaticIncident;

        public bool SideScrollGame;
        
        public bool GrayScaleScreen;

        public bool DemoMode;
        
        public bool ExplosionSomeWhere;

        public bool RTWasTold;

        public bool ScoresAreScaled;

        public int ExplosionSomeWhereCount;
        
        /// <summary>
        /// A float that starts at 0.
        /// </summary>
        public float ElapsedSeconds;

        public bool GoNext;

        /// <summary>
        /// MinutesTimer and SecondesTImer are separate plain ints, and nothing in their
        /// declarations ties one to the other or limits their range.
        /// </summary>
        public int MinutesTimer;

        public int SecondesTImer;

        public int LinePhase;

        public int LastPhase;

        public int ColorPhase;

        public bool HasAlreadyChangedTheColor;

        
        /// <summary>
        /// Private and starting at 0, like fAllButtonsDelay below.
        /// </summary>
        private float PowerUpSpawnCounter;

        private float fAllButtonsDelay;

        public float fMusicSamplesUpdate;
        
        
        
        
        public int ScreenY;
        
        public int ScreenX;

        public float ChromaticGreen;

        public float ChromaticRed;

        private int ScreenShakeCounter;

        public StoryText storyText;
        public MessageText CenterText;

        /// <summary>
        /// These three fields have no access modifier, so they are private, and being static they
        /// are shared by all instances rather than kept per manager.
        /// </summary>
        static Texture2D t2dSecretCow;
        static Texture2D t2dFishes1;
        static SecretCow secretCow;
        public SafeArea safeArea;
        public TheLine theline;

        private float Elapsed2;
        /// <summary>
        /// Created with 16 empty slots, indices 0 to 15, when the object is constructed. Each slot
        /// is null until a texture is stored in it, so drawing from an unfilled slot passes null.
        /// </summary>
        private Texture2D[] t2dExplosion = new Texture2D[16];
        public Texture2D t2dSpawnCircle;
        public bool bShowMessageText;
        public bool CinematicMode;
        public bool bMoveCameraR;
        public bool bMoveCameraL;
        
        
        public int ActiveEnemiesCounter;


        private float finalShadowDeplacement;

        public int EnemyTimer;
        
        public int EnemyLine;
        
        public int Score;
        
        public bool EnableInterlace;

        public bool EnableWindowMode;

        public bool Enable3DCyanRed;

        public bool EnableLowResBackground;

        public bool ForceSideScroll;

        public bool ScreenShaking;

        public bool EnemyInRedZone;

        public bool PlayersAreShootingLazer;

        public bool PlayersAreShootingBeam;

        public int AlphaMoveBloody;

        public LevelBonus levelbonus;

        public MiniBoss miniboss;
        
        public Boss WorldBoss;

        public EndBoss endBoss;
        
        /// <summary>
        /// Each of the three arrays has 31 slots, indices 0 to 30. All slots start null.
        /// </summary>
        public Texture2D[] t2dProto1 = new Texture2D[31];
        public Texture2D[] t2dProto2 = new Texture2D[31];
        public Texture2D[] t2dProto3 = new Texture2D[31];
        
        public int KeyboardPlayer;
        
        public GamePadManager gamePadManager;
        /// <summary>
        /// KeyboardState and MouseState are structs, so these fields start as default values rather
        /// than null.
        /// </summary>
        public KeyboardState keystate;
        
        public MouseState mouseState;
        
        //=============== Assets (Textures & Fonts Loading) ===============
        //XBOX GAMEPADS BUTTONS CUSTOM
        public Texture2D A_Button;
        public Texture2D B_Button;
        public Texture2D X_Button;
        public Texture2D Y_Button;
        public Texture2D t2dA_Button;
        public Texture2D t2dB_Button;
        public Texture2D t2dX_Button;
        public Texture2D t2dY_Button;
        public Texture2D t2d1_Button;
        public Texture2D t2d2_Button;
        public Texture2D t2d3_Button;
        public Texture2D t2d4_Button;
        
        //COMPUTER KEYS
        public Texture2D Contour;
        public Texture2D t2dComputerKey;
        public Texture2D t2dComputerSpaceKey;

        public Texture2D t2dShiningStarsSpeed;

        public Texture2D t2dShiningStarsSimple;

        public Texture2D t2dFallingSnow;
        
        public Texture2D t2dGoutteImpact;
        public Texture2D t2dGoutteTombante;
        public Texture2D Grid;
        
        //=============== Asset Repository ===============
        //MINI BOSS
        public Texture2D MiniBoss1Part1;
        public Texture2D MiniBoss1Part2;
        public Texture2D MiniBoss1Part3;
        public Texture2D MiniBoss2Part1;
        public Texture2D MiniBoss2Part2;
        public Texture2D MiniBoss2Part3;
        public Texture2D MiniBoss3Part1;
        public Texture2D MiniBoss3Part2;
        public Texture2D MiniBoss3Part3;
        public Texture2D MiniBoss4Part1;
        public Texture2D MiniBoss4Part2;
        
        public Texture2D MiniBoss5Part1;
        
        public Texture2D MiniBoss7Part1;
        public Texture2D MiniBoss7Part2;
        public Texture2D MiniBoss7Part3;
        
        //WORLD BOSS
        public Texture2D Boss1Part1;
        public Texture2D Boss1Part2;
        public Texture2D Boss1Part3;
        public Texture2D Boss2Part1;
        public Texture2D Boss2Part2;
        public Texture2D Boss2Part3;
        public Texture2D Boss2Part4;
        public Texture2D Boss3Part1;
        public Texture2D Boss3Pince_Gauche;
        public Texture2D Boss3Pince_Droite;
        public Texture2D Boss3Canons;
        public Texture2D Boss4Part1;
        public Texture2D Boss4Part2;
        public Texture2D Boss4Part3;
        public Texture2D Boss5Part1;
        public Texture2D Boss5Part2;
        public Texture2D Boss5Part3;
        public Texture2D Boss5Part4;
        public Texture2D Boss6Part1;
        public Texture2D Boss6Part2;
        public Texture2D Boss7Part1;
        public Texture2D Boss7Part2;
        public Texture2D Boss7Part3;
        public Texture2D Boss7Part4;
        public Texture2D Boss7Part5;
        public Texture2D Boss8Part1;
        public Texture2D Boss8Part2;
        public Texture2D Boss9Part1;
        public Texture2D Boss9Part2;
        
        //BULLETS
        public Texture2D t2dBulletLight;
        
        public Texture2D t2dEnemyBulletsBlue;
        public Texture2D t2dEnemyBulletsBlue2;
        public Texture2D t2dEnemyBulletsBlue3;
        public Texture2D t2dEnemyBulletsBlue4;
        
        public Texture2D t2dEnemyBulletsGreen1;
        public Texture2D t2dEnemyBulletsGreen2;
        public Texture2D t2dEnemyBulletsGreen3;
        public Texture2D t2dEnemyBulletsGreen4;
        
        public Texture2D t2dEnemyBulletsYellow;
        
        public Texture2D t2dEnemyBulletsPink;
        
        public Texture2D t2dEnemyBulletsViolet1;
        public Texture2D t2dEnemyBulletsViolet2;
        public Texture2D t2dEnemyBulletsViolet3;
        public Texture2D t2dEnemyBulletsViolet4;
       
        public Texture2D t2dBonus;
        public Texture2D t2dLevelBonus;
        public Texture2D t2dExplosionBigCircle;
        public Texture2D t2dKeys;
        public Texture2D t2dBonusLightEffect;
        public Texture2D t2dBallEffect;
       
        public Texture2D LifeMeter;
        public Texture2D HealthBar;
        public Texture2D AngerBar;
        public Texture2D WarningMessageBar;
        public Texture2D ArrowEffectWarning;
        /// <summary>
        /// The nine-null initializer gives the same result as new Texture2D[9]: valid indices are 0
        /// to 8, and every slot is null. BossLifebarContainer below has the same shape, so a given
        /// index can address a matching pair.
        /// </summary>
        public Texture2D[] BossLifeBar = new Texture2D[] {null, null, null, null, null, null, null, null, null};
        public Texture2D[] BossLifebarContainer = new Texture2D[] {null, null, null, null, null, null, null, null, null};
        /// <summary>
        /// No access modifier, so this font is private like spriteFontScore.
        /// </summary>
        SpriteFont spriteFontScoreLittle;
        private SpriteFont spriteFontScore;
        
        //=============== OTHERS GRAPHICS ITEMS ===============
        public Texture2D[] t2dMissiles = new Texture2D[11];
        public Texture2D[] t2dWaves = new Texture2D[11];
        public Texture2D[] t2dCapsules = new Texture2D[3];
        public Texture2D[] t2dLazer = new Texture2D[4];
        public Texture2D[] t2dlazer2 = new Texture2D[7];
        public Texture2D[] t2dShield = new Texture2D[3];
        public Texture2D t2dReactorSmoke;
        public Texture2D t2dBulletImpactExplosion;
        
        public Texture2D t2dshipelectricityanimation;
        
       
        public Texture2D t2dProtoTerri;
        
        public Texture2D PlayerTextureBox;

        /// <summary>
        /// The three sun constants name the values 0, 1 and 2. Because an int field starts at 0,
        /// sunPlace begins equal to SUN_IS_RIGHT until it is assigned.
        /// </summary>
        public const int SUN_IS_RIGHT = 0;

        public const int SUN_IS_LEFT = 1;

        public const int SUN_IS_CENTER = 2;
       
        private int sunPlace;

        private int Explode;
        
        private int nextColor;

        private int countertostop;
        
        /// <summary>
        /// The Color arrays here and below are null until they are created and filled.
        /// </summary>
        Color[] personTextureData;
        
        Color[] BulletTextureData;
        
        Color[] blockTextureData;
        
        Color[] bossTextureData1;
        Color[] bossTextureData2;
        
        Color[] TextureDataBossOrg;

        /// <summary>
        /// Vector2 is a struct, so both vectors start at (0, 0).
        /// </summary>
        Vector2 playerOrigin;
        Vector2 playerPos;
        
        /// <summary>
        /// Matrix is a struct, so this starts as the all-zero matrix, not Matrix.Identity.
        /// Transforming with it before assignment collapses every point to the origin.
        /// </summary>
        private Matrix tempMatrix;

        private int PowerUpsType;

        private int zX;

        private int zY;

        private int ExplX;

        private int ExplY;

        private int partToExplode;

        private int KeyCount;

        /// <summary>
        /// Despite the name, this is a bool, so it can only record yes or no, not a count.
        /// </summary>
        private bool EndBossHitCounter;

        private int TmpNbr;

        private float ExpX;

        private float ExpY;

        private float previousY;

        private bool IsInAWall;

        private int XRandomPosition;

        private int XPosition;

        private int RandAsteroid;

        private int RandIsEnemy;

        private int poulpNumber;

        private int currentKeyNumber;

        private int BossNumber;

        private int numberOfTimed;

        /// <summary>
        /// The ten stage constants run from 1 to 10 with no stage at 0. An int field left at its
        /// default of 0 therefore matches none of them.
        /// </summary>
        public const int THE_SPACE_STATION = 1;

        public const int OVER_THE_OCEAN = 2;

        public const int THE_FROZEN_PLANET = 3;

        public const int ASTEROIDS_FIELD = 4;

        public const int ENEMY_TERRITORY = 5;
        
        public const int RESCUE_MISSION = 6;

        public const int THE_IRON_STAR = 7;

        public const int A_PLANET_OF_MEAT = 8;

        public const int THE_TECH = 9;

        public const int THE_WORMHOLE = 10;
        
        /// <summary>
        /// The explicit false is the same value a bool field gets by default. The field has no
        /// modifier, so it is private.
        /// </summary>
        bool TimeIsStopped = false;
    }
}
