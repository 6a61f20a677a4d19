/*
 * Holds one boss encounter's state and geometry: textures, per-part positions, timers, life and
 * collision rectangles. Generate loads the textures, caches their sizes and sets the starting
 * layout, life and countdown according to the numeric type, and Reset returns the object to an
 * inactive, off-screen state between missions. During play, boss_organic_Moves drives one type's
 * sway, entrance, tongue animation and fire schedule. GetDamage, UpdateState and Kill together
 * carry a boss from alive to dying to dead. The collision and source-rectangle members turn the
 * current positions and frame index into rectangles on demand. Several fields are static, so
 * textures, tint colours, speed and Life are shared by every Boss instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace Overdriven_Reloaded
{
    public partial class Boss
    {
        /// <summary>
        /// Static, so every Boss instance draws with whichever textures the latest Generate call
        /// assigned; parts 6 and 7 are assigned only for GENERAL_BRUUCK.
        /// </summary>
        public static Texture2D TexturePartie1;
        public static Texture2D TexturePartie2;
        public static Texture2D TexturePartie3;
        public static Texture2D TexturePartie4;
        public static Texture2D TexturePartie5;
        public static Texture2D TexturePartie6;
        public static Texture2D TexturePartie7;
        /// <summary>
        /// Both arrays are stored by reference from the arguments of Generate.
        /// </summary>
        public Texture2D[] lifebar;
        public Texture2D[] lifebarContainer;
        #region//                                     VARIABLES

        /* Positions des rectangles de collisions*/
        public Vector2 position1 = new Vector2(0, 0);
        /// <summary>
        /// position1 and position2 are passed to the CollidableObject constructors in Generate.
        /// </summary>
        public Vector2 position2 = new Vector2(0, 0);
        public Vector2 position3 = new Vector2(0, 0);

        /* Couleurs */
        private static Color cTinting;
        /// <summary>
        /// Static backing for Tint and ChosenColor, so a value set through one boss is seen by all
        /// of them.
        /// </summary>
        private static Color cTinting2;
        private static Color cChosenColor;
        /// <summary>
        /// boss_organic_Moves sets this to red during its warning window and back to white when the
        /// tongue starts or the cycle restarts.
        /// </summary>
        public Color TongueColor = new Color(255, 255, 255, 255);
        /// <summary>
        /// Black at alpha 90 out of 255.
        /// </summary>
        private Color shadowColor = new Color(0, 0, 0, 90);

        /// <summary>
        /// Type identifiers checked by the Generate switch and the collision properties; Reset sets
        /// the type to 0, which matches none of them.
        /// </summary>
        public const int MARSHALL_GRUUCK = 1;
        public const int THE_CRAZY_BOMB = 2;
        public const int BOSS_TECH = 3;
        public const int BOSS_HUNTER = 4;
        public const int BOSS_GHOST = 5;
        public const int BOSS_TWIN = 6;
        public const int GENERAL_BRUUCK = 7;
        public const int BOSS_ORGANIC = 8;
        public const int BOSS_INSECT = 9;
        public const int COMMANDER_DRUUCK = 10;

        /* Animation */
        private int countertostop = 0;
        /// <summary>
        /// Zeroed at several points of the organic fire cycle and by Generate and Reset.
        /// </summary>
        private int fireCounter = 0;
        /// <summary>
        /// Direction of the tongue animation: +1 while frames count up, -1 while they count back
        /// down to 0.
        /// </summary>
        private int sensAnimation = 1;
        /// <summary>
        /// True while the tongue animation runs; boss_organic_Moves clears it once the frame index
        /// returns to 0.
        /// </summary>
        private bool GoTongue = false;
        /// <summary>
        /// Reset sets parts 1 to 5 back to true.
        /// </summary>
        public bool Part1IsActive = true;
        public bool Part2IsActive = true;
        public bool Part3IsActive = true;
        public bool Part4IsActive = true;
        public bool Part5IsActive = true;
        public bool Part6IsActive = true;
        public bool Part7IsActive = true;

        /* Variables de distances */
        private float fBossScale = 1;

        /* Spritesheet 0 */
        private int ColumnsPart1;
        /// <summary>
        /// Columns and rows describe the grid of sheet 0; row, column, width and height are scratch
        /// values rewritten on each call to GetSourceRect_Part1. The same layout repeats for sheets
        /// 1 to 6 below.
        /// </summary>
        private int RowsPart1;
        private int row1;
        private int column1;
        private int width1;
        private int height1;

        /* Spritesheet 1 */
        private int ColumnsPart2;
        private int RowsPart2;
        private int row2;
        private int column2;
        private int width2;
        private int height2;

        /* Spritesheet 2 */
        private int ColumnsPart3;
        private int RowsPart3;
        private int row3;
        private int column3;
        private int width3;
        private int height3;

        /* Spritesheet 3 */
        private int ColumnsPart4;
        private int RowsPart4;
        private int row4;
        private int column4;
        private int width4;
        private int height4;

        /* Spritesheet 4 */
        private int ColumnsPart5;
        private int RowsPart5;
        private int row5;
        private int column5;
        private int width5;
        private int height5;

        /* Spritesheet 5 */
        private int ColumnsPart6;
        private int RowsPart6;
        private int row6;
        private int column6;
        private int width6;
        private int height6;

        /* Spritesheet 6 */
        private int ColumnsPart7;
        private int RowsPart7;
        private int row7;
        private int column7;
        private int width7;
        private int height7;

        /* Rectangles pour SpriteBatch */
        private Vector2 ScreenPlace = new Vector2(0, 0);
        /// <summary>
        /// sourceRect is one shared scratch rectangle, but Rectangle is a struct, so each
        /// GetSourceRect_PartN caller receives its own copy.
        /// </summary>
        private Vector2 Origin = new Vector2(0, 0);
        private Rectangle sourceRect = new Rectangle(0, 0, 0, 0);

        

        
        #endregion VARIABLES
        #region/                                              PROPRIETES


        /// <summary>
        /// Stores the per-frame collision textures used by the organic boss. PlayerCollisionBox_N
        /// indexes them by iCurrentFrame, which climbs to 8 during the tongue animation, so the
        /// array needs at least nine entries.
        /// </summary>
        public void setBossOrganicCollisionTextures(Texture2D[] texArray) {
            Boss_Organic_Col = texArray;
        }


        public Texture2D[] Boss_Organic_Col;
        /// <summary>
        /// Backed by the static iSpeed, so the value is shared across instances.
        /// </summary>
        public float Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }

        public int ChosenPlayer
        {
            get { return iChosenPlayer; }
            set { iChosenPlayer = value; }
        }
        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        /// <summary>
        /// Writes the same field as the Type setter.
        /// </summary>
        public void SetType(int i)
        {
            iType = i;
        }

        /// <summary>
        /// Prepares the boss for a fight. It builds the collision objects, clears the motion and
        /// firing state, stores and measures the textures, then picks positions, frame count,
        /// countdown and maximum life by zType, and finally sets Life to the maximum. The Width and
        /// Height of texture1 to texture5 are read, so none of them may be null. X becomes the
        /// horizontal centre of part 1, and the other parts are placed relative to it.
        /// </summary>
        public void Generate(int X, Texture2D texture1, Texture2D texture2, Texture2D texture3, Texture2D texture4, Texture2D texture5, int zType, Texture2D[] lifebar, Texture2D[] lifebarContainer, int gameWidth)
        {
            // The organic boss builds three collision objects from texture1 at position1. Other
            // types build two, from the first two textures.
            if (zType == BOSS_ORGANIC)
            {
                /* On prépare des rectangles de collision ou non */
                colObject1 = new CollidableObject(texture1, position1);
                colObject2 = new CollidableObject(texture1, position1);
                colObject3 = new CollidableObject(texture1, position1);
            }
            else {
                colObject1 = new CollidableObject(texture1, position1);
                colObject2 = new CollidableObject(texture2, position2);
            }
            
            // Clears the entrance, tongue and cannon-rotation state so a boss generated again does
            // not inherit the previous fight's progress.
            this.inPlace = false;
            this.sensAnimation = 1;
            this.firstMoveDistance = 0;
            this.fireCounter = 0;
            this.fireRotationSens = 1;
            this.fireCounterMax = 20;
            this.switchCanon = false;
            this.GoTongue = false;

            // Each spotlight starts at 90 and turns at speed 1; BOSS_TWIN lowers the turn speed to
            // 0.01 below.
            SpotlightTurnSpeed = 1;
            spotlightAngle1 = 90;
            spotlightAngle2 = 90;
            spotlightAngle3 = 90;
            spotlightAngle4 = 90;
            spotlightAngle5 = 90;
            this.mover = 1;
            this.mover2 = 1;
            this.ANGLE_DU_BALAI = 0;
            this.deltaYPartGENERAL_BRUUCK = 0;


            this.Disapeared = false;
            this.GoDisapear = false;
            this.IsGoneOutside = false;
            this.GoOutSide = false;
            LastEnemyTimer = 1;

            // Every part's recoil offset starts at 0; GENERAL_BRUUCK then pushes parts 4 to 7 back
            // by 1200.
            part1_recul = 0;
            part2_recul = 0;
            part3_recul = 0;
            part4_recul = 0;
            part5_recul = 0;
            part6_recul = 0;
            part7_recul = 0;

            //Création des textures et récupération de leurs largeurs et hauteurs
            TexturePartie1 = texture1;
            TexturePartie2 = texture2;
            TexturePartie3 = texture3;
            TexturePartie4 = texture4;
            TexturePartie5 = texture5;
            this.lifebarContainer = lifebarContainer;
            this.lifebar = lifebar;

            
            /* Magouilles pour cibler l'inexistence du neuvième cannon */
            if (zType == GENERAL_BRUUCK) {
                // Parts 6 and 7 reuse texture5 and copy its size, so their source rectangles and
                // sizes are defined for GENERAL_BRUUCK.
                TexturePartie6 = texture5;
                TexturePartie7 = texture5;
                TexturePartie6Width = TexturePartie6.Width;
                TexturePartie7Width = TexturePartie7.Width;
                TexturePartie6Height = TexturePartie6.Height;
                TexturePartie7Height = TexturePartie7.Height;
            }

            // Sizes are cached once here; the collision and source-rectangle members divide these
            // cached values instead of querying the textures.
            TexturePartie1Width = TexturePartie1.Width;
            TexturePartie2Width = TexturePartie2.Width;
            TexturePartie3Width = TexturePartie3.Width;
            TexturePartie4Width = TexturePartie4.Width;
            TexturePartie5Width = TexturePartie5.Width;
            TexturePartie1Height = TexturePartie1.Height;
            TexturePartie2Height = TexturePartie2.Height;
            TexturePartie3Height = TexturePartie3.Height;
            TexturePartie4Height = TexturePartie4.Height;
            TexturePartie5Height = TexturePartie5.Height;

            /* Initialisation des états des tirs */
            Part1IsFiring = false;
            Part2IsFiring = false;
            Part3IsFiring = false;
            Part4IsFiring = false;
            Part5IsFiring = false;
            Part6IsFiring = false;
            Part7IsFiring = false;
            IsSounding = false; //retarde l'activation du son pour les boss qui sortent du plafond
            GoDown = false;

            // Static, like the textures, so the latest generated boss sets it for all instances.
            BoundingBoxWidth = texture1.Width;
            BoundingBoxHeight = texture1.Height;

            /* Les boss descendent sur la zonde de jeu, comme dans l'anime */
            Xpart1 = X;
            // Starts at 300 with direction +1.
            DeltaPart2And3 = 300f;
            Senspart2And3 = 1;
            iType = zType;

            /*Phase des boss: La première phase correspond à lorsque le boss est déjà en place, la phase 2 pour lorsqu'ils viennent d'être tués... */
            Phase = 1;
            /* valeurs des cadrans */
            iFrameCount = 1;
            // iFrameCount is 1 unless a case changes it. Types without a case, such as
            // COMMANDER_DRUUCK, keep iFrameCount at 1 and leave iMaxLife and most positions at
            // their previous values.
            switch (iType)
            {
                case MARSHALL_GRUUCK:
                    /* Compte à rebours */
                    YPart1 = -1000;
                    // Cannons 4 and 5 sit 200 to each side of the centre and parts 2 and 3 sit 20
                    // to each side; with X = 800 they are at 1000, 600, 820 and 780.
                    Xpart4 = Xpart1 + 200;
                    Xpart5 = Xpart1 - 200;
                    iFrameCount = 4;
                    bAnimating = false;
                    BossCountDown = 120;
                    Xpart2 = Xpart1 + 20;
                    Xpart3 = Xpart1 - 20;
                    IsFocusing = false;
                    iMaxLife = 52000;
                    break;
                case BOSS_TECH:
                    /* Compte à rebours */
                    YPart1 = -1000;
                    iFrameCount = 4;
                    bAnimating = false;
                    BossCountDown = 120;
                    IsFocusing = true;
                    iMaxLife = 68000;
                    // Offsets are taken from YPart1 = -1000. Parts 2 and 3 get -1000 - 190 + 508 =
                    // -682, and parts 4 and 5 get -1000 - 318 + 508 = -810, at ±112 and ±298
                    // horizontally.
                    Xpart2 = Xpart1 + 112;
                    YPart2 = YPart1 - 190 + 508;
                    Xpart3 = Xpart1 - 112;
                    YPart3 = YPart1 - 190 + 508;

                    Xpart4 = Xpart1 + 298;
                    YPart4 = YPart1 - 318 + 508;
                    Xpart5 = Xpart1 - 298;
                    YPart5 = YPart1 - 318 + 508;
                    break;
                case THE_CRAZY_BOMB:
                    YPart1 = -1000;
                    // All five parts share part 1's horizontal position.
                    Xpart2 = Xpart1;
                    Xpart3 = Xpart1;
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;

                    iFrameCount = 1;
                    bAnimating = false;
                    BossCountDown = 120;
                    IsFocusing = false;
                    fBossScale = 1;
                    iMaxLife = 58000;
                    break;
                case BOSS_HUNTER:
                    YPart1 = -1000;
                    Xpart2 = Xpart1;
                    Xpart3 = Xpart1;
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;
                    
                    iFrameCount = 1;
                    bAnimating = false;
                    // The shortest countdown set here: 60, against 80 to 200 for the other types.
                    BossCountDown = 60;
                    IsFocusing = false;
                    iMaxLife = 68000;
                    break;

                case BOSS_GHOST:
                    YPart1 = -1000;
                    Xpart2 = Xpart1;
                    Xpart3 = Xpart1;
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;

                    iFrameCount = 6; /* animation pour le flash des boucliers. Rien d'autre compris */
                    // Secondary frame counts of 5 and 16 are set only for this type.
                    iFrameCount2 = 5;
                    iFrameCount3 = 16;
                    bAnimating = true;
                    BossCountDown = 80;
                    IsFocusing = true;
                    iMaxLife = 62000;
                    break;
                //apparition des gemeaux
                case BOSS_TWIN:
                    // The twins ignore X and sit 300 in from each edge. With gameWidth 1600 they
                    // are at 300 and 1300, and both start at -1000.
                    SpotlightTurnSpeed = 0.01f;
                    BossCountDown = 120;
                    YPart1 = -1000;
                    YPart2 = -1000;
                    Xpart1 = 300;
                    Xpart2 = gameWidth - 300;
                    iFrameCount = 1;
                    bAnimating = false;
                    IsFocusing = true;
                    iMaxLife = 68000;
                    // Each twin holds half of the 68000 total, so 34000 each; GetDamage lowers the
                    // matching half along with the shared Life.
                    Part1Life = iMaxLife / 2;
                    Part2Life = iMaxLife / 2;
                    break;
                case GENERAL_BRUUCK:
                    /* Compte à rebours */
                    YPart1 = -1000;
                    // Parts 4 and 5 stack on the centre, parts 2 and 3 sit at ±200 and parts 6 and
                    // 7 at ±400; with X = 800 that is 1000, 600, 1200 and 400.
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;
                    Xpart2 = Xpart1 + 200;
                    Xpart3 = Xpart1 - 200;
                    Xpart6 = Xpart1 + 400;
                    Xpart7 = Xpart1 - 400;
                    part4_recul = 1200;
                    part5_recul = 1200;
                    part6_recul = 1200;
                    part7_recul = 1200;
                    iFrameCount = 1;
                    bAnimating = false;
                    BossCountDown = 200;
                    IsFocusing = true;
                    iMaxLife = 66000;
                    break;
                case BOSS_ORGANIC:
                    // Only the maximum life is set. The entrance starts from the current YPart1,
                    // which Reset leaves at -1000.
                    iMaxLife = 66000;
                    break;
                case BOSS_INSECT:
                    // Sheets 0 and 1 become 4-column by 2-row grids, so GetSourceRect_Part1 and
                    // GetSourceRect_Part2 can address frames 0 to 7.
                    iFrameCount = 8;   //8 tour de corps
                    ColumnsPart1 = iFrameCount / 2;  //4
                    RowsPart1 = 2;                   //2
                    ColumnsPart2 = iFrameCount / 2;  //4
                    RowsPart2 = 2;                   //2

                    BossCountDown = 200;
                    YPart1 = -1000;
                    bAnimating = true;
                    IsFocusing = false;
                    iMaxLife = 66000;
                    break;
            }
            
            // These flags and timers are set for every type, after the type-specific setup.
            IsActive = true;

            IsDead = false;
            IsDying = false;
            fRotation = 0;

            cChosenColor = Color.Orange;

            iCurrentFrame = 0;
            // Life is static, so this also resets the life that every other Boss instance reads.
            Life = iMaxLife;
            fBulletDelayTimer = 0;
            fBulletDelayTimer2 = 0;
            fBulletDelayTimer3 = 0;
        }

        /* remet les variables du boss à zero à la fin de la mission */
        public void Reset()
        {
            // Runs at the end of a mission. It moves every part to YPart1..7 = -1000, marks the
            // boss inactive with type 0 and clears firing, morph and timers. Life, the textures
            // and the static colours are left as they are; Generate sets them again.
            this.fireCounter = 0;
            this.fireRotationSens = 1;
            this.fireCounterMax = 20;
            
            this.inPlace = false;
            this.sensAnimation = 1;
            this.firstMoveDistance = 0;

            part1_recul = 0;
            part2_recul = 0;
            part3_recul = 0;
            part4_recul = 0;
            part5_recul = 0;
            part6_recul = 0;
            part7_recul = 0;

            IsMorfling1 = false;
            IsMorfling2 = false;
            IsFocusing = false;
            GoDown = false;
            IsSounding = false;

            ANGLE_DU_BALAI = 0;
            sensAngleDuBalai = 1;
            this.deltaYPartGENERAL_BRUUCK = 0;

            // Frame size returns to 128 by 128.
            FrameWidth = 128;
            FrameHeight = 128; 

            Xpart1 = 0;
            YPart1 = -1000;
            YPart2 = -1000;
            YPart3 = -1000;
            YPart4 = -1000;
            YPart5 = -1000;
            YPart6 = -1000;
            YPart7 = -1000;
            IsActive = false;
            bAnimating = false;
            fRotation = 0;
            iType = 0;
            iCurrentFrame = 0;
            IsDying = false;
            IsDead = false;

            IsActive = false;
            // Only parts 1 to 5 have their firing and active flags reset here.
            Part1IsFiring = false;
            Part2IsFiring = false;
            Part3IsFiring = false;
            Part4IsFiring = false;
            Part5IsFiring = false;
            Part1IsActive = true;
            Part2IsActive = true;
            Part3IsActive = true;
            Part4IsActive = true;
            Part5IsActive = true;
            fDyingtDelayTimer = 0;
            fBulletDelayTimer = 0;
            fAnimationTimer = 0;
            fAnimationTimer2 = 0;
        }

        /* popropriété de rectangle de collision */
        public Rectangle BeamAndBulletsCollisionBox_1
        {
            get
            {
                // A rectangle of 128 by 128 centred on part 1 for the organic boss. cBox is a
                // shared struct field, and each caller gets a copy of it.
                if (Type == BOSS_ORGANIC)
                {
                    cBox.X = (int)Xpart1 - 64;
                    cBox.Y = (int)YPart1 - 64;
                    cBox.Width = 128;
                    cBox.Height = 128;
                }
                else if (Type == BOSS_INSECT)
                {
                    // Middle two thirds of one frame's width and middle third of the height. With
                    // a 1024x512 texture and 8 frames, the frame is 128 wide: X = Xpart1 - 42,
                    // width 256/3 = 85, Y = YPart1 - 85, height 170.
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 6;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height / 3;
                }
                else
                {
                    // Centred on part 1, covering two thirds of a frame's width and two thirds of
                    // the texture height.
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 3;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height * 2 / 3;
                }
                return cBox;
            }
        }


        /* popropriété de rectangle de collision */
        public Rectangle BeamAndBulletsCollisionBox_2
        {
            get
            {
                // The organic and insect bosses return the same box as
                // BeamAndBulletsCollisionBox_1; only other types use part 2's position and
                // texture.
                if (Type == BOSS_ORGANIC)
                {
                    cBox.X = (int)Xpart1 - 64;
                    cBox.Y = (int)YPart1 - 64;
                    cBox.Width = 128;
                    cBox.Height = 128;
                }
                else if (Type == BOSS_INSECT)
                {
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 6;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height / 3;
                }
                else
                {
                    cBox.X = (int)Xpart2 - TexturePartie2Width / iFrameCount / 3;
                    cBox.Y = (int)YPart2 - TexturePartie2Height / 3;
                    cBox.Width = TexturePartie2Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie2Height * 2 / 3;
                }
                return cBox;
            }
        }

        /* Vitesse déplacement de l'insecte */
        private double xSpeedInsect = 0.4;
        private double ySpeedInsect = 4;
        private double anusSpeed = 4;

        /// <summary>
        /// Moves the organic boss each frame. Xpart1 = 800 + cos(0.2·t)·400 sways between 400 and
        /// 1200 about every 31 seconds. Until inPlace is set, the boss descends; after that it bobs
        /// vertically and runs a repeating cycle keyed to fBulletDelayTimer: spiral fire, warning,
        /// tongue, restart.
        /// </summary>
        public void boss_organic_Moves(GameTime gameTime, GameManager gameManager)
        {

            /* createur de langue */
            this.Xpart1 = 800 + (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 0.2)*400;

            if (this.GoTongue)
            {
                this.TongueColor = Color.White;
                // The frame advances only after fAnimationTimer exceeds 0.05, and the timer is
                // zeroed on each step.
                if (this.fAnimationTimer > 0.05f)
                {
                    // The frame rises 0 to 8, reverses at 8 and falls back to 0. That is 16 steps,
                    // after which the tongue stops and the direction resets to +1.
                    if (iCurrentFrame == 8) {
                        this.sensAnimation = -1;
                    }
                    iCurrentFrame += this.sensAnimation;
                    if (iCurrentFrame == 0)
                    {
                        this.GoTongue = false;
                        this.sensAnimation = 1;
                    }
                    fAnimationTimer = 0;
                }

            }
            else {
                // With no tongue running, the frame stays at 0, which is also the collision
                // texture used by the player boxes.
                iCurrentFrame = 0;
            }

            if (this.inPlace)
            {
                // The bob frequency rises in 0.1 steps until it reaches about 0.6, so the motion
                // speeds up during the first calls after arrival.
                if (this.firstMoveDistance < 0.6f) {
                    this.firstMoveDistance += 0.1f;
                }
                // Vertical bob between 300 and 500, around 400.
                this.YPart1 = 400 + (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * (double)this.firstMoveDistance) * 100;
               
                // Spiral fire runs while the timer is in (1, 8].
                if (fBulletDelayTimer > 1 && fBulletDelayTimer <= 8f)
                {
                    this.WorldBossFireSpiralePinkAndBlue(gameManager, true, this.Xpart1, this.YPart1);
                }
                else if (fBulletDelayTimer>9&&fBulletDelayTimer<=10f) {
                    // In (9, 10] the tongue turns red and the screen shakes as a warning.
                    TongueColor = Color.Red;
                    gameManager.ActivateScreenShakeMuted();
                    this.fireCounter = 0;
                }
                else if (fBulletDelayTimer > 10f && fBulletDelayTimer <= 11f && !GoTongue)
                {
                    // In (10, 11], the tongue starts once; GoTongue blocks restarts while it
                    // plays.
                    this.GoTongue = true;
                    TongueColor = Color.White;
                    fireCounter = 0;
                }
                else if (fBulletDelayTimer >= 11f)
                {
                    // From 11 on, the timer returns to 0 and the cycle starts over.
                    fBulletDelayTimer = 0;
                    fireCounter = 0;
                    TongueColor = Color.White;
                }
                else
                {
                    // This branch covers timer values up to 1, the gap in (8, 9], and the tongue
                    // window while the tongue is already running.
                    IsSounding = false;
                }
            }
            else
            {
                // Descends 10 units per call. From -1000 it takes 141 steps to pass 400, and the
                // following call marks it in place.
                if (this.YPart1 <= 400)
                {
                    this.YPart1 += 10;
                }
                else
                {
                    // Arrival zeroes the fire timer so the cycle starts fresh, and triggers the
                    // blackout and chromatic effects once.
                    this.inPlace = true;
                    this.fBulletDelayTimer = 0;
                    gameManager.ActivateBlackOut();
                    gameManager.ActivateScreenChromaticDilatation();
                }
            }
        }

        private int THE_CRAZY_BOMB_FiringCapsule = 1;

        /// <summary>
        /// For the organic boss, the box is sized from the collision texture for the current frame,
        /// so the hit area follows the tongue animation. iFrameCount is 1 for that type, so the
        /// full texture is used, centred on part 1.
        /// </summary>
        public Rectangle PlayerCollisionBox_1
        {
            get
            {

                if (Type == BOSS_ORGANIC)
                {
                   
                        cBox.X = (int)Xpart1 - Boss_Organic_Col[iCurrentFrame].Width / iFrameCount / 2;
                        cBox.Y = (int)YPart1 - Boss_Organic_Col[iCurrentFrame].Height / 2;
                        cBox.Width = Boss_Organic_Col[iCurrentFrame].Width / iFrameCount;
                        cBox.Height = Boss_Organic_Col[iCurrentFrame].Height;


                    
                }
                else if (Type == BOSS_INSECT)
                {
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 6;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height / 3;
                }
                else
                {
                    // Full frame width and full texture height, centred on part 1.
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 2;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 2;
                    cBox.Width = TexturePartie1Width / iFrameCount;
                    cBox.Height = TexturePartie1Height;
                }
                return cBox;
            }
        }

        /// <summary>
        /// As with the beam boxes, the organic and insect bosses reuse part 1's box; other types
        /// use part 2.
        /// </summary>
        public Rectangle PlayerCollisionBox_2
        {
            get
            {
                if (Type == BOSS_ORGANIC)
                {
                   
                        cBox.X = (int)Xpart1 - Boss_Organic_Col[iCurrentFrame].Width / iFrameCount / 2;
                        cBox.Y = (int)YPart1 - Boss_Organic_Col[iCurrentFrame].Height / 2;
                        cBox.Width = Boss_Organic_Col[iCurrentFrame].Width / iFrameCount;
                        cBox.Height = Boss_Organic_Col[iCurrentFrame].Height;


                }
                else if (Type == BOSS_INSECT)
                {
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 6;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height / 3;
                }
                else
                {
                    cBox.X = (int)Xpart2 - TexturePartie2Width / iFrameCount / 2;
                    cBox.Y = (int)YPart2 - TexturePartie2Height / 2;
                    cBox.Width = TexturePartie2Width / iFrameCount;
                    cBox.Height = TexturePartie2Height;
                }
              
                return cBox;
            }
        }

        /// <summary>
        /// Same pattern as PlayerCollisionBox_2, but other types use part 3's position and texture.
        /// </summary>
        public Rectangle PlayerCollisionBox_3
        {
            get
            {
                if (Type == BOSS_ORGANIC)
                {
                   cBox.X = (int)Xpart1 - Boss_Organic_Col[iCurrentFrame].Width / iFrameCount / 2;
                        cBox.Y = (int)YPart1 - Boss_Organic_Col[iCurrentFrame].Height / 2;
                        cBox.Width = Boss_Organic_Col[iCurrentFrame].Width / iFrameCount;
                        cBox.Height = Boss_Organic_Col[iCurrentFrame].Height;

                }
                else if (Type == BOSS_INSECT)
                {
                    cBox.X = (int)Xpart1 - TexturePartie1Width / iFrameCount / 3;
                    cBox.Y = (int)YPart1 - TexturePartie1Height / 6;
                    cBox.Width = TexturePartie1Width / iFrameCount * 2 / 3;
                    cBox.Height = TexturePartie1Height / 3;
                }
                else
                {
                    cBox.X = (int)Xpart3 - TexturePartie3Width / iFrameCount / 2;
                    cBox.Y = (int)YPart3 - TexturePartie3Height / 2;
                    cBox.Width = TexturePartie3Width / iFrameCount;
                    cBox.Height = TexturePartie3Height;
                }
                
                return cBox;
            }
        }

        /* Detecter le timer des boss pour tirer */
        public bool IsFiring1
        {
            // IsFiring1 to IsFiring7 expose the PartNIsFiring flags one to one.
            get { return Part1IsFiring; }
            set { Part1IsFiring = value; }
        }

        public bool IsFiring2
        {
            get { return Part2IsFiring; }
            set { Part2IsFiring = value; }
        }

        public bool IsFiring3
        {
            get { return Part3IsFiring; }
            set { Part3IsFiring = value; }
        }

        public bool IsFiring4
        {
            get { return Part4IsFiring; }
            set { Part4IsFiring = value; }
        }

        public bool IsFiring5
        {
            get { return Part5IsFiring; }
            set { Part5IsFiring = value; }
        }

        public bool IsFiring6
        {
            get { return Part6IsFiring; }
            set { Part6IsFiring = value; }
        }

        public bool IsFiring7
        {
            get { return Part7IsFiring; }
            set { Part7IsFiring = value; }
        }

        /// <summary>
        /// Reads and writes the static cTinting, shared by every boss.
        /// </summary>
        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }

        public Color ChosenColor
        {
            get { return cChosenColor; }
            set { cChosenColor = value; }
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part1()
        {
            // Maps iCurrentFrame onto the grid, left to right and then top to bottom. ColumnsPart1
            // and RowsPart1 must be nonzero, since integer division by zero throws.
            width1 = TexturePartie1Width / ColumnsPart1;
            height1 = TexturePartie1Height / RowsPart1;
            // With 4 columns, 2 rows and a 1024x512 texture, each cell is 256x256; frame 5 gives
            // row 1, column 1, so the rectangle starts at (256, 256).
            row1 = iCurrentFrame / ColumnsPart1;
            column1 = iCurrentFrame % ColumnsPart1;
            sourceRect.X = width1 * column1;
            sourceRect.Y = height1 * row1;
            sourceRect.Width = width1;
            sourceRect.Height = height1;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part2()
        {
            // Uses the same mapping for sheet 1, with the shared iCurrentFrame.
            width2 = TexturePartie2Width / ColumnsPart2;
            height2 = TexturePartie2Height / RowsPart2;
            row2 = iCurrentFrame / ColumnsPart2;
            column2 = iCurrentFrame % ColumnsPart2;
            sourceRect.X = width2 * column2;
            sourceRect.Y = height2 * row2;
            sourceRect.Width = width2;
            sourceRect.Height = height2;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part3()
        {
            // Uses the same mapping for sheet 2.
            width3 = TexturePartie3Width / ColumnsPart3;
            height3 = TexturePartie3Height / RowsPart3;
            row3 = iCurrentFrame / ColumnsPart3;
            column3 = iCurrentFrame % ColumnsPart3;
            sourceRect.X = width3 * column3;
            sourceRect.Y = height3 * row3;
            sourceRect.Width = width3;
            sourceRect.Height = height3;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part4()
        {
            // Uses the same mapping for sheet 3.
            width4 = TexturePartie4Width / ColumnsPart4;
            height4 = TexturePartie4Height / RowsPart4;
            row4 = iCurrentFrame / ColumnsPart4;
            column4 = iCurrentFrame % ColumnsPart4;
            sourceRect.X = width4 * column4;
            sourceRect.Y = height4 * row4;
            sourceRect.Width = width4;
            sourceRect.Height = height4;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part5()
        {
            // Uses the same mapping for sheet 4.
            width5 = TexturePartie5Width / ColumnsPart5;
            height5 = TexturePartie5Height / RowsPart5;
            row5 = iCurrentFrame / ColumnsPart5;
            column5 = iCurrentFrame % ColumnsPart5;
            sourceRect.X = width5 * column5;
            sourceRect.Y = height5 * row5;
            sourceRect.Width = width5;
            sourceRect.Height = height5;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part6()
        {
            // Uses the same mapping for sheet 5; for GENERAL_BRUUCK the cached size comes from
            // texture5.
            width6 = TexturePartie6Width / ColumnsPart6;
            height6 = TexturePartie6Height / RowsPart6;
            row6 = iCurrentFrame / ColumnsPart6;
            column6 = iCurrentFrame % ColumnsPart6;
            sourceRect.X = width6 * column6;
            sourceRect.Y = height6 * row6;
            sourceRect.Width = width6;
            sourceRect.Height = height6;
            return sourceRect;
        }

        /* Récupérer le rectangle de Frame de la boss dans une certaine spritesheet*/
        public Rectangle GetSourceRect_Part7()
        {
            // Uses the same mapping for sheet 6, also sized from texture5 for GENERAL_BRUUCK.
            width7 = TexturePartie7Width / ColumnsPart7;
            height7 = TexturePartie7Height / RowsPart7;
            row7 = iCurrentFrame / ColumnsPart7;
            column7 = iCurrentFrame % ColumnsPart7;
            sourceRect.X = width7 * column7;
            sourceRect.Y = height7 * row7;
            sourceRect.Width = width7;
            sourceRect.Height = height7;
            return sourceRect;
        }

        /* Le boss a encaissé un dégat, il est .. mort ? */
        public void GetDamage(int iDamage, int part, GameManager gameManager)
        {
            
            // Any hit on a non-twin boss sets the morph flag, even after life is gone.
            if (Type != BOSS_TWIN) {
                IsMorfling1 = true;
            }
            
            // The hit that takes Life to 0 or below does not set IsDying. For example, with Life
            // 100 and damage 300, Life becomes -200, and IsDying is set by the next call or by
            // UpdateState.
            if (Life > 0)
            {
                Life -= iDamage;

                // For the twins, part 1 or 2 also loses the damage from its own half. Any other
                // part number lowers only the shared Life.
                if (Type == BOSS_TWIN)
                {
                    if (part == 1)
                    {
                        Part1Life -= iDamage;
                        IsMorfling1 = true;
                    }
                    else if (part == 2)
                    {
                        Part2Life -= iDamage;

                        IsMorfling2 = true;
                    }
                }
            }
            else
            {
                IsDying = true;
            }
        }

        /* Patron du boss ai planté le drapeau blanc, il peut aller s'allonger */
        public void Kill()
        {
            // Acts only once dying and after fDyingtDelayTimer reaches the 5-unit limit. Each
            // later call lifts part 1, and part 2 for the twins, by another 10.
            if (IsDying)
            {
                if (fDyingtDelayTimer >= fDyingtDelayTMax)
                {
                    YPart1 -= 10;
                    if (Type == BOSS_TWIN)
                    {
                        YPart2 -= 10;
                    }
                    IsDead = true;
                }
            }
        }

        /* Mettre en train le processus à suivre lors de la mort d'un boss */
        public void UpdateState()
        {
            // Lets the boss start dying as soon as Life is 0 or below, without waiting for another
            // hit.
            if (Life <= 0)
            {
                IsDying = true;
            }
        }

        #endregion PROPRIETES

        public bool IsActive;
        /// <summary>
        /// IsMorfling1 is set on every non-twin hit and IsMorfling2 only on hits to twin part 2;
        /// Reset clears both.
        /// </summary>
        public bool IsMorfling1;
        public bool IsMorfling2;

        public bool IsDead;
        public bool IsDying;

        public bool IsExploding5;
        public bool IsExploding4;
        public bool IsExploding3;
        public bool IsExploding2;
        

        private float fRotation;
        private float fRotation2;

        /// <summary>
        /// The primary timer drives the organic fire cycle; Generate zeroes all three timers, and
        /// Reset zeroes the primary one.
        /// </summary>
        private float fBulletDelayTimer;
        private float fBulletDelayTimer2;
        private float fBulletDelayTimer3;
        private float fDyingtDelayTimer;
        // Timers privates
        private float fAnimationTimer = 0.01f;
        private float fAnimationTimer2 = 0.5f;
        /// <summary>
        /// Kill waits until fDyingtDelayTimer reaches this value.
        /// </summary>
        private float fDyingtDelayTMax = 5;

        /* Variables pour les positions des rectangles de collision */
        public float Xpart1;
        /// <summary>
        /// Each pair is a part's centre; the collision boxes are built outward from these points.
        /// </summary>
        public float YPart1;
        public float Xpart2;
        public float YPart2;
        public float Xpart3;
        public float YPart3;
        public float Xpart4;
        public float YPart4;
        public float Xpart5;
        public float YPart5;
        public float Xpart6;
        public float YPart6;
        public float Xpart7;
        public float YPart7;
        public float Xpart8;
        public float YPart8;
        public float Xpart9;
        public float YPart9;

        /* Gère la rotation des cannons lorsqu'ils tirent */
        private int fireRotationSens = 1;
        /// <summary>
        /// Generate and Reset both restore this to 20 and the rotation direction to +1.
        /// </summary>
        private int fireCounterMax = 20;

        /* Selon le type du boss, prend soit la largeur soit la hauteur */
        public int FrameHeight;
        /// <summary>
        /// Reset sets both to 128.
        /// </summary>
        public int FrameWidth;

        /* Variables utiles au modification de l'effet du boss HUNTER */
        public int mover2;

        /* Pour les modif de trajectoire droite gauche des mechPart qui doivent converger vers lui */
        public CollidableObject colObject1;
        /// <summary>
        /// All three are built from texture1 and position1 for the organic boss; otherwise only the
        /// first two are built.
        /// </summary>
        public CollidableObject colObject2;
        public CollidableObject colObject3;

        /// <summary>
        /// Static, so Speed is shared by all instances.
        /// </summary>
        private static float iSpeed = 0.0f;

        /* Suivre la trajectoire du balai sweeping smile */
        private float mover;

        /* collision box */
        private Rectangle cBox = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Static and public, so one value serves every Boss instance; Generate and GetDamage both
        /// write it.
        /// </summary>
        public static int Life;
        private static int iMaxLife;

        /* Taille de la collision box */
        private static int BoundingBoxWidth;
        /// <summary>
        /// Taken from texture1's size in Generate.
        /// </summary>
        private static int BoundingBoxHeight;

        /* Spécial pour le boss du level 1, analyser le type du boss avant de savoir de quel sens il vient */
        public bool inPlace = false;
        /// <summary>
        /// Bob frequency for the organic boss, raised from 0 toward 0.6 once it is in place.
        /// </summary>
        public float firstMoveDistance = 0;

        /*For boss GENERAL_BRUUCK, smooth deploy */
        private int current_Y_P3_Move = 0;
        /// <summary>
        /// Bounds and direction for part 3's vertical motion: from -220 up to 6.
        /// </summary>
        private int MaxY_P3 =6;
        private int MinY_P3 = -220;
        private int Y_P3_sens = 1;

        /* Amorcer le son quand la totalité du boss est dehors */
        public bool IsSounding = false;

        /* Sert dans la rotation du châpeau du commander */
        private bool switchCanon=false;

        /* General goes down */
        private float deltaYPartGENERAL_BRUUCK = 0;
        private float AngleALaCon;
        private Vector2 tempVector1 = new Vector2(0, 0);
        private Vector2 tempVector2 = new Vector2(0, 0);

        private bool Disapeared = false;
        private bool GoDisapear = false;
        private bool IsGoneOutside = false;
        private bool GoOutSide = false;
        private bool popAMine = false;
        private float ANGLE_DU_BALAI;
        private float sensAngleDuBalai = 1;
        private Vector2 vecPlace = new Vector2(0, 0);
        private int BulletAngle = 0;
        public bool SideScroll;

        private int LastEnemyTimer = 1;
        /// <summary>
        /// Six timer values, one per difficulty entry.
        /// </summary>
        private float[] spiraleTimerForDifficulty = new float[] { 0.2f, 0.2f, 0.166f, 0.15f, 0.133f, 0.12f };

        public bool IsFocusing;
        /*******************************BOSS_PART_ONE*****************************************/

        public bool GoDown;

        private int randomShoot;
    }
}
