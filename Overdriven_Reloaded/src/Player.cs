/*
 * Holds one ship's position, life, weapon, power-up and animation state, plus fixed pools of
 * bullets, impact explosions, capsules, reactor smoke and remanence images that the constructor
 * fills once and later calls reuse by toggling IsActive. Each frame the caller runs Update, which
 * advances timers, picks the texture, expires power-ups and steps the animation, and also
 * UpdateBullets. FireBullet puts shots into free bullet slots according to Type and the active
 * power-ups. It also sets a beam or lazer flag on the shared GameManager, and UpdateBullets plays
 * the matching sound and clears that flag. GetDamage and Die lower life, and Reset, ResetNextWorld
 * and EndGame restore defaults to different depths.
 */
using System;
using Nuclex.Input;
using Nuclex.Input.Devices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// The constructor creates every pooled object, including Bullets, capsules, remanence,
    /// reactorSmoke, spawncircle and beam. The other methods index these arrays and call these
    /// objects without null checks.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// The ship types, compared with Type.
        /// </summary>
        public static class PlayerType
        {
            /// <summary>
            /// Type is compared with these values: 3 selects t2dProto3 and the wide lazer pattern,
            /// 2 selects t2dProto1 and diagonals, and other values use t2dProto2. Type also indexes
            /// MovementRateMax, which has five entries, so values 0 to 4 are in range.
            /// </summary>
            public const int Type1 = 1;
            public const int Type2 = 2;
            public const int Type3 = 3;
            public const int Type4 = 4;
        }

        /// <summary>
        /// One generator is shared by all players, and ShakeIt is its only user.
        /// </summary>
        private static Random rndGen = new Random();

        // position
        public float X;
        /// <summary>
        /// X and Y are the ship's centre in world coordinates. Drawing adds cameraX to X only, and
        /// CollisionBox and GetSourceRect's origin both centre on this point.
        /// </summary>
        public float Y;

        // counters
        private int iFacing;
        private int iCredits;
        private int iScore;
        private int iScrollRate;
        private int iSuperBombs;
        private int iWeaponLevel;
        private int iWeaponFireRate;
        /// <summary>
        /// Index of the current frame in Texture1's horizontal strip. Frames 0 to 4 form the idle
        /// loop, 5 and 6 are the bank used when Facing is 1, and 7 and 8 the bank used when Facing
        /// is 0. Update steps it once per fAnimationDelay.
        /// </summary>
        public int iCurrentFrame;
        /// <summary>
        /// Hits counted since the last payout. UpdateHitsCounter turns them into score once
        /// fTimerHit reaches fTimerHitDelay.
        /// </summary>
        private int iHitsCounter;

        // states
        public bool IsSideFired;
        /// <summary>
        /// Set by ActivateOverPower and cleared by Update after OverPoweredDelayTimer seconds.
        /// While set, FireBullet fires a second round of side-fire capsule bullets and Update
        /// raises the default bullet scales.
        /// </summary>
        public bool IsOverPowered;
        public bool AugmentCapsuleDistance;
        private bool bThrusting;
        /// <summary>
        /// Set by GetDamage whenever the change is negative. The next active Update consumes it
        /// within one frame: it tints the ship NavajoWhite, shakes it and clears the flag. While it
        /// is set, FireBullet and Charge do nothing.
        /// </summary>
        private bool bMorfle;
        private bool bStateChange;
        private bool bAltFire;
        private bool bActive;
        private bool bOverdriven;
        private bool bDead;
        /// <summary>
        /// While true, GetDamage ignores all life changes and PlainDraw blinks the ship without its
        /// capsules. Die sets it, and Update clears it once fRepopTimer reaches fRepopDelayTImer.
        /// </summary>
        private bool bRepoping;
        private bool bFire;
        public bool IsQuintFired;
        public float QuintTimer;
        public bool IsWavesFired;
        public float WavesTimer;
        /// <summary>
        /// Update calls ActivateOverPower once this reaches StarsTrigger, and that call resets it
        /// to 0. So with the default trigger of 20, every 20 stars gives one overpower activation.
        /// </summary>
        public int StarsCounter;
        public float OverPoweredTimer;
        private bool bAltFireActive;
        private bool bGoL;
        private bool bGoR;
        private bool bKeyboard;
        private bool bShowHits;
        /// <summary>
        /// Only read by SetBulletScrolling, which copies it into every bullet and sets the ship
        /// rotation to match.
        /// </summary>
        public bool SideScroll;

        // timers
        private float fHorizontalChangeCount;
        private float fVerticalChangeCount;
        private float fBulletDelayTimer;
        private float fSuperBombTimer;
        /// <summary>
        /// Rotation in degrees, turned into radians at draw time. SetBulletScrolling sets it to 90
        /// for side scrolling and 0 otherwise.
        /// </summary>
        private float fRotation;
        /// <summary>
        /// Rotation in degrees used by ShieldDraw. Update advances it by 40 per active frame.
        /// </summary>
        private float fShieldRotation;
        /// <summary>
        /// Seconds accumulated on every Update call and handed to spawncircle.Update. fElapsed2
        /// only accumulates while repoping.
        /// </summary>
        private float fElapsed;
        private float fElapsed2;
        /// <summary>
        /// Compared against fTimerHitDelay in UpdateHitsCounter. It is only changed here through
        /// the TimerHit property and the callers that use it.
        /// </summary>
        private float fTimerHit;
        private float fPowerUpSpawnCounter;
        private float fFlashBombsSpawnCounter;
        private float fLifeUpSpawnCounter;

        // tinting
        private Color cTinting;
        /// <summary>
        /// Colour passed to bullets, smoke and the electricity animation. For PlayerNumber other
        /// than 0, Update overwrites it every frame with PlayerColor[ChosenColorNbr], so only
        /// player 0 keeps a colour assigned from outside.
        /// </summary>
        public Color ChosenColor;

        // drawing
        private Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// sourceRect, vectorPlace and origin are reused on every draw so that the per-frame calls
        /// fill existing values instead of building new ones.
        /// </summary>
        private Vector2 vectorPlace = new Vector2(0, 0);
        /// <summary>
        /// Black at alpha 90 out of 255, used to tint the ship sprite into a translucent shadow in
        /// DrawShadows.
        /// </summary>
        private Color shadowColor = new Color(0, 0, 0, 90);
        private Vector2 origin = new Vector2(0, 0);

        // animation
        public static int[] MovementRateMax = { 8, 8, 6, 6, 8 };
        /// <summary>
        /// Overdriven ships move at this rate. Otherwise Update uses MovementRateMax[Type], for
        /// example 6 pixels per axis per frame for Type 3. JoinDialogPlace uses the same
        /// MovementRateMax[Type] step.
        /// </summary>
        public static int MovementRateMin = 2;
        /// <summary>
        /// Indexed by FireRate through FireDelay. With four entries, the FireRate setter caps the
        /// index at 3 even though iShipMaxFireRate is 4.
        /// </summary>
        private float[] fFireRateDelay = { 0.08f, 0.08f, 0.08f, 0.08f };
        private float fSuperBombDelayTimer = 1000f;
        /// <summary>
        /// Milliseconds spent repoping. Reset, ResetNextWorld and Die set it to 0 before a repop
        /// starts, and PlainDraw uses it modulo 100 to blink the ship.
        /// </summary>
        private float fRepopTimer = 2f;
        private float fDodgeDelayTimer = 200f;
        /// <summary>
        /// fDodgeTimer gains the frame's milliseconds on every Update. Both dodge values are
        /// otherwise only read and written through their properties.
        /// </summary>
        private float fDodgeTimer = 200f;
        private float fHorizontalChangeDelay = 0.01f;
        private float fVerticalChangeDelay = 0.01f;
        /// <summary>
        /// Threshold for fTimerHit in UpdateHitsCounter, in the same unit as whatever advances
        /// fTimerHit.
        /// </summary>
        private float fTimerHitDelay = 1f;
        // control
        public int iFrameCount = 9;
        /// <summary>
        /// Current life, kept between the limits GetDamage enforces. fMaxLife is the current cap
        /// and can drop below 100 after damage. fMaxLifeFull stays 100 and is used only to scale
        /// the shield in ShieldDraw.
        /// </summary>
        private float fLife = 100.0f;
        private float fMaxLife = 100.0f;
        private float fMaxLifeFull = 100.0f;

        //smoke
        public ReactorSmoke[] reactorSmoke = new ReactorSmoke[30];

        //remanence
        private Remanence[] remanence = new Remanence[8];

        // color
        private int iBulletScale = 1;
        /// <summary>
        /// Update recomputes both defaults on every active frame from IsColorReflex and
        /// IsOverPowered, then copies one of them into BulletScale depending on bOverdriven.
        /// </summary>
        private int DefaultBulletScale = 1;
        private int DefaultOverdriven2BulletScale = 4;
        /// <summary>
        /// iState is the damage state from UpdateState: 1 healthy, 2 low life, 3 low life while
        /// overdriven. LastState holds the state last acknowledged by Update, so the pair detects
        /// changes.
        /// </summary>
        private int iState = 1;
        private int LastState = 1;

        // stats
        public int iShipVerticalMoveRate = MovementRateMax[0];
        /// <summary>
        /// Both rates start at MovementRateMax[0], which is 8. Every active Update overwrites them
        /// from Type or MovementRateMin.
        /// </summary>
        public int iShipHorizontalMovementRate = MovementRateMax[0];
        /// <summary>
        /// The WeaponLevel setter clamps to 0 to 1 with this maximum.
        /// </summary>
        private int iMaxWeaponLevel = 1;
        private int iShipMaxFireRate = 4;
        // control
        private float fShieldScale = 1f;

        // gamepad
        public string Controls = "X360 Controller";

        // basic stuff
        public string Name = "";
        /// <summary>
        /// Counts down by 20 per active frame from 200 to 100 and then jumps back to 200, so it
        /// runs 200, 180, 160, 140, 120, 100, 200 and so on.
        /// </summary>
        private int AlphaMove = 200;

        /// <summary>
        /// Die takes one life per call, and at 0 or below the ship is marked dead.
        /// </summary>
        private int iLives = 3;
        private int iMaxLives = 3;
        // color
        public Color[] PlayerColor = new Color[5];
        // animation
        public float fHeadHunterDelay = 1000f;
        /// <summary>
        /// fAnimationDelay is the number of milliseconds between animation steps in Update.
        /// fHeadHunterTimer gains milliseconds each Update, to be compared with fHeadHunterDelay
        /// elsewhere.
        /// </summary>
        public float fAnimationDelay = 40f;
        public float fScale = 1f;
        // control
        public bool IsLocal = true;
        // stats
        public int Type = 1;
        /// <summary>
        /// Repop invulnerability length in milliseconds, compared with fRepopTimer. WavesDelayTimer
        /// and OverPoweredDelayTimer are in seconds, because Update divides the millisecond timers
        /// by 1000 before comparing.
        /// </summary>
        public float fRepopDelayTImer = 2000f;
        public float WavesDelayTimer = 10f;
        public int StarsTrigger = 20;
        public float OverPoweredDelayTimer = 10f;
        /// <summary>
        /// The constructor, Reset and ResetNextWorld set this to the point one half across and one
        /// third down the game area.
        /// </summary>
        public Vector2 type3Target = new Vector2(0, 0);
        // fire setup
        // delaying
        public Capsule[] capsules = new Capsule[4];
        // environment setup
        public float DurationTimer;
        /// <summary>
        /// Reused by CollisionBox. Because Rectangle is a struct, callers receive a copy and cannot
        /// change this field through the returned value.
        /// </summary>
        Rectangle rectCollisionBox = new Rectangle(0, 0, 0, 0);
        // Setup

        private int ShakingAxe;
        /// <summary>
        /// ShakingAxe picks which coordinate ShakeIt moves, and ShakingMove holds the pixel offset
        /// applied.
        /// </summary>
        private int ShakingMove;
        public int PlayerNumber;
        public Beam beam;
        public int ChosenColorNbr;
        public float fHeadHunterTimer;
        public float fAnimationTimer;
        public int ActiveCapsulesNbr;
        /// <summary>
        /// Size of the Bullets and BulletImpactExplosions pools, fixed at construction. Every
        /// bullet loop is bounded by it.
        /// </summary>
        private int iMaxBullets;
        public int gamepad;

        /// <summary>
        /// Records which gamepad index this player reads from. Nothing in this class uses it
        /// afterwards.
        /// </summary>
        public void setGamePad(int i)
        {
            gamepad = i;
        }

        public int MaxBullets
        {
            get { return iMaxBullets; }
        }

        // life
        public float Life
        {
            // Plain access with no clamping. Writing here bypasses the limits GetDamage applies.
            get { return fLife; }
            set { fLife = value; }
        }
        public float MaxLife
        {
            get { return fMaxLife; }
            set { fMaxLife = value; }
        }
        /// <summary>
        /// Adds X to both the cap and current life, so a negative X is damage and a positive X
        /// heals. Maniac mode takes a further 100 from both. Inside this method the parameter X
        /// hides the position field X.
        /// </summary>
        public void GetDamage(float X, bool IsManiac)
        {
            // While repoping, life is left unchanged, but the clamps below still run.
            if (!bRepoping)
            {
                fMaxLife += X;
                fLife += X;
                if (IsManiac)
                {
                    fMaxLife -= 100.0f;
                    fLife -= 100.0f;
                }
                if (X < 0)
                {
                    // Only damage starts the hit flash and shake; healing does not. DurationTimer
                    // starts at 250 ms and counts down in Update.
                    bMorfle = true; DurationTimer = 250;
                }
            }
            // Trace for a heal: at 90 of 100, X = +20 gives 110 of 120. The cap then drops to 100
            // and life is cut to the cap, ending at 100 of 100.
            if (fMaxLife > 100)
            {
                fMaxLife = 100;
            }
            else if (fMaxLife == 0)
            {
                // Only an exact zero cap is raised to 1. Any other value passes unchanged.
                fMaxLife = 1;
            }
            if (fLife > fMaxLife)
            {
                fLife = fMaxLife;
            }
        }

        // ShakeIt
        public void ShakeIt()
        {
            // Next(1, 3) yields 1 or 2 and Next(-10, 10) yields -10 to 9, because the upper bound
            // is exclusive. So one randomly chosen axis of the real position moves by up to 10
            // pixels.
            ShakingAxe = rndGen.Next(1, 3);
            ShakingMove = rndGen.Next(-10, 10);
            if (ShakingAxe == 1)
            {
                Y += ShakingMove;
            }
            else if (ShakingAxe == 2) { X += ShakingMove; }
        }
        /// <summary>
        /// Applies SideScroll to every slot in the pool, active or not, so bullets fired later
        /// inherit the mode too.
        /// </summary>
        public void SetBulletScrolling()
        {
            if (SideScroll)
            {
                fRotation = 90;
                for (int i = 0; i < iMaxBullets; i++)
                {
                    Bullets[i].SideScroll = true;
                }
            }
            if (SideScroll == false)
            {
                fRotation = 0;
                for (int i = 0; i < iMaxBullets; i++)
                {
                    Bullets[i].SideScroll = false;
                }
            }
        }
        // EndGame
        //Reset
        public void EndGame(float iDefaultX, float iDefaultY)
        {
            // Returns position, life, weapon counters and power-up flags to defaults and clears
            // IsReady. Unlike Reset, it leaves capsules, the beam, lives, score and the repop
            // state untouched.
            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i].Reset();
            }
            iSuperBombs = 0;
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;
            X = iDefaultX;
            Y = iDefaultY;
            fLife = 100.0f;
            fMaxLife = 100.0f;
            bOverdriven = false;
            IsQuintFired = false;
            IsWavesFired = false;
            IsOverPowered = false;
            IsReady = false;
            StarsCounter = 0;
        }
        // SuperBombDelay
        public float SuperBombDelay
        {
            get { return fSuperBombDelayTimer; }
        }
        // Type3 Target
        public void setType3Target(float tX, float tY) { type3Target.X = tX; type3Target.Y = tY; }
        //textures

        public Texture2D Texture1;
        /// <summary>
        /// Sprite used for every Type when ChosenColorNbr is 0; see Update.
        /// </summary>
        public Texture2D t2dProtoTerri;
        public Texture2D t2dBulletImpactExplosion;
        public Texture2D[] t2dMissiles;
        public Texture2D[] t2dWaves;
        public Texture2D[] t2dCapsules;
        public Texture2D[] t2dLazer;
        public Texture2D[] t2dlazer2;
        public Texture2D[] t2dShield;
        public Texture2D t2dshipelectricityanimation;
        public Texture2D t2dSpawnCircle;
        public Texture2D PlayerTextureBox;
        public Texture2D[] t2dProto1;
        public Texture2D[] t2dProto2;
        public Texture2D[] t2dProto3;
        public Texture2D t2dReactorSmoke;
        // IsReady
        public bool IsReady;
        // bullets
        public BulletImpactExplosion[] BulletImpactExplosions;//weapon
        // bullets setup
        public Bullet[] Bullets;//32
        /// <summary>
        /// SpriteHeight sets the bottom edge of the off-screen damage check at the end of Update.
        /// </summary>
        public int SpriteWidth;
        public int SpriteHeight;
        // AnimationSetup
        public ShipElectricityAnimation shipelectricityanimation;
        /// <summary>
        /// Restarted at the ship position by Reset, ResetNextWorld and each repop in Die.
        /// </summary>
        public SpawnCircle spawncircle;

        //contruction
        public Player(Game game, int iMaxBullets, Texture2D[] t2dCapsulesTextures, Texture2D[] t2dProto1, Texture2D[] t2dProto2, Texture2D[] t2dProto3, Texture2D t2dProtoTerri, Texture2D t2dBulletImpactExplosion, Texture2D t2dshipelectricityanimation, Texture2D t2dSpawnCircle, Texture2D PlayerTextureBox, Texture2D[] t2dShield, Texture2D[] t2dMissiles, Texture2D[] t2dWaves, Texture2D[] t2dCapsules, Texture2D[] t2dLazer, Texture2D[] t2dlazer2, Texture2D t2dReactorSmoke)
        {
            // The arrays must be allocated before the fill loops below. Two capsule texture sets
            // arrive: t2dCapsulesTextures goes into the Capsule objects, and t2dCapsules is used
            // by FireBullet for capsule bullets.
            this.iMaxBullets = iMaxBullets;

            // Reads the static game size, so GameState dimensions must be set before any Player is
            // built.
            type3Target = new Vector2(GameState.GameWidth / 2, GameState.GameHeight / 3);

            BulletImpactExplosions = new BulletImpactExplosion[iMaxBullets];
            Bullets = new Bullet[iMaxBullets];

            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i] = new Remanence();
                remanence[i].Reset();
            }

            bOverdriven = false;
            IsReady = false;
            IsActive = false;


            ContentManager content = game.Content;
            this.t2dReactorSmoke = t2dReactorSmoke;
            this.t2dProtoTerri = t2dProtoTerri;
            this.t2dBulletImpactExplosion = t2dBulletImpactExplosion;
            this.t2dshipelectricityanimation = t2dshipelectricityanimation;
            this.t2dSpawnCircle = t2dSpawnCircle;
            this.PlayerTextureBox = PlayerTextureBox;
            this.t2dShield = t2dShield;
            this.t2dMissiles = t2dMissiles;
            this.t2dWaves = t2dWaves;
            this.t2dCapsules = t2dCapsules;
            this.t2dLazer = t2dLazer;
            this.t2dlazer2 = t2dlazer2;
            this.t2dProto1 = t2dProto1;
            this.t2dProto2 = t2dProto2;
            this.t2dProto3 = t2dProto3;

            // Gives drawing a valid sprite before the first Update picks one from Type and colour.
            // t2dProto2 therefore needs at least two entries.
            Texture1 = t2dProto2[1];

            // Palette slot 0 is slate gray, which Die also assigns to a dead player. Slots 1 to 4
            // are blue, red, green and yellow and are chosen by ChosenColorNbr.
            for (int i = 0; i < 5; i++)
            {
                PlayerColor[0] = Color.SlateGray;
                PlayerColor[1] = Color.Blue;
                PlayerColor[2] = Color.Red;
                PlayerColor[3] = Color.Green;
                PlayerColor[4] = Color.Yellow;
            }

            for (int i = 0; i < iMaxBullets; i++)
            {
                // Each bullet slot gets its own impact explosion, and both arrays have iMaxBullets
                // entries.
                BulletImpactExplosions[i] = new BulletImpactExplosion(t2dBulletImpactExplosion, 0, 0, 32, 32, 16);
                Bullets[i] = new Bullet();
            }
            for (int i = 0; i < capsules.Length; i++)
            {
                // Each capsule keeps a reference to this player and an ID equal to its array
                // index. FireBullet passes that same index to FireCapsuleBullet.
                capsules[i] = new Capsule(this, t2dCapsulesTextures);
                capsules[i].CapsuleID = i;
            }
            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i].Reset();
            }
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                // All 30 smoke puffs share one texture. They start inactive until
                // ActivateReactorSmoke claims them.
                reactorSmoke[i] = new ReactorSmoke(t2dReactorSmoke);
            }
            spawncircle = new SpawnCircle(t2dSpawnCircle);
            shipelectricityanimation = new ShipElectricityAnimation(t2dshipelectricityanimation, 0, 0, 80, 100, 4);

            // The beam is the only weapon used while overdriven; see FireBullet.
            beam = new Beam(game);
        }
        // bullet scale
        public int BulletScale
        {
            get { return iBulletScale; }
            set { iBulletScale = value; }
        }
        // Score
        public int Score
        {
            get { return iScore; }
            set { iScore = value; }
        }

        // lives
        public int Lives
        {
            get { return iLives; }
            set { iLives = value; }
        }

        // max # of lives
        public int MaxLives
        {
            get { return iMaxLives; }
            set { iMaxLives = value; }
        }

        public int Credits
        {
            get { return iCredits; }
            set { iCredits = value; }
        }

        // facing?
        public int Facing
        {
            get { return iFacing; }
            set { iFacing = value; }
        }

        //HitsCounter
        public int HitsCounter
        {
            get { return iHitsCounter; }
            set { iHitsCounter = value; }
        }

        public bool AltFireIsActive
        {
            get { return bAltFireActive; }
            set { bAltFireActive = value; }
        }

        //keyboard control
        public bool IsKeyboard
        {
            get { return bKeyboard; }
            set { bKeyboard = value; }
        }

        // repoping
        public bool IsRepoping
        {
            get { return bRepoping; }
            set { bRepoping = value; }
        }

        // thrusting
        public bool Thrusting
        {
            get { return bThrusting; }
            set { bThrusting = value; }
        }

        // overdriven  
        public bool IsOverdriven
        {
            get { return bOverdriven; }
            set { bOverdriven = value; }
        }

        // dead
        public bool IsDead
        {
            get { return bDead; }
            set { bDead = value; }
        }

        // alt-fire
        public bool AltFire
        {
            get { return bAltFire; }
            set { bAltFire = value; }
        }

        // firing
        public bool IsFiring
        {
            get { return bFire; }
            set { bFire = value; }
        }

        // active?
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        //GoL
        public bool GoL
        {
            get { return bGoL; }
            set { bGoL = value; }
        }

        //GoR
        public bool GoR
        {
            get { return bGoR; }
            set { bGoR = value; }
        }

        // showhits
        public bool ShowHits
        {
            get { return bShowHits; }
            set { bShowHits = value; }
        }

        //SCROLL SPEED
        public int ScrollRate
        {
            get { return iScrollRate; }
            set { iScrollRate = value; }
        }

        // Set Bullet Delay
        public float BulletDelayTimer
        {
            get { return fBulletDelayTimer; }
            set { fBulletDelayTimer = value; }
        }


        // movement
        public int VerticalMovementRate
        {
            get { return iShipVerticalMoveRate; }
            set { iShipVerticalMoveRate = value; }
        }
        public int HorizontalMovementRate
        {
            get { return iShipHorizontalMovementRate; }
            set { iShipHorizontalMovementRate = value; }
        }

        // morfling
        public bool IsMorfling
        {
            get { return bMorfle; }
            set { bMorfle = value; }
        }


        // dodge debug
        public float DodgeDelayTimer
        {
            get { return fDodgeDelayTimer; }
            set { fDodgeDelayTimer = value; }
        }
        public float DodgeTimer
        {
            get { return fDodgeTimer; }
            set { fDodgeTimer = value; }
        }

        //superbomb
        public float SuperBombTimer
        {
            get { return fSuperBombTimer; }
            set { fSuperBombTimer = value; }
        }

        // change HorizonatlAndVertical
        public float HorizontalChangeCount
        {
            get { return fHorizontalChangeCount; }
            set { fHorizontalChangeCount = value; }
        }
        public float HorizontalChangeDelay
        {
            get { return fHorizontalChangeDelay; }
            set { fHorizontalChangeDelay = value; }
        }
        public float VerticalChangeCount
        {
            get { return fVerticalChangeCount; }
            set { fVerticalChangeCount = value; }
        }
        public float VerticalChangeDelay
        {
            get { return fVerticalChangeDelay; }
            set { fVerticalChangeDelay = value; }
        }

        // TimerButtonHit

        public float TimerHit
        {
            get { return fTimerHit; }
            set { fTimerHit = value; }
        }

        // spawn powerup
        public float PowerUpSpawnCounter
        {
            get { return fPowerUpSpawnCounter; }
            set { fPowerUpSpawnCounter = value; }
        }
        public float FlashBombsSpawnCounter
        {
            get { return fFlashBombsSpawnCounter; }
            set { fFlashBombsSpawnCounter = value; }
        }
        public float LifeUpSpawnCounter
        {
            get { return fLifeUpSpawnCounter; }
            set { fLifeUpSpawnCounter = value; }
        }

        // return collision box

        public Rectangle CollisionBox()
        {
            // The box uses PlayerTextureBox's size, not the animation frame, and is centred on X
            // and Y. For example, a 40×30 box with the ship at (100, 200) gives X 80, Y 185, width
            // 40, height 30.
            rectCollisionBox.X = (int)X - PlayerTextureBox.Width / 2;
            rectCollisionBox.Y = (int)Y - PlayerTextureBox.Height / 2;
            rectCollisionBox.Width = PlayerTextureBox.Width;
            rectCollisionBox.Height = PlayerTextureBox.Height;
            return rectCollisionBox;
        }

        //-------------- Weapon ---------------
        //superbombs
        public int SuperBombs
        {
            get { return iSuperBombs; }
            set { iSuperBombs = value; }
        }
        //weapon-1
        // fire rate
        public int FireRate
        {
            // The setter clamps to 0..iShipMaxFireRate, and no higher than the last index of
            // fFireRateDelay. FireDelay then uses that value as an index into fFireRateDelay.
            get { return iWeaponFireRate; }
            set { iWeaponFireRate = (int)MathHelper.Clamp(value, 0, Math.Min(iShipMaxFireRate, fFireRateDelay.Length - 1)); }
        }
        /// <summary>
        /// Every entry of fFireRateDelay is 0.08, so every allowed FireRate returns the same delay.
        /// </summary>
        public float FireDelay
        {
            get { return fFireRateDelay[iWeaponFireRate]; }
        }
        // weapon level
        public int WeaponLevel
        {
            get { return iWeaponLevel; }
            // With iMaxWeaponLevel at 1, any value above 1 stores 1 and any negative value stores
            // 0.
            set { iWeaponLevel = (int)MathHelper.Clamp(value, 0, iMaxWeaponLevel); }
        }
        // overdriven stuff
        public void JoinDialogPlace(Vector2 DefaultPlace)
        {
            // Moves each axis toward DefaultPlace by at most MovementRateMax[Type] per call,
            // snapping once the gap is within one step. For Type 1 (step 8), with Y at 130 and the
            // target at 100, successive calls give 122, 114, 106 and then 100. The snapped value
            // is cast to int, so a fractional target is truncated.
            if (Y > DefaultPlace.Y)
            {
                if (Y - DefaultPlace.Y > MovementRateMax[Type])
                {
                    Y -= MovementRateMax[Type];
                }
                else
                {
                    Y = (int)DefaultPlace.Y;
                }
            }
            else if (Y < DefaultPlace.Y)
            {
                if (DefaultPlace.Y - Y > MovementRateMax[Type])
                {
                    Y += MovementRateMax[Type];
                }
                else
                {
                    Y = (int)DefaultPlace.Y;
                }
            }
            if (X > DefaultPlace.X)
            {
                if (X - DefaultPlace.X > MovementRateMax[Type])
                {
                    X -= MovementRateMax[Type];
                }
                else
                {
                    X = (int)DefaultPlace.X;
                }
            }
            else if (X < DefaultPlace.X)
            {
                if (DefaultPlace.X - X > MovementRateMax[Type])
                {
                    X += MovementRateMax[Type];
                }
                else
                {
                    X = (int)DefaultPlace.X;
                }
            }
        }

        // Update Bullets
        public void UpdateBullets(GameTime gameTime, SoundManager soundManager, GameManager gameManager, int GameWidth, int GameHeight, float cameraX)
        {
            // The flags live on the shared GameManager. The first UpdateBullets call after
            // FireBullet sets one plays the sound and clears it, so a later call in the same frame
            // does not play it again.
            if (gameManager.PlayersAreShootingBeam)
            {
                soundManager.PlaySound(soundManager.BeamSound[0]);
                gameManager.PlayersAreShootingBeam = false;
            }
            if (gameManager.PlayersAreShootingLazer)
            {
                soundManager.PlaySound(soundManager.LazerShootSound);
                gameManager.PlayersAreShootingLazer = false;
            }

            // update bullets
            for (int i = 0; i < iMaxBullets; i++)
            {
                // Only active bullets are updated. A bullet becomes inactive again through
                // RemoveBullet or its own Update.
                if (Bullets[i].IsActive)
                { Bullets[i].Update(gameTime, this, GameWidth, GameHeight, cameraX); }
            }
        }
        // FireBullet
        public void FireBullet(GameManager gameManager, int GameWidth, int GameHeight, float mover)
        {
            // Firing does nothing while morfling, so the frame of a hit never produces shots.
            if (!IsMorfling)
            {
                if (IsOverdriven)
                {
                    // Overdriven ships fire only the beam. None of the bullet patterns or capsule
                    // shots below run, since the capsule block is guarded by !IsOverdriven too.
                    gameManager.PlayersAreShootingBeam = true;
                    gameManager.PlayersAreShootingLazer = false;
                    beam.Fire(X, Y, ChosenColorNbr);
                }
                else
                {
                    // Every non-beam shot cancels any beam still running and flags the lazer
                    // sound.
                    if (beam.IsActive) { beam.Reset(); }
                    gameManager.PlayersAreShootingBeam = false;
                    gameManager.PlayersAreShootingLazer = true;
                    // SHIP -3 = WIDE

                    if (Type == 3)
                    {
                        // Each shot scans for the first inactive slot and stops there, so a full
                        // pool drops that shot silently. The next scan only finds a different slot
                        // if the previous fire call marked its bullet active.
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                // Type 3 fires two lazer2 bullets from the ship centre with X
                                // margins of -24·fScale and +24·fScale. Type 4 matches none of the
                                // three pattern branches and fires no main shot here.
                                Bullets[i].FireWithXMarging(X, Y - 20, -(int)(24 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireWithXMarging(X, Y - 20, (int)(24 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                    // SHIP - 1 = FAST
                    else if (Type == 1)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                // Type 1 fires two missiles beside the ship. With fScale 1 they
                                // start at X - 35 and X + 35, both 20 pixels above the centre.
                                Bullets[i].Fire(X - (int)(35 * fScale), Y - 20, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr]);
                                break;
                            }
                        }
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].Fire(X + (int)(35 * fScale), Y - 20, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                    // SHIP - 2 = DIAGONALS
                    else if (Type == 2)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                // Type 2 fires a straight centre lazer between two angled ones.
                                // Each angled bullet receives a start point 70·fScale to one side
                                // and a second point 200·fScale to the other side, so the two
                                // mirror each other.
                                Bullets[i].FireAngleBullet(X + (int)(70 * fScale), Y - 10, X - (int)(200 * fScale), Y - 30, ChosenColor, IsOverPowered, t2dLazer[ChosenColorNbr]);
                                break;
                            }
                        }
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].Fire(X, Y - 20, ChosenColor, IsOverPowered, t2dLazer[ChosenColorNbr]);
                                break;
                            }
                        }
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireAngleBullet(X - (int)(70 * fScale), Y - 10, X + (int)(200 * fScale), Y - 30, ChosenColor, IsOverPowered, t2dLazer[ChosenColorNbr]);
                                break;
                            }
                        }
                    }

                    // waves
                    if (IsWavesFired)
                    {
                        // Waves add two wave bullets per shot, with indices 0 and 1, for as long
                        // as IsWavesFired lasts; Update clears it after WavesDelayTimer seconds.
                        for (int i = 0; i < iMaxBullets; i++)
                        {

                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireWaveBullet(this, 0, ChosenColor, IsOverPowered, true, GameWidth, GameHeight, t2dWaves[ChosenColorNbr], mover);
                                break;
                            }
                        }
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireWaveBullet(this, 1, ChosenColor, IsOverPowered, true, GameWidth, GameHeight, t2dWaves[ChosenColorNbr], mover);
                                break;
                            }
                        }
                    }

                    // QUINT
                    if (IsQuintFired)
                    {
                        // Quint side bullets depend on Type. Type 1 gets one from the centre plus
                        // the four below, making five. Type 2 gets only the four at ±70·fScale,
                        // with direction values 1, -2, 2 and -1. Type 3 gets five straight lazers.
                        // Type 4 gets none.
                        if (Type == 1)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireSideBullet(this, X, Y - 15, 1, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr], t2dLazer[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (Type == 1 || Type == 2)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireSideBullet(this, X - (int)(70 * fScale), Y - 15, 1, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr], t2dLazer[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireSideBullet(this, X + (int)(70 * fScale), Y - 15, -2, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr], t2dLazer[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireSideBullet(this, X - (int)(70 * fScale), Y - 15, 2, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr], t2dLazer[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireSideBullet(this, X + (int)(70 * fScale), Y - 15, -1, ChosenColor, IsOverPowered, t2dMissiles[ChosenColorNbr], t2dLazer[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (Type == 3)
                        {
                            // The Type 3 quint adds lazers at X margins 0, ±28·fScale and
                            // ±48·fScale, on top of the ±24 pair already fired above.
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireWithXMarging(X, Y - 20, 0, ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireWithXMarging(X, Y - 20, -(int)(28 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireWithXMarging(X, Y - 20, (int)(28 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireWithXMarging(X, Y - 20, -(int)(48 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireWithXMarging(X, Y - 20, (int)(48 * fScale), ChosenColor, IsOverPowered, t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                    }

                    // sidefire = CAPSULE's BULLET
                    if (IsSideFired)
                    {
                        // Side fire adds one capsule bullet per active capsule, and overpower adds
                        // another. With the common block below, each active capsule can fire up to
                        // three bullets per call. For example, 2 capsules with side fire and
                        // overpower give 6 capsule bullets.
                        if (capsules[0].IsActive)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireCapsuleBullet(this, capsules[0], 0, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (capsules[1].IsActive)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireCapsuleBullet(this, capsules[1], 1, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (capsules[2].IsActive)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireCapsuleBullet(this, capsules[2], 2, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (capsules[3].IsActive)
                        {
                            for (int i = 0; i < iMaxBullets; i++)
                            {
                                if (Bullets[i].IsActive == false)
                                {
                                    Bullets[i].FireCapsuleBullet(this, capsules[3], 3, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                    break;
                                }
                            }
                        }
                        if (IsOverPowered)
                        {
                            if (capsules[0].IsActive)
                            {
                                for (int i = 0; i < iMaxBullets; i++)
                                {
                                    if (Bullets[i].IsActive == false)
                                    {
                                        Bullets[i].FireCapsuleBullet(this, capsules[0], 0, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                        break;
                                    }
                                }
                            }
                            if (capsules[1].IsActive)
                            {
                                for (int i = 0; i < iMaxBullets; i++)
                                {
                                    if (Bullets[i].IsActive == false)
                                    {
                                        Bullets[i].FireCapsuleBullet(this, capsules[1], 1, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                        break;
                                    }
                                }
                            }
                            if (capsules[2].IsActive)
                            {
                                for (int i = 0; i < iMaxBullets; i++)
                                {
                                    if (Bullets[i].IsActive == false)
                                    {
                                        Bullets[i].FireCapsuleBullet(this, capsules[2], 2, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                        break;
                                    }
                                }
                            }
                            if (capsules[3].IsActive)
                            {
                                for (int i = 0; i < iMaxBullets; i++)
                                {
                                    if (Bullets[i].IsActive == false)
                                    {
                                        Bullets[i].FireCapsuleBullet(this, capsules[3], 3, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // comon to use capsule
                if (!IsOverdriven)
                {
                    // Every active capsule fires once per non-overdriven shot, whatever power-ups
                    // are set.
                    if (capsules[0].IsActive)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireCapsuleBullet(this, capsules[0], 0, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                    if (capsules[1].IsActive)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireCapsuleBullet(this, capsules[1], 1, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                    if (capsules[2].IsActive)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireCapsuleBullet(this, capsules[2], 2, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                    if (capsules[3].IsActive)
                    {
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (Bullets[i].IsActive == false)
                            {
                                Bullets[i].FireCapsuleBullet(this, capsules[3], 3, ChosenColor, IsOverPowered, false, GameWidth, GameHeight, t2dCapsules[ChosenColorNbr], t2dlazer2[ChosenColorNbr]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        // RemoveBullets
        public void RemoveBullet(int iBullet)
        {
            // No bounds check: iBullet must lie in 0 to iMaxBullets - 1, or the array access
            // throws.
            Bullets[iBullet].IsActive = false;

        }

        // getsourcerect
        public Rectangle GetSourceRect()
        {
            // Frame width comes from integer division of the strip width by iFrameCount. For
            // example, a 900-pixel strip with 9 frames gives 100-pixel frames, and frame 5 starts
            // at X 500. Y is never set, so it keeps its initial 0.
            sourceRect.X = (Texture1.Width / iFrameCount) * iCurrentFrame;
            sourceRect.Width = (Texture1.Width / iFrameCount);
            sourceRect.Height = Texture1.Height;

            return sourceRect;
        }
        /// <summary>
        /// Starts a new world: position, life, power-ups, beam, effects and repop state go back to
        /// defaults. Super bombs, fire rate, weapon level and capsules are kept, unlike in Reset.
        /// </summary>
        public void ResetNextWorld(float iDefaultX, float iDefaultY)
        {
            X = iDefaultX;
            Y = iDefaultY;
            fMaxLife = 100.0f;
            fLife = 100.0f;
            StarsCounter = 0;
            beam.Reset();
            bOverdriven = false;
            IsQuintFired = false;
            IsWavesFired = false;
            IsOverPowered = false;
            fRepopTimer = 0f;
            bRepoping = false;
            bMorfle = false;
            fElapsed2 = 0;
            fElapsed = 0;
            // X and Y are assigned first so that the spawn circle appears at the new start
            // position.
            spawncircle.Spawn(X, Y);
            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i].Reset();
            }
            AugmentCapsuleDistance = false;
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                reactorSmoke[i].Reset();
            }
            type3Target.X = GameState.GameWidth / 2;
            type3Target.Y = GameState.GameHeight / 3;
        }
        //Reset
        public void Reset(float iDefaultX, float iDefaultY)
        {
            // Full restart of the loadout, including capsules and weapon counters. Lives, score
            // and credits are not touched, so the caller has to reset those separately.
            iSuperBombs = 0;
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;
            ActiveCapsulesNbr = 0;
            capsules[0].IsActive = false;
            capsules[1].IsActive = false;
            capsules[2].IsActive = false;
            capsules[3].IsActive = false;
            X = iDefaultX;
            Y = iDefaultY;
            fMaxLife = 100.0f;
            fLife = 100.0f;
            StarsCounter = 0;
            beam.Reset();
            bOverdriven = false;
            IsQuintFired = false;
            IsWavesFired = false;
            IsOverPowered = false;
            fRepopTimer = 0f;
            bRepoping = false;
            bMorfle = false;
            fElapsed2 = 0;
            fElapsed = 0;
            spawncircle.Spawn(X, Y);
            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i].Reset();
            }
            AugmentCapsuleDistance = false;
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                reactorSmoke[i].Reset();
            }
            type3Target.X = GameState.GameWidth / 2;
            type3Target.Y = GameState.GameHeight / 3;
        }
        //Die
        public void Die(int GameWidth, int GameHeight)
        {
            // reset stuff
            iSuperBombs = 0;
            // Dying strips the whole loadout (bombs, weapon counters, capsules and beam) and
            // refills life to 100 of 100 before the lives check below.
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;
            ActiveCapsulesNbr = 0;
            capsules[0].IsActive = false;
            capsules[1].IsActive = false;
            capsules[2].IsActive = false;
            capsules[3].IsActive = false;
            beam.Reset();
            // recharge
            fMaxLife = 100.0f;
            fLife = 100.0f;
            bOverdriven = false;
            // lives and repop
            iLives -= 1;
            // Clearing the repop timers here gives the ship the full fRepopDelayTImer of
            // invulnerability after the respawn below.
            fRepopTimer = 0f;
            fElapsed2 = 0;
            fElapsed = 0;
            StarsCounter = 0;
            // reset powerup
            bOverdriven = false;
            IsQuintFired = false;
            IsWavesFired = false;
            IsOverPowered = false;
            bMorfle = false;
            bShowHits = false;
            AugmentCapsuleDistance = false;
            // A ship that died far off screen is pulled back. Y below GameHeight + 40 moves to mid
            // height, and X outside -40 to GameWidth + 40 moves to mid width. The top edge is not
            // checked.
            if (Y > GameHeight + 40)
            {
                Y = GameHeight / 2;
            }
            if (X > GameWidth + 40 || X < -40)
            {
                X = GameWidth / 2;
            }
            // move back life
            if (iLives <= 0)
            {
                // At 0 lives or fewer the ship is marked dead and greyed with palette slot 0.
                // Every draw method then skips it, and Update skips its active block.
                IsDead = true;
                ChosenColor = PlayerColor[0];
            }
            else
            {
                // With lives left, the ship respawns in place with repop invulnerability and a
                // spawn circle, and the old trail images are cleared.
                bRepoping = true;
                spawncircle.Spawn(X, Y);
                for (int i = 0; i < remanence.Length; i++)
                {
                    remanence[i].Reset();
                }
            }
        }
        // tinting
        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }

        // charge
        public void Charge(int X)
        {
            // Sets life down to 20 when it is at least 20. Below 20, or while morfling, nothing
            // changes, and the argument is not read. From 100, it then takes 80 UnCharge calls to
            // refill, and UpdateState reports state 2 or 3 in the meantime.
            if (Life >= 20.0f && !IsMorfling)
            {
                fLife = 20.0f;
            }
        }
        /// <summary>
        /// Same rule as Charge, without an argument.
        /// </summary>
        public void ChargeKeyboard()
        {
            if (Life >= 20.0f && !IsMorfling)
            {
                fLife = 20.0f;
            }
        }

        /// <summary>
        /// Regains one point per call and stops at the current cap fMaxLife, not at 100.
        /// </summary>
        public void UnCharge()
        {
            if (fLife < fMaxLife)
            {
                fLife += 1;
            }
        }

        /// <summary>
        /// Each call lights the next capsule in order 0, 1, 2, 3 and rewrites all four flags to
        /// match the count. At 4 further calls change nothing, and Reset and Die set the count back
        /// to 0.
        /// </summary>
        public void ActivateCapsule()
        {
            if (ActiveCapsulesNbr == 0)
            {
                ActiveCapsulesNbr = 1;
                capsules[0].IsActive = true;
                capsules[1].IsActive = false;
                capsules[2].IsActive = false;
                capsules[3].IsActive = false;
            }
            else if (ActiveCapsulesNbr == 1)
            {
                ActiveCapsulesNbr = 2;
                capsules[0].IsActive = true;
                capsules[1].IsActive = true;
                capsules[2].IsActive = false;
                capsules[3].IsActive = false;
            }
            else if (ActiveCapsulesNbr == 2)
            {
                ActiveCapsulesNbr = 3;
                capsules[0].IsActive = true;
                capsules[1].IsActive = true;
                capsules[2].IsActive = true;
                capsules[3].IsActive = false;
            }
            else if (ActiveCapsulesNbr == 3)
            {
                ActiveCapsulesNbr = 4;
                capsules[0].IsActive = true;
                capsules[1].IsActive = true;
                capsules[2].IsActive = true;
                capsules[3].IsActive = true;
            }
        }
        /// <summary>
        /// Type 2 gains two capsules per activation and other Types gain one. StarsCounter is
        /// cleared so that Update triggers this only once per StarsTrigger stars.
        /// </summary>
        public void ActivateOverPower()
        {
            IsOverPowered = true;
            StarsCounter = 0;
            ActivateCapsule();
            if (Type == 2) { ActivateCapsule(); }

        }
        //other

        public void UpdateState()
        {
            // Life above 100 leaves the state unchanged. Above 60 up to 100 gives 1, and 60 or
            // below gives 2, or 3 while overdriven. For example, at 50 life, switching overdrive
            // on moves the state from 2 to 3.
            if (fLife <= 100.0f && fLife > 60f)
            {
                iState = 1;
            }
            else if (fLife <= 60f)
            {
                if (IsOverdriven == false)
                {
                    iState = 2;
                }
                else if (IsOverdriven)
                {
                    // overdriven STATE 3
                    iState = 3;
                }
            }

            // The change stays flagged until the next active Update copies iState into LastState.
            // The electricity animation starts each time state 3 is newly reached.
            if (iState != LastState)
            {
                bStateChange = true;
                if (iState == 3)
                {
                    shipelectricityanimation.Activate(X, Y - 40, ChosenColor);
                }
            }
        }

        /// <summary>
        /// Writable from outside. A value written here is compared with LastState on the next
        /// UpdateState call.
        /// </summary>
        public int State
        {
            get { return iState; }
            set { iState = value; }
        }
        public bool StateChanged
        {
            get { return bStateChange; }
            set { bStateChange = value; }
        }

        /// <summary>
        /// Every remanence image gets the ship's current animation frame, so the trail copies the
        /// ship's present pose.
        /// </summary>
        public void DrawRemanence(SpriteBatch spriteBatch, GameTime gameTime, float cameraX)
        {
            if (IsActive && !IsDead)
            {
                for (int i = 0; i < remanence.Length; i++)
                {
                    remanence[i].Draw(spriteBatch, Texture1, GetSourceRect(), iFrameCount, cameraX);
                }
            }
        }
        public void ShieldDraw(SpriteBatch spriteBatch, float cameraX)
        {
            // Colour 0 has no shield, and the shield also disappears at 10 life or less. It also
            // disappears once overdrive has shrunk fShieldScale below 0.1.
            if (IsActive && !IsDead && Life > 10f && fShieldScale >= 0.1f && ChosenColorNbr >= 1 && ChosenColorNbr <= 4)
            {
                // Scale is fShieldScale·0.5 plus Life/100/3. At full shield and 100 life that is
                // 0.5 + 0.333 = 0.833, and at 40 life it is 0.633. fShieldRotation steps by 40
                // degrees per frame from 0 past 360 to 400 and then wraps to 0.
                spriteBatch.Draw(t2dShield[ChosenColorNbr], new Vector2(X + cameraX, Y), new Rectangle(0, 0, t2dShield[ChosenColorNbr].Width, t2dShield[ChosenColorNbr].Height), Color.White, MathHelper.ToRadians(fShieldRotation), new Vector2(t2dShield[ChosenColorNbr].Width / 2, t2dShield[ChosenColorNbr].Height / 2), fShieldScale * 0.5f + Life / fMaxLifeFull / 3.0f, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Type 3 ships and colour 0 use the DrawTwo style of smoke, while Types 1 and 2 use Draw.
        /// A Type 4 ship with a non-zero colour draws no smoke here.
        /// </summary>
        public void ReactorSmokeDraw(SpriteBatch spriteBatch, float cameraX) {
            if (IsActive && !IsDead) {
                if (Type == 3 || ChosenColorNbr == 0) {
                    for (int i = 0; i < reactorSmoke.Length; i++)
                    {
                        reactorSmoke[i].DrawTwo(spriteBatch, cameraX);
                    }
                } else if (Type == 1 || Type == 2)
                {
                    for (int i = 0; i < reactorSmoke.Length; i++)
                    {
                        reactorSmoke[i].Draw(spriteBatch, cameraX);
                    }
                }
            }
        } 

        /// <summary>
        /// The ship is drawn white. Tint from cTinting is not applied in this method.
        /// </summary>
        public void PlainDraw(SpriteBatch spriteBatch, GameTime gameTime, float cameraX)
        {
            if (IsActive && !IsDead)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;

                origin.X = (Texture1.Width / iFrameCount) / 2;
                origin.Y = Texture1.Height / 2;

                //is the capsule present? draw it then
                if (!bRepoping)
                {
                    // Capsules off the ship are drawn first so the ship covers them, and capsules
                    // on the ship are drawn after it, on top.
                    for (int i = 0; i < capsules.Length; i++)
                    {
                        if (capsules[i].IsOnTheShip == false)
                        {
                            capsules[i].Draw(spriteBatch, gameTime, Type, fShieldScale, cameraX);
                        }
                    }
                    // sprite
                    spriteBatch.Draw(Texture1, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), origin, 1.0f, SpriteEffects.None, 0f);
                    //is the capsule present? draw it then
                    for (int i = 0; i < capsules.Length; i++)
                    {
                        if (capsules[i].IsOnTheShip == true)
                        {
                            capsules[i].Draw(spriteBatch, gameTime, Type, fShieldScale, cameraX);
                        }
                    }
                }
                else
                {
                    // repoping faculty
                    if (bRepoping)
                    {
                        // The ship is shown only when fRepopTimer % 100 is above 70, so it is
                        // visible for about 30 ms of every 100 ms. Capsules are not drawn during
                        // repop.
                        if ((fRepopTimer % 100) > 70)
                        {
                            // sprite        
                            spriteBatch.Draw(Texture1, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2((Texture1.Width / iFrameCount) / 2, Texture1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                        }
                    }
                }
            }
        }

        public void DrawShadows(SpriteBatch spriteBatch, float cameraX, float ShadowDeplacementX, float ShadowDeplacementY)
        {
            if (IsActive && !IsDead)
            {
                origin.X = (Texture1.Width / iFrameCount) / 2;
                origin.Y = Texture1.Height / 2;

                // The shadow moves by half the horizontal offset but the full vertical one. Every
                // capsule's shadow is drawn, whether or not it is on the ship.
                vectorPlace.X = X + cameraX + ShadowDeplacementX / 2;
                vectorPlace.Y = Y + ShadowDeplacementY;

                for (int i = 0; i < capsules.Length; i++)
                {
                    capsules[i].DrawShadows(spriteBatch, cameraX, ShadowDeplacementX, ShadowDeplacementY, Type, fShieldScale);
                }

                spriteBatch.Draw(Texture1, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(fRotation), origin, 1.0f, SpriteEffects.None, 0f);
            }
        }

        public void UpdateHitsCounter()
        {
            // Once fTimerHit reaches the delay, each counted hit is worth 5 points; for example,
            // 12 hits add 60. fTimerHit is not reset here, so the caller must restart it to open a
            // new window.
            if (fTimerHit >= fTimerHitDelay)
            {
                Score += (5 * HitsCounter);
                iHitsCounter = 0;
                bShowHits = false;
            }
            else
            {
                if (iHitsCounter != 0)
                {
                    bShowHits = true;
                }
            }
        }
        public void UpdateAI(GameTime gameTime, int InputDestX, int InputDestY)
        {
        }

        public bool TestShadowExistence(GameManager gameManager, int i)
        {
            bool OutResult = false;

            // True only when entry i is a tile and overlaps this ship's CollisionBox. The index
            // must be valid for gameManager.occludersAndEnemies.
            if (gameManager.occludersAndEnemies[i].IsTile && UserUtilities.Intersects(CollisionBox(), gameManager.occludersAndEnemies[i].CollisionBox))
            {
                OutResult = true;
            }

            return OutResult;
        }
        /// <summary>
        /// The flag holds until the end of the next active Update, so it reaches only the one smoke
        /// puff that Update activates.
        /// </summary>
        public void Burst()
        {
            IsBursting = true;
        }
        public bool IsBursting;

        /// <summary>
        /// Shifts only live puffs, so free slots keep whatever coordinates they had until
        /// ActivateReactorSmoke places them again.
        /// </summary>
        public void addToXOfReactors(float deltaX) {
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                if (reactorSmoke[i].IsActive)
                {
                    reactorSmoke[i].addToX(deltaX);
                }
            }
        }
        public void setXOfReactors(float givenX) {
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                if (reactorSmoke[i].IsActive)
                {
                    reactorSmoke[i].setX(givenX);
                }
            }
        }

        public void ActivateReactorSmoke()
        {
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                if (!reactorSmoke[i].IsActive)
                {
                    // Smoke starts half a sprite height below the ship centre. When all 30 puffs
                    // are live, no new puff appears this frame.
                    reactorSmoke[i].Activate(X, Y + Texture1.Height / 2, ChosenColor, IsBursting);
                    break;
                }
            }
        }
        /// <summary>
        /// Claims at most one free trail slot per call. With 8 slots, the trail is never longer
        /// than 8 images.
        /// </summary>
        public void ActivateRemanence()
        {
            for (int i = 0; i < remanence.Length; i++)
            {
                if (!remanence[i].IsActive)
                {
                    remanence[i].Activate(X, Y, ChosenColorNbr);
                    break;
                }
            }
        }
        /// <summary>
        /// Every puff is updated, live or not, with the current colour number and camera unit.
        /// </summary>
        public void updateReactorSmoke(GameTime gameTime, int CameraUnit)
        {
            for (int i = 0; i < reactorSmoke.Length; i++)
            {
                reactorSmoke[i].Update(gameTime, CameraUnit, ChosenColorNbr);
            }
        }
        public void updateRemanence(GameTime gameTime, int CameraUnit)
        {
            for (int i = 0; i < remanence.Length; i++)
            {
                remanence[i].Update(gameTime, CameraUnit, ChosenColorNbr);
            }
        }
        public void Update(GameTime gametime, bool IsColorReflex, int GameWidth, int GameHeight, int CameraUnit, bool IsManiac, float cameraX)
        {
            // fElapsed uses fractional seconds, while the millisecond timers below add
            // TimeSpan.Milliseconds, which is whole milliseconds only. A 16.67 ms frame therefore
            // adds 16 to each of them.
            float amount = (float)gametime.ElapsedGameTime.TotalSeconds;
            this.fElapsed += amount;
            this.fDodgeTimer += gametime.ElapsedGameTime.Milliseconds;
            this.fSuperBombTimer += gametime.ElapsedGameTime.Milliseconds;
            this.fHeadHunterTimer += gametime.ElapsedGameTime.Milliseconds;
            this.fAnimationTimer += gametime.ElapsedGameTime.Milliseconds;

            // The beam receives the top-left corner of the current frame rather than the ship
            // centre.
            beam.Update(gametime, X - (Texture1.Width / iFrameCount) / 2, Y - Texture1.Height / 2);

            // Smoke and trail are spawned and updated before the active check, so this happens
            // even for inactive or dead ships. Draw calls skip those ships.
            ActivateReactorSmoke();
            ActivateRemanence();
            updateReactorSmoke(gametime, CameraUnit);
            updateRemanence(gametime, CameraUnit);

            // The shield shrinks by 0.05 per frame while overdriven and grows back toward 1
            // otherwise. From 1 it takes about 18 overdriven frames to fall below the 0.1 that
            // ShieldDraw needs.
            if (IsOverdriven)
            {
                if (fShieldScale > 0f) { fShieldScale -= 0.05f; }
            }
            else
            {
                if (fShieldScale < 1f) { fShieldScale += 0.05f; }
            }
            // ChosenColorNbr outside 0 to 4 leaves Texture1 as it was.
            if (Type == 3)
            {
                if (ChosenColorNbr == 0)
                {
                    Texture1 = t2dProtoTerri;
                }
                else if (ChosenColorNbr == 1)
                {
                    Texture1 = t2dProto3[1];
                }
                else if (ChosenColorNbr == 2)
                {
                    Texture1 = t2dProto3[2];
                }
                else if (ChosenColorNbr == 3)
                {
                    Texture1 = t2dProto3[3];
                }
                else if (ChosenColorNbr == 4)
                {
                    Texture1 = t2dProto3[4];
                }
            }
            else if (Type == 2)
            {
                if (ChosenColorNbr == 0)
                {
                    Texture1 = t2dProtoTerri;
                }
                else if (ChosenColorNbr == 1)
                {
                    Texture1 = t2dProto1[1];
                }
                else if (ChosenColorNbr == 2)
                {
                    Texture1 = t2dProto1[2];
                }
                else if (ChosenColorNbr == 3)
                {
                    Texture1 = t2dProto1[3];
                }
                else if (ChosenColorNbr == 4)
                {
                    Texture1 = t2dProto1[4];
                }
            }
            else
            {
                if (ChosenColorNbr == 0)
                {
                    Texture1 = t2dProtoTerri;
                }
                else if (ChosenColorNbr == 1)
                {
                    Texture1 = t2dProto2[1];
                }
                else if (ChosenColorNbr == 2)
                {
                    Texture1 = t2dProto2[2];
                }
                else if (ChosenColorNbr == 3)
                {
                    Texture1 = t2dProto2[3];
                }
                else if (ChosenColorNbr == 4)
                {
                    Texture1 = t2dProto2[4];
                }
            }

            // Checked before the active test, so a ship can become overpowered even while
            // inactive.
            if (StarsCounter >= StarsTrigger) { ActivateOverPower(); }

            if (PlayerNumber != 0) { ChosenColor = PlayerColor[ChosenColorNbr]; }

            // IF PLAYER IS ACTIVE
            if (bActive && !IsDead)
            {
                // DurationTimer can go slightly negative on the last step and then stops changing.
                if (DurationTimer > 0) { DurationTimer -= gametime.ElapsedGameTime.Milliseconds; }

                //check for power state
                if (IsOverPowered)
                {
                    // The timer runs in milliseconds and is divided by 1000 to compare with the
                    // delay in seconds, so the default 10 ends overpower after 10000 ms.
                    OverPoweredTimer += gametime.ElapsedGameTime.Milliseconds;
                    if (((OverPoweredTimer / 1000f) >= OverPoweredDelayTimer))
                    {
                        OverPoweredTimer = 0;
                        IsOverPowered = false;
                    }
                }
                if (IsWavesFired)
                {
                    WavesTimer += gametime.ElapsedGameTime.Milliseconds;
                    if (((WavesTimer / 1000f) >= WavesDelayTimer))
                    {
                        WavesTimer = 0;
                        IsWavesFired = false;
                    }
                }
                // SCALE EACH BULLET
                if (!IsColorReflex)
                {
                    // Overpower raises the defaults to 2 and 5. Colour reflex mode forces 1 and 3
                    // whether or not the ship is overpowered.
                    if (IsOverPowered)
                    {
                        DefaultBulletScale = 2;
                        DefaultOverdriven2BulletScale = 5;
                    }
                    else
                    {
                        DefaultBulletScale = 1;
                        DefaultOverdriven2BulletScale = 4;
                    }
                }
                else
                {
                    DefaultBulletScale = 1;
                    DefaultOverdriven2BulletScale = 3;
                }
                // Overdrive slows the ship to MovementRateMin on both axes and uses the larger
                // overdriven bullet scale.
                if (bOverdriven)
                {
                    iShipVerticalMoveRate = MovementRateMin;
                    iShipHorizontalMovementRate = MovementRateMin;
                    BulletScale = DefaultOverdriven2BulletScale;
                }
                else
                {
                    iShipVerticalMoveRate = MovementRateMax[Type];
                    iShipHorizontalMovementRate = MovementRateMax[Type];
                    BulletScale = DefaultBulletScale;
                }

                // CAPSULE UPDATE
                for (int i = 0; i < capsules.Length; i++)
                {
                    // Capsules update every active frame, including during repop, even though
                    // PlainDraw hides them then.
                    capsules[i].Update(gametime, this);
                }

                // ANIMATION
                shipelectricityanimation.Update(gametime);
                // The spawn circle follows the ship's current position every frame.
                spawncircle.Update(gametime, X, Y, fElapsed);

                // REPOP UPDATE
                if (bRepoping)
                {
                    // Once fRepopTimer reaches fRepopDelayTImer (2000 ms by default),
                    // invulnerability ends and the timer is cleared.
                    fElapsed2 += (float)gametime.ElapsedGameTime.TotalSeconds;
                    fRepopTimer += gametime.ElapsedGameTime.Milliseconds;
                    if (fRepopTimer >= fRepopDelayTImer)
                    {
                        bRepoping = false; fRepopTimer = 0;
                    }
                }
                // SHIELD UPDATE
                if (fShieldRotation <= 360) { fShieldRotation += 40; }
                else { fShieldRotation = 0f; }
                // UPDATE STATE
                if (bStateChange)
                {
                    // Runs only inside the active block, so an inactive ship keeps StateChanged
                    // true until it becomes active again.
                    LastState = iState;
                    bStateChange = false;
                }
                // Alpha Update
                if (AlphaMove > 100)
                {
                    // Steps by 20 while above 100, so the cycle visits 180, 160, 140, 120 and 100
                    // before resetting to 200.
                    AlphaMove -= 20;
                }
                else
                {
                    AlphaMove = 200;
                }
                // ShakeIt

                if (bMorfle)
                {
                    // The hit flag is consumed in one frame: tint and shake happen once per damage
                    // event, and the next frame returns to ChosenColor.
                    cTinting = Color.NavajoWhite;
                    bMorfle = false;
                    ShakeIt();
                }
                else
                {
                    cTinting = ChosenColor;
                }
                // animation
                if (fAnimationTimer > fAnimationDelay)
                {
                    // Animation steps at most once per fAnimationDelay. The timer is set to 0
                    // afterwards, so leftover milliseconds are dropped. With 16 ms frames it
                    // reaches 48 on the third frame, so a step happens about every 48 ms.
                    if (bThrusting)
                    {
                        // With Facing 1, idle frames jump to 5 and then 6, where the animation
                        // holds. A ship still showing the other bank unwinds 8 → 7 → 0 first.
                        if (iFacing == 1)
                        {
                            if (iCurrentFrame < 5)
                            {
                                iCurrentFrame = 5;
                            }
                            else if (iCurrentFrame == 5)
                            {
                                iCurrentFrame = 6;
                            }
                            else if (iCurrentFrame == 7)
                            {
                                iCurrentFrame = 0;
                            }
                            else if (iCurrentFrame == 8)
                            {
                                iCurrentFrame = 7;
                            }
                        }
                        else if (iFacing == 0)
                        {
                            // With Facing 0, idle frames jump to 7 and then 8, where the animation
                            // holds. A ship still showing the other bank unwinds 6 → 5 → 0 first.
                            if (iCurrentFrame < 5)
                            {
                                iCurrentFrame = 7;
                            }
                            else if (iCurrentFrame == 7)
                            {
                                iCurrentFrame = 8;
                            }
                            else if (iCurrentFrame == 5)
                            {
                                iCurrentFrame = 0;
                            }
                            else if (iCurrentFrame == 6)
                            {
                                iCurrentFrame = 5;
                            }
                        }
                        else
                        {
                            // Any other Facing while thrusting only unwinds a bank back to frame 0
                            // and does not advance the idle loop.
                            if (iCurrentFrame >= 5)
                            {
                                if (iCurrentFrame == 5)
                                {
                                    iCurrentFrame = 0;
                                }
                                else if (iCurrentFrame == 6)
                                {
                                    iCurrentFrame = 5;
                                }
                                else if (iCurrentFrame == 7)
                                {
                                    iCurrentFrame = 0;
                                }
                                else if (iCurrentFrame == 8)
                                {
                                    iCurrentFrame = 7;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without thrust, banks unwind 6 → 5 → 0 and 8 → 7 → 0. After that, frames
                        // 0 to 4 loop.
                        if (iCurrentFrame >= 5)
                        {
                            if (iCurrentFrame == 5)
                            {
                                iCurrentFrame = 0;
                            }
                            else if (iCurrentFrame == 6)
                            {
                                iCurrentFrame = 5;
                            }
                            else if (iCurrentFrame == 7)
                            {
                                iCurrentFrame = 0;
                            }
                            else if (iCurrentFrame == 8)
                            {
                                iCurrentFrame = 7;
                            }
                        }
                        else
                        {
                            iCurrentFrame += 1;
                            if (iCurrentFrame >= 5)
                            {
                                iCurrentFrame = 0;
                            }
                        }
                    }
                    fAnimationTimer = 0f;
                }


                // out of the screen: take damage
                if (Y > GameHeight + SpriteHeight || Y < -32)
                {
                    // Leaving the screen vertically costs 20 life per active frame through
                    // GetDamage, unless the ship is repoping. The bottom edge is GameHeight plus
                    // SpriteHeight and the top edge is -32. Player 0 is exempt.
                    if (PlayerNumber != 0) {GetDamage(-20.0f, IsManiac);}
                }
                // Cleared at the end of each active frame, so a Burst lasts for a single smoke
                // activation.
                IsBursting = false;
            }
        } 
    }
} 
