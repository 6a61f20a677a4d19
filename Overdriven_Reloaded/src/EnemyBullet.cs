/*
 * Models one reusable enemy projectile whose color code picks its hitbox size, its movement
 * routine and its draw call. A Fire method resets the shared state (position, flags, hit flags,
 * scale and timers) and sets IsActive. Update then sends each frame to the routine for the current
 * color, with a separate pink routine for boss fights. It deactivates the bullet once it leaves
 * fixed bounds or has shrunk away. The Draw methods read X, AlphaMover and fRotation, plus the Y
 * stored by setPlace (except DrawGreen), and draw a sprite with a light halo shifted by the
 * camera.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Every motion mode lives in one mutable object, and a Fire call switches modes by overwriting
    /// fields. Any field a Fire method leaves alone keeps its value from the previous shot:
    /// FireGreen keeps fUpdateInterval, and FireNormalYellow keeps cTint.
    /// </summary>
    public class EnemyBullet
    {
        /// <summary>
        /// Color codes compared against BulletColor. Update and the hitbox methods branch on 1 to 4
        /// only, so codes 5 and 6 reach just the default 16x16 damage box and the 120x120 counter
        /// box; FireViolet itself stores code 4.
        /// </summary>
        public static int COLOR_BLUE = 1;
        public static int COLOR_PINK = 2;
        public static int COLOR_YELLOW = 3;
        public static int COLOR_GREEN = 4;
        public static int COLOR_VIOLET = 5;
        public static int COLOR_RED = 6;
        public static Random rndGen = new Random();
        public float iDestX;
        public float iDestY;
        /// <summary>
        /// Sideways step added on each movement tick by UpdateBlue and UpdateYellow; Update forces
        /// it to 0 once the bullet reaches the bottom edge.
        /// </summary>
        public float xSpeed;
        /// <summary>
        /// Picks the second texture in DrawBlue and DrawPink; FireFuschia always sets it.
        /// </summary>
        public bool IsAlterBullet; //Les trucs rouges
        /// <summary>
        /// When true, the pink routines sway fAngle back and forth and DrawPink uses the third
        /// texture; it takes priority over ChangingAngle.
        /// </summary>
        public bool timeReversed; //Les fuschia

        /// <summary>
        /// Set only by FireViolet. DrawGreen then uses the pink texture and the pink light color,
        /// while motion and hitboxes stay those of a green bullet.
        /// </summary>
        public bool IsViolet = false;//Les violets

        public float X;
        public float Y;

        /// <summary>
        /// Gate for every Update and Draw method: while false they change nothing. Fire methods set
        /// it, and the bounds checks in Update and UpdateGreen and the end of disapear clear it.
        /// </summary>
        public bool IsActive;

        /// <summary>
        /// Accumulator compared with fUpdateInterval by UpdatePink, UpdateYellow and UpdateGreen.
        /// It returns to 0 after each movement tick but not in the Fire methods, so a reused bullet
        /// starts with whatever remainder it had.
        /// </summary>
        public float fElapsed;				// Keep track of the time ellapsed
        /// <summary>
        /// Spawn point read by the StopAngle distance check in UpdatePink; the pink Fire methods
        /// fill it from their position arguments.
        /// </summary>
        public float initX = 0f;			//POSITION INIT (POUR CONDITION DE MAX DISTANCE)
        public float initY = 0f;			//POSITION INIT
        /// <summary>
        /// With StopAngle set, UpdatePink stops following fAngle once X or Y has moved more than
        /// this from initX or initY; the other Fire methods set it to 0.
        /// </summary>
        public float MaxDistFromInit = 0f;	//DISTANCE MAXIMALE AVANT STOP

        /// <summary>
        /// Heading in radians for the pink routines, which pass it to Math.Cos and Math.Sin; the
        /// Fire methods convert from degrees only when IsBoss is true.
        /// </summary>
        public float fAngle; //Sin, Cos

        /// <summary>
        /// Draw scale and green hitbox multiplier. Pink bullets shrink it through disapear, and
        /// green or violet bullets take it from the Scale argument.
        /// </summary>
        public float fScale = fScaleMax;

        /// <summary>
        /// Cleared on every Fire call through ResetAllHasGivenHitToPlayer.
        /// </summary>
        public bool[] HasGivenHitToPlayer = new bool[5]; //Un dommage à la fois par joueur

        /// <summary>
        /// Sprite rotation in degrees: drawing converts it with ToRadians, UpdateYellow spins it,
        /// FireGreen and UpdateGreen set it per direction, and UpdateBlue derives AlphaMove and
        /// RedPercent from it.
        /// </summary>
        public float fRotation;//Radiant +

        /// <summary>
        /// When true and timeReversed is false, the pink routines add AngleSens to fAngle each
        /// tick, bending the path into a curve; at 0.01 rad per tick, 100 ticks turn it by 1
        /// radian.
        /// </summary>
        public bool ChangingAngle; //Est-ce que la bullet ondule sur son trajet

        public bool IsFuschia; //Est-ce que la bullet revient

        public bool IsRotating;

        /// <summary>
        /// Picks the movement in UpdateBlue: true steers along spotlightAngle on every call, false
        /// uses the timed vertical and sideways step. For green bullets it only changes how
        /// DrawGreen rotates the sprite.
        /// </summary>
        public bool Focusing = false;
        /// <summary>
        /// Turns on stop-and-fall in the pink routines. UpdatePink bases it on distance from the
        /// spawn point, and UpdatePink_BOSS_DLC on 0.330 of accumulated time.
        /// </summary>
        public bool StopAngle = false;
        public const float SpotlightTurnSpeed = 1f;
        /// <summary>
        /// Recomputed by UpdateBlue as fRotation / 5 with truncation, so fRotation 100 gives 20
        /// here and 235 for AlphaMove.
        /// </summary>
        public int RedPercent = 0;
        public int BulletColor = 1; //1 = Blue 2 = Pink, 3 = Yellow, 4 = Green, 5 = Violet, 6 = Red

        /// <summary>
        /// When true and Update runs in boss mode, even a blue or yellow bullet goes through
        /// UpdatePink_BOSS_DLC and follows fAngle.
        /// </summary>
        private bool updateSpirale = false;
        /// <summary>
        /// Direction code for UpdateGreen: 1 down, 2 up, 3 left, 4 right, and 5 and 6 along
        /// spotlightAngle at two speeds. Any other value leaves the bullet where it is.
        /// </summary>
        private int BulletTrajectoire = 1; //Bullet Verte

        /// <summary>
        /// Step count for the timeReversed sway; only FireFuschia resets it.
        /// </summary>
        public int counterBeforeSwithcSens;
        /// <summary>
        /// Elapsed time summed by the pink routines. Reaching 5 starts the shrink, and the boss
        /// routine also uses it for the StopAngle delay.
        /// </summary>
        public float timerBeforeChangeBehaviour;
        /// <summary>
        /// Set once the timer reaches 5; disapear then takes 0.1 off fScale on each call.
        /// </summary>
        public bool goDisapear = false;

        /// <summary>
        /// The pulse runs as a triangle wave between 20 and 260. From 20 with steps of 15 it climbs
        /// 35, 50 and on up to 260; the next call sees 260 &gt;= 255 and steps back down to 20.
        /// </summary>
        public int AlphaMover = 20; //C'est le degrees par frame ajoutés à la couleur de la bullet
                                    //Pour arriver à l'effet que l'alpha bouge comme si il y avait de
                                    //la distortion dans l'air.
        public int AlphaMoverSens = 1; //Et on veut qu'elle le fasse dans les deux sens
        /// <summary>
        /// Distance per step. Its sign matters in UpdateYellow, where negative values move up, and
        /// 4 versus 6 picks the branch in UpdatePink.
        /// </summary>
        public float Speed = 1f; //Vitesse de déplacement de la bullet

        /// <summary>
        /// Green steps come from this value: 13.5 per tick for directions 1 to 4, 6 for direction 5
        /// and 9 for direction 6.
        /// </summary>
        public float GreenSpeed = 18f;//Plus rapide que la bullet "BLUE"
        /// <summary>
        /// UpdateYellow toggles it between Pink and White, and the green Fire methods set it to
        /// Green or Purple; only DrawYellow draws with it.
        /// </summary>
        public Color cTint = Color.White;
        /// <summary>
        /// Curve rate in radians per tick; the inverted pink overloads negate it so the curve turns
        /// the other way.
        /// </summary>
        public float AngleSens = 0.01f;
        /// <summary>
        /// Minimum time between movement steps for the timed routines. The pink Fire methods use
        /// 0.012, and setToBlue and FireNormalYellow use 0.005.
        /// </summary>
        public float fUpdateInterval = 0.012f;
        /// <summary>
        /// Heading in radians for focused blue bullets and directional green ones, passed straight
        /// to Math.Cos and Math.Sin.
        /// </summary>
        public float spotlightAngle = 90f;
        public int AlphaMove = 255;

        protected void Rotate()
        {
            fAngle++;

            if (fAngle < 2880)
            {
                X = (float)(Math.Cos(fAngle / 8f) * Speed);
                Y = (float)(Math.Sin(fAngle / 8f) * Speed);
            }
            else
            {
                fAngle = 0;
            }
        }

        /// <summary>
        /// Restores the blue defaults and leaves IsActive false, so it must run before the caller's
        /// own assignments. FireNormalBlue and FireMultiBlue call it first, then set position,
        /// Speed and IsActive.
        /// </summary>
        public void setToBlue()
        {
            BulletColor = COLOR_BLUE;
            xSpeed = 0.0f;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            fUpdateInterval = 0.005f;
            spotlightAngle = 90; //straight down
            fRotation = 0f;
            RedPercent = 0;
            AlphaMove = 255;
            IsActive = false;
            IsRotating = false;
            Focusing = false;
            IsFuschia = false;
            timeReversed = false;
            Speed = 4f;
            IsAlterBullet = false;
            StopAngle = false;
        }

        /// <summary>
        /// Scratch rectangles rewritten on each BoundingBox call. Rectangle is a struct, so the
        /// caller receives a copy, and a later call does not alter a value already returned.
        /// </summary>
        Rectangle bBoxDamage = new Rectangle(0, 0, 0, 0);

        Rectangle bBoxOccluders = new Rectangle(0, 0, 0, 0);
        Rectangle bBoxCounter = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Clears the hit flags so a reused bullet can register hits again; every Fire method calls
        /// it.
        /// </summary>
        private void ResetAllHasGivenHitToPlayer()
        {
            HasGivenHitToPlayer[0] = false;
            HasGivenHitToPlayer[1] = false;
            HasGivenHitToPlayer[2] = false;
            HasGivenHitToPlayer[3] = false;
        }
        /// <summary>
        /// Damage box chosen by color around (X, Y). Blue and pink get 12x12 from (X-6, Y-8), so X
        /// 100, Y 200 gives (94, 192, 12, 12), reaching 4 below Y. Green scales with fScale: at 0.9
        /// the width is (int)7.2 = 7 and the left edge is (int)96.4 = 96. Any other code gets a
        /// centered 16x16.
        /// </summary>
        public Rectangle BoundingBoxDamage()
        {
            //C'est la meme bulle mais elle a differentes hitbox...
            if (BulletColor == COLOR_BLUE | BulletColor == COLOR_PINK)
            {
                bBoxDamage.X = (int)X - 6;
                bBoxDamage.Y = (int)(Y - 8);
                bBoxDamage.Width = 12;
                bBoxDamage.Height = 12;
                return bBoxDamage;
            }

            if (BulletColor == COLOR_YELLOW)
            {
                bBoxDamage.X = (int)X - 16;
                bBoxDamage.Y = (int)(Y - 16);
                bBoxDamage.Width = 32;
                bBoxDamage.Height = 32;
                return bBoxDamage;
            }

            if (BulletColor == COLOR_GREEN)
            {
                bBoxDamage.X = (int)(X - 4 * fScale);
                bBoxDamage.Y = (int)(Y - 4 * fScale);
                bBoxDamage.Width = (int)(8 * fScale);
                bBoxDamage.Height = (int)(8 * fScale);
                return bBoxDamage;
            }

            bBoxDamage.X = (int)X - 8;
            bBoxDamage.Y = (int)(Y - 8);
            bBoxDamage.Width = 16;
            bBoxDamage.Height = 16;
            return bBoxDamage;
        }
        /// <summary>
        /// Box the size of the given texture, centered on (X, Y) with integer halving, so a
        /// 33-pixel-wide texture starts 16 to the left of X.
        /// </summary>
        public Rectangle BoundingBoxOccluders(Texture2D texture)
        {
            bBoxOccluders.X = (int)X - texture.Width / 2;
            bBoxOccluders.Y = (int)(Y - texture.Height / 2);
            bBoxOccluders.Width = texture.Width;
            bBoxOccluders.Height = texture.Height;
            return bBoxOccluders;
        }
        /// <summary>
        /// Wider box around the bullet: a centered 120x120 for every code except green, whose side
        /// is 24 * fScale. At fScale 0.9 that is (int)21.6 = 21, starting at (int)(X - 10.8).
        /// </summary>
        public Rectangle BoundingBoxCounter()
        {

            if (BulletColor == COLOR_BLUE | BulletColor == COLOR_PINK)
            {
                bBoxCounter.X = (int)X - 60;
                bBoxCounter.Y = (int)(Y - 60);
                bBoxCounter.Width = 120;
                bBoxCounter.Height = 120;
                return bBoxCounter;
            }

            if (BulletColor == COLOR_YELLOW)
            {
                bBoxCounter.X = (int)X - 60;
                bBoxCounter.Y = (int)(Y - 60);
                bBoxCounter.Width = 120;
                bBoxCounter.Height = 120;
                return bBoxCounter;
            }

            if (BulletColor == COLOR_GREEN)
            {
                bBoxCounter.X = (int)(X - 12 * fScale);
                bBoxCounter.Y = (int)(Y - 12 * fScale);
                bBoxCounter.Width = (int)(24 * fScale);
                bBoxCounter.Height = (int)(24 * fScale);
                return bBoxCounter;
            }

            bBoxCounter.X = (int)X - 60;
            bBoxCounter.Y = (int)(Y - 60);
            bBoxCounter.Width = 120;
            bBoxCounter.Height = 120;
            return bBoxCounter;
        }

        /// <summary>
        /// Random Pew Pew Bullets.
        /// </summary>
        public void FireNormalBlue(float x, float y, float InputDestX, float InputDestY, bool IsAlterBullet)
        {
            // Fires a blue bullet aimed at a point. Focusing is true, so UpdateBlue moves it on
            // every call along spotlightAngle instead of in timed vertical steps.
            initX = X;
            initY = Y;

            timerBeforeChangeBehaviour = 0.0f;
            updateSpirale = false;
            IsViolet = false;
            MaxDistFromInit = 0;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            // setToBlue clears IsActive, Speed and Focusing, so everything below must stay after
            // this call.
            setToBlue();
            this.IsAlterBullet = IsAlterBullet;
            this.X = x;
            this.Y = y;
            Speed = 4;
            xSpeed = 0.0f;

            IsActive = true;
            Focusing = true;
            
            vecDest.X = InputDestX;
            vecDest.Y = InputDestY;

            vecMovingPlace.X = X;
            vecMovingPlace.Y = Y;

            // The new heading comes from TurnToFace, given the spawn point, the destination and
            // the heading setToBlue left in spotlightAngle.
            spotlightAngle = UserUtilities.TurnToFace(vecMovingPlace, vecDest, spotlightAngle, 1f);
            AlphaMover = 20;
            AlphaMoverSens = 1;
            // Copies X and Y into vectorPlace, so a Draw call before the next Update already has a
            // Y.
            setPlace();
            StopAngle = false;
        }



        /// <summary>
        /// Creation de bullet Bleu !
        /// </summary>
        public void FireMultiBlue(float x, float y, float XSpeed, float ySpeed)
        {

            // Fires an unaimed blue bullet. With Focusing false, UpdateBlue moves it ySpeed down
            // and XSpeed sideways on each interval tick, plus the scroll terms from
            // EnemyTimerUnit.
            timerBeforeChangeBehaviour = 0.0f;
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            this.updateSpirale = false;
            IsViolet = false;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            setToBlue();

            IsAlterBullet = false;
            this.X = x;
            this.Y = y;
            Speed = ySpeed;
            xSpeed = XSpeed;
            IsActive = true;
            Focusing = false;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            setPlace();
            StopAngle = false;
        }



        /// <summary>
        /// Creation de bullet pink avec un angle.
        /// </summary>
        public void FireNormalPink(float X, float Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager, bool IsAltBullet)
        {
            // Fires a pink bullet on a fixed heading; the pink routines then move it by Speed
            // along fAngle on each tick.
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            updateSpirale = false;
            IsViolet = false;
            StopAngle = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_PINK;
            IsAlterBullet = IsAltBullet;
            timeReversed = false;
            this.X = X;
            this.Y = Y;
            Speed = 6;
            // Boss callers pass degrees and others pass radians: IsBoss with 90 gives about 1.571.
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;
            // 12 ms between UpdatePink steps.
            fUpdateInterval = 12f / 1000f;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = false;

            // gameManager and its WorldBoss must be non-null here. A live world boss lowers Speed
            // to 4, which in UpdatePink selects the branch that adds EnemyTimerUnit to Y and never
            // starts the fade. Speed 6 moves purely along fAngle and starts fading after 5.
            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 6;

            setPlace();
        }
        /// <summary>
        /// Sets up a blue bullet from an angle. UpdateBlue ignores fAngle, so the heading only
        /// moves it when Update runs in boss mode with updateSpirale true. Focusing is not set here
        /// and keeps its previous value.
        /// </summary>
        public void FireNormalBlue(float X, float Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager, bool IsAltBullet, bool updateSpirale)
        {
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            this.updateSpirale = updateSpirale;
            IsViolet = false;
            StopAngle = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_BLUE;
            IsAlterBullet = IsAltBullet;
            timeReversed = false;
            this.X = X;
            this.Y = Y;
            Speed = 6;
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;
            fUpdateInterval = 12f / 1000f;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = false;

            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 6;

            setPlace();
        }
        /// <summary>
        /// As with the angled blue version, fAngle only steers when updateSpirale sends the bullet
        /// into UpdatePink_BOSS_DLC in boss mode. Otherwise UpdateYellow moves it with Speed and
        /// the xSpeed left from earlier use.
        /// </summary>
        public void FireNormalYellow(float X, float Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager, bool IsAltBullet, bool updateSpirale)
        {
            initX = X;
            initY = Y;
            StopAngle = false;
            MaxDistFromInit = 0;
            IsViolet = false;
            this.updateSpirale = updateSpirale;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_YELLOW;
            IsAlterBullet = IsAltBullet;
            timeReversed = false;
            this.X = X;
            this.Y = Y;
            Speed = 6;
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;
            fUpdateInterval = 12f / 1000f;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = false;

            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 6;

            setPlace();
        }
        /// <summary>
        /// On genere un bullet pink dont le sens de rotation peut etre inverse
        /// </summary>
        public void FireNormalPink(float X, float Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager, bool IsAltBullet, bool inverted)
        {
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            StopAngle = false;
            IsViolet = false;
            updateSpirale = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_PINK;
            IsAlterBullet = IsAltBullet;
            timeReversed = false;
            this.X = X;
            this.Y = Y;
            Speed = 6;
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;
            fUpdateInterval = 12f / 1000f;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;

            // Flipping AngleSens to -0.01 makes the ChangingAngle curve turn the opposite way on
            // each tick.
            if (inverted)
                AngleSens = -AngleSens;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = false;

            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 6;

            setPlace();
        }

        /// <summary>
        /// Pink bullet that leaves its heading after travelling MaxDistFromInit on either axis.
        /// With spawn (100, 100) and limit 50, reaching X 151 makes UpdatePink add only Speed to Y
        /// from then on. In boss mode UpdatePink_BOSS_DLC applies a time limit instead and ignores
        /// the distance.
        /// </summary>
        public void FireNormalPinkStopAngle(float X, float Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager, bool IsAltBullet, bool inverted, int MaxDistFromInit)
        {
            initX = X;
            initY = Y;
            this.MaxDistFromInit = MaxDistFromInit;
            StopAngle = true;
            IsViolet = false;
            updateSpirale = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_PINK;
            IsAlterBullet = IsAltBullet;
            timeReversed = false;
            this.X = X;
            this.Y = Y;
            Speed = 6;
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;
            fUpdateInterval = 12f / 1000f;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;

            if (inverted)
                AngleSens = -AngleSens;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = false;

            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 6;

            setPlace();
        }

        /// <summary>
        /// Pink shot with the sway enabled through timeReversed. IsAlterBullet and IsFuschia are
        /// forced true, and the counter reset means the first 50 steps turn by +AngleSens.
        /// fUpdateInterval is not set here and keeps its previous value.
        /// </summary>
        public void FireFuschia(float X, float Y, float Angle, bool ChangeAngle, bool timeReversed, bool IsBoss, GameManager gameManager)
        {
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            StopAngle = false;
            IsViolet = false;
            updateSpirale = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_PINK;
            IsAlterBullet = true;
            this.timeReversed = timeReversed;
            counterBeforeSwithcSens = 0; //Reset compteur boomerang
            this.X = X;
            this.Y = Y;
            Speed = 6;
            if (IsBoss)
                fAngle = MathHelper.ToRadians(Angle);
            else
                fAngle = Angle;

            IsActive = true;

            ChangingAngle = ChangeAngle;
            AngleSens = 0.01f;
            AlphaMover = 20;
            AlphaMoverSens = 1;
            IsFuschia = true;

            if (gameManager.WorldBoss.IsActive == true)
                Speed = 4;
            else
                Speed = 4;

            setPlace();
        }

        /// <summary>
        /// Yellow bullet sent roughly toward a point. Instead of an angle it gets a banded sideways
        /// drift and a vertical Speed of plus or minus 2, and UpdateYellow moves it every 5 ms.
        /// </summary>
        public void FireNormalYellow(float x, float y, float DestX, float DestY)
        {
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            StopAngle = false;
            updateSpirale = false;
            IsViolet = false;
            timerBeforeChangeBehaviour = 0.0f;
            fScale = fScaleMax;
            goDisapear = false;
            ResetAllHasGivenHitToPlayer();
            BulletColor = COLOR_YELLOW;
            timeReversed = false;
            IsAlterBullet = false;

            fUpdateInterval = 5f / 1000f;
            this.X = x;
            this.Y = y;
            Speed = 4;
            xSpeed = 0;

            iDestX = DestX;
            iDestY = DestY;

            AlphaMover = 20;
            AlphaMoverSens = 1;

            // The horizontal drift is picked from bands. Both sides use the gap iDestX - X.
            // For example, X 50 and DestX 220 give a gap of 170,
            // so xSpeed is 1. X 400 and DestX 250 give a gap of -150, so xSpeed is -1. Values
            // exactly on 100 or 200 fall to the else branch.
            if (iDestX - X > 0)
            {
                if (iDestX - X > 100f && iDestX - X < 200f)
                    xSpeed = 1f;
                else if (iDestX - X > 200f)
                    xSpeed = 2f;
                else
                    xSpeed = 0f;

            }
            else if (iDestX - X < 0)
            {
                if (iDestX - X < -100f && iDestX - X > -200f)
                    xSpeed = -1f;
                else if (iDestX - X < -200f)
                    xSpeed = -2f;
                else
                    xSpeed = 0f;
            }

            // The sign follows the vertical gap: a target below or level gives 2, one above gives
            // -2. With EnemyTimerUnit 2, a Speed of -2 takes UpdateYellow's else branch and moves
            // 2 down instead of 0.
            if (iDestY - Y >= 0)
            {
                Speed = 2f;
            }
            else if (iDestY - Y < 0)
                Speed = -2f;

            IsActive = true;

            setPlace();
        }

        /// <summary>
        /// Short green setup: direction 1 (straight down) with Focusing off, and fRotation and
        /// spotlightAngle left from the last use. UpdateGreen's direction branch sets fRotation to
        /// 0 on its first tick.
        /// </summary>
        public void FireGreen(float x, float y, float DestX, float DestY, float Scale)
        {
            BulletColor = COLOR_GREEN;
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            StopAngle = false;
            updateSpirale = false;
            ResetAllHasGivenHitToPlayer();
            this.X = x;
            this.Y = y;
            this.iDestX = DestX;
            this.iDestY = DestY;

            IsActive = true;
            fScale = Scale;
            BulletTrajectoire = 1;
            Focusing = false;
            IsViolet = false;

            cTint = Color.Green;

        }

        /// <summary>
        /// Green shot with a chosen direction. For directions 5 and 6 the spotlightAngle computed
        /// below is the path, while Focus only changes how DrawGreen turns the sprite.
        /// </summary>
        public void FireGreen(float x, float y, float DestX, float DestY, float Scale, int Trajectoire, bool Focus)
        {
            BulletColor = COLOR_GREEN;
            initX = X;
            initY = Y;
            StopAngle = false;
            updateSpirale = false;
            MaxDistFromInit = 0;
            ResetAllHasGivenHitToPlayer();
            this.X = x;
            this.Y = y;
            this.iDestX = DestX;
            this.iDestY = DestY;

            IsActive = true;
            Focusing = Focus;
            IsViolet = false;
            fScale = Scale;
            BulletTrajectoire = Trajectoire;

            // fRotation is in degrees and sets the sprite facing per axis. Any value outside 1–4
            // gets 0.
            if (BulletTrajectoire == 1)
            {
                fRotation = 0;
            }
            else if (BulletTrajectoire == 2)
            {
                fRotation = 180;
            }
            else if (BulletTrajectoire == 3)
            {
                fRotation = -90;
            }
            else if (BulletTrajectoire == 4)
            {
                fRotation = 90;
            }
            else
            {
                fRotation = 0;
            }


            // TurnToFace may turn a half turn, so the shot faces its target whatever angle the last
            // use of this instance left. The facing offset is then added on top of the result.
            this.spotlightAngle = UserUtilities.TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, MathHelper.Pi);
            // Direction 3 adds ToRadians(-90), about -1.571, here; directions 5 and 6 fall to
            // fRotation 0 and add nothing.
            this.spotlightAngle += MathHelper.ToRadians(fRotation);


            cTint = Color.Green;

        }

        /// <summary>
        /// Same as the seven-argument FireGreen except that IsViolet is true and cTint is Purple.
        /// BulletColor stays COLOR_GREEN, so Update runs UpdateGreen and the hitboxes use the green
        /// branch.
        /// </summary>
        public void FireViolet(float x, float y, float DestX, float DestY, float Scale, int Trajectoire, bool Focus)
        {
            BulletColor = COLOR_GREEN;
            initX = X;
            initY = Y;
            MaxDistFromInit = 0;
            StopAngle = false;
            updateSpirale = false;
            ResetAllHasGivenHitToPlayer();
            this.X = x;
            this.Y = y;
            this.iDestX = DestX;
            this.iDestY = DestY;

            IsActive = true;
            Focusing = Focus;
            IsViolet = true;
            fScale = Scale;
            BulletTrajectoire = Trajectoire;

            if (BulletTrajectoire == 1)
            {
                fRotation = 0;
            }
            else if (BulletTrajectoire == 2)
            {
                fRotation = 180;
            }
            else if (BulletTrajectoire == 3)
            {
                fRotation = -90;
            }
            else if (BulletTrajectoire == 4)
            {
                fRotation = 90;
            }
            else
            {
                fRotation = 0;
            }


            this.spotlightAngle = UserUtilities.TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, MathHelper.Pi);
            this.spotlightAngle += MathHelper.ToRadians(fRotation);


            cTint = Color.Purple;

        }
        /// <summary>
        /// Scratch values for DrawBlue, DrawPink and DrawYellow, rewritten from the textures passed
        /// to each call.
        /// </summary>
        Rectangle LightRectSource = new Rectangle(0, 0, 0, 0);
        Vector2 lightOrigin = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);

        /// <summary>
        /// Light color DrawGreen uses for violet bullets.
        /// </summary>
        Color color = new Color(125, 0, 125, 110); //Pink

        /// <summary>
        /// Sizes the shared sourceRect to the whole texture. Its X and Y are not touched, so they
        /// stay 0 unless a caller changes the public field.
        /// </summary>
        public Rectangle GetSourceRect(int textureWidth, int textureHeight)
        {
            sourceRect.Width = textureWidth;
            sourceRect.Height = textureHeight;
            return sourceRect;
        }
        public Rectangle sourceRect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// vecDest and vecMovingPlace feed TurnToFace in FireNormalBlue. vectorPlace is the draw
        /// position: setPlace sets its Y, and each Draw method rewrites its X with the camera
        /// offset.
        /// </summary>
        Vector2 vecDest = new Vector2(0, 0);
        Vector2 vecMovingPlace = new Vector2(0, 0);
        Vector2 vectorPlace = new Vector2(0, 0);

        /// <summary>
        /// Update calls this before moving, so DrawBlue, DrawPink and DrawYellow place the sprite
        /// at the Y from before the latest move; DrawGreen sets Y itself.
        /// </summary>
        public void setPlace()
        {
            vectorPlace.X = X;
            vectorPlace.Y = Y;
        }

        /// <summary>
        /// Per-frame entry point: it refreshes vectorPlace, runs the color's routine, then applies
        /// the bottom-edge fall and the removal bounds. Boss mode passes 0 for EnemyTimerUnit to
        /// the blue and yellow routines, so those bullets ignore scrolling.
        /// </summary>
        public void Update(GameTime gameTime, int EnemyTimerUnit, int Difficulty, int GameWidth, int GameHeight, float elapsed, bool isBossOrMiniBoss)
        {
            if (IsActive)
            {
                setPlace();

                if (isBossOrMiniBoss)
                {
                    // This check comes first, so a blue or yellow bullet with updateSpirale set
                    // takes the pink boss routine.
                    if (BulletColor == COLOR_PINK | updateSpirale == true)
                    {
                        UpdatePink_BOSS_DLC(gameTime, EnemyTimerUnit, GameWidth, GameHeight, elapsed);
                    }
                    else if (BulletColor == COLOR_BLUE)
                    {
                        UpdateBlue(gameTime, 0, Difficulty, GameWidth, GameHeight, elapsed);
                    }
                    else if (BulletColor == COLOR_YELLOW)
                    {
                        UpdateYellow(gameTime, 0, GameWidth, GameHeight);
                    }
                    else if (BulletColor == COLOR_GREEN)
                    {
                        UpdateGreen(gameTime, GameWidth, GameHeight);
                    }

                    // Once at or past the bottom edge, the bullet drops straight: xSpeed becomes
                    // 0, Speed 6, and 6 + EnemyTimerUnit is added each frame until the removal
                    // check below fires.
                    if (Y >= GameHeight)
                    {
                        xSpeed = 0; Speed = 6;
                        Y += (Speed + EnemyTimerUnit);
                    }
                }
                else
                {
                    if (BulletColor == COLOR_BLUE)
                    {
                        UpdateBlue(gameTime, EnemyTimerUnit, Difficulty, GameWidth, GameHeight, elapsed);
                    }
                    else if (BulletColor == COLOR_PINK)
                    {
                        UpdatePink(gameTime, EnemyTimerUnit, GameWidth, GameHeight, elapsed);
                    }
                    else if (BulletColor == COLOR_YELLOW)
                    {
                        UpdateYellow(gameTime, EnemyTimerUnit, GameWidth, GameHeight);
                    }
                    else if (BulletColor == COLOR_GREEN)
                    {
                        UpdateGreen(gameTime, GameWidth, GameHeight);
                    }

                    if (Y >= GameHeight)
                    {
                        xSpeed = 0; Speed = 6;
                        Y += (Speed + EnemyTimerUnit);
                    }
                }
               
                // Removal bounds: with GameHeight 720 a bullet goes once Y exceeds 784, falls
                // below 0, or has X outside -640 to 1664. The resets leave the fade state ready
                // for the next Fire.
                if (Y > GameHeight + 64)
                {
                    IsActive = false;
                    timerBeforeChangeBehaviour = 0.0f;
                    fScale = fScaleMax;
                    goDisapear = false;
                }
                else if (Y < 0)
                {
                    IsActive = false;
                    timerBeforeChangeBehaviour = 0.0f;
                    fScale = fScaleMax;
                    goDisapear = false;
                }
                else if (X < -640)
                {
                    IsActive = false;
                    timerBeforeChangeBehaviour = 0.0f;
                    fScale = fScaleMax;
                    goDisapear = false;
                }
                else if (X > 1664)
                {
                    IsActive = false;
                    timerBeforeChangeBehaviour = 0.0f;
                    fScale = fScaleMax;
                    goDisapear = false;
                }

            }                     
        }
        /// <summary>
        /// The alpha pulse runs on every call. The unfocused step runs only when elapsed exceeds
        /// fUpdateInterval, while the focused step runs on every call.
        /// </summary>
        private void UpdateBlue(GameTime gameTime, int EnemyTimerUnit, int Difficulty, int GameWidth, int GameHeight, float elapsed)
        {
            if (IsActive)
            {
                if (AlphaMover <= 20)
                    AlphaMoverSens = 15;
                else if (AlphaMover >= 255)
                    AlphaMoverSens = -15;

                AlphaMover += AlphaMoverSens;

                if (!Focusing)
                {
                    if (elapsed > fUpdateInterval)
                    {
                        elapsed = 0.0f;


                        // Difficulty 3 or more doubles the scroll term. Speed 4 and EnemyTimerUnit
                        // 2 give Y += 8 and X += xSpeed + 2, against Y += 6 and X += xSpeed + 1
                        // below difficulty 3 (2 / 2 in integer math).
                        if (Difficulty >= 3)
                        {
                            // When Speed equals -EnemyTimerUnit the sum is replaced: Speed -2 with
                            // EnemyTimerUnit 2 moves 4 down instead of 2.
                            if (Speed != -EnemyTimerUnit)
                                Y += Speed + EnemyTimerUnit * 2;
                            else
                                Y += 0 + EnemyTimerUnit * 2;

                            X += xSpeed + EnemyTimerUnit;
                        }
                        else
                        {
                            // Speed -2 with EnemyTimerUnit 2 would sum to 0; the else branch moves
                            // 2 down instead, so a bullet whose speed cancels the scroll still
                            // drifts with it.
                            if (Speed != -EnemyTimerUnit)
                                Y += Speed + EnemyTimerUnit;
                            else
                                Y += 0 + EnemyTimerUnit;

                            X += xSpeed + (EnemyTimerUnit / 2);
                        }
                    }
                }
                else
                {
                    // Focused bullets move by Speed along spotlightAngle with no interval or
                    // scroll terms.
                    X = X + (float)(Math.Cos(spotlightAngle) * Speed);
                    Y = Y + (float)(Math.Sin(spotlightAngle) * Speed);
                }

                // fRotation stays 0 for shots set up through setToBlue, giving AlphaMove 255 and
                // RedPercent 0.
                AlphaMove = 255 - (int)(fRotation / 5f);
                RedPercent = (int)(fRotation / 5f);


            }
        }

        /// <summary>
        /// Shrinks a fading bullet by 0.1 per call. From 0.9 it reaches about 0.1 after roughly
        /// eight calls, depending on float rounding, and is then deactivated with its fade state
        /// reset. It also deactivates any bullet whose fScale is already 0.1 or less, whether
        /// fading or not.
        /// </summary>
        private void disapear()
        {
            if (goDisapear)
                fScale -= 0.1f;

            if (fScale <= 0.1f)
            {
                IsActive = false;
                fScale = fScaleMax;
                goDisapear = false;
                timerBeforeChangeBehaviour = 0.0f;
            }

        }

        /// <summary>
        /// Timed pink movement. disapear runs first, so a bullet that has finished shrinking stops
        /// before it moves. fElapsed gates steps at fUpdateInterval, while
        /// timerBeforeChangeBehaviour counts toward the fade.
        /// </summary>
        private void UpdatePink(GameTime gameTime, int EnemyTimerUnit, int GameWidth, int GameHeight, float elapsed)
        {
            if (IsActive)
            {
                disapear();
                if (AlphaMover <= 20)
                    AlphaMoverSens = 15;
                else if (AlphaMover >= 255)
                    AlphaMoverSens = -15;



                AlphaMover += AlphaMoverSens;
                fElapsed += elapsed;
                timerBeforeChangeBehaviour += elapsed;
                if (fElapsed > fUpdateInterval)
                {
                    fElapsed = 0f;


                    // Each axis is checked on its own, so the limit is a square around the spawn
                    // point rather than a circle.
                    if (StopAngle == true && (Math.Abs(initX - X) > MaxDistFromInit || Math.Abs(initY - Y) > MaxDistFromInit))
                        Y += Speed;
                    else
                    {
                        X = X + (float)(Math.Cos(fAngle) * Speed);
                        // Speed 4 adds the scroll term and never starts the fade; Speed 6 moves
                        // purely along fAngle and starts the fade after 5.
                        if (Speed < 6)
                            Y += EnemyTimerUnit + (float)(Math.Sin(fAngle) * (double)Speed);
                        else
                        {
                            Y = Y + (float)(Math.Sin(fAngle) * Speed);
                            if (timerBeforeChangeBehaviour >= 5 && goDisapear == false)
                            {
                                goDisapear = true;
                                timerBeforeChangeBehaviour = 0.0f;
                            }
                        }
                    }

                    // Counter values with remainder 0 to 50 mod 100 add AngleSens, and 51 to 99
                    // subtract it. The first pass therefore turns +0.5 rad over 50 steps, then
                    // -0.49 over 49. At Speed 4 the Y correction cancels the EnemyTimerUnit added
                    // above; at Speed 6 it lifts the bullet by that amount on each step.
                    if (timeReversed)
                    {
                        counterBeforeSwithcSens++;
                        if (counterBeforeSwithcSens % 100 <= 50)
                            fAngle += AngleSens;
                        else fAngle -= AngleSens;

                        Y -= EnemyTimerUnit;
                    }

                    else if (ChangingAngle == true)
                    {
                        fAngle += AngleSens;
                    }
                }
            }
        }
        /// <summary>
        /// Boss-fight pink movement with no fUpdateInterval gate. It moves by Speed along fAngle on
        /// every call and starts the fade after 5 whatever the Speed.
        /// </summary>
        private void UpdatePink_BOSS_DLC(GameTime gameTime, int EnemyTimerUnit, int GameWidth, int GameHeight, float elapsed)
        {
            if (IsActive)
            {
                disapear();
                if (AlphaMover <= 20)
                    AlphaMoverSens = 15;
                else if (AlphaMover >= 255)
                    AlphaMoverSens = -15;



                AlphaMover += AlphaMoverSens;

                timerBeforeChangeBehaviour += elapsed;
                
                // Here StopAngle is time-based: after 0.330 accumulated, the bullet falls by Speed
                // per call. When the fade starts the timer returns to 0, so during the shrink it
                // follows fAngle again.
                if (StopAngle == true && timerBeforeChangeBehaviour > 0.330f)
                    Y += Speed;
                else
                {
                    X = X + (float)(Math.Cos(fAngle) * Speed);
                    Y = Y + (float)(Math.Sin(fAngle) * Speed);
                }
                if (timerBeforeChangeBehaviour >= 5 && goDisapear == false)
                {
                    goDisapear = true;
                    timerBeforeChangeBehaviour = 0.0f;
                }

                // Same sway as UpdatePink, without the scroll correction on Y.
                if (timeReversed)
                {
                    counterBeforeSwithcSens++;
                    if (counterBeforeSwithcSens % 100 <= 50)
                        fAngle += AngleSens;
                    else fAngle -= AngleSens;
                }

                else if (ChangingAngle == true)
                {
                    fAngle += AngleSens;
                }

            }
        }

        /// <summary>
        /// Timed on gameTime rather than on a passed elapsed value. Each tick moves by Speed plus
        /// the scroll term vertically and by xSpeed sideways.
        /// </summary>
        public void UpdateYellow(GameTime gameTime, int EnemyTimerUnit, int GameWidth, int GameHeight)
        {
            if (IsActive)
            {
                if (AlphaMover <= 20)
                    AlphaMoverSens = 10;
                else if (AlphaMover >= 255)
                    AlphaMoverSens = -10;

                AlphaMover += AlphaMoverSens;
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (fElapsed > fUpdateInterval)
                {
                    fElapsed = 0f;

                    if (Speed != -EnemyTimerUnit)
                        Y += Speed + EnemyTimerUnit;
                    else
                        Y += 0 + EnemyTimerUnit;

                    X += xSpeed;

                    // Toggles between Pink and White once per tick; any other tint, such as Green
                    // left from a green shot, stays as it is.
                    if (cTint == Color.Pink)
                    {
                        cTint = Color.White;
                    }
                    else if (cTint == Color.White)
                        cTint = Color.Pink;
                }
                // Spins 5 degrees per call: 360 goes to 365, and the next call resets it to 0.
                if (fRotation <= 360)
                    fRotation += 5;
                else fRotation = 0;
            }
        }

        /// <summary>
        /// Timed on gameTime, moving by direction code. It has its own removal bounds, with no
        /// 64-pixel margin at the bottom and -512 to 2048 sideways; Update's own checks still run
        /// after it returns.
        /// </summary>
        public void UpdateGreen(GameTime gameTime, int GameWidth, int GameHeight)
        {
            if (IsActive)
            {
                if (AlphaMover <= 20)
                    AlphaMoverSens = 15;
                else if (AlphaMover >= 255)
                    AlphaMoverSens = -15;

                AlphaMover += AlphaMoverSens;

                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (fElapsed > fUpdateInterval)
                {
                    fElapsed = 0f;

                    // The axis directions also force fRotation so the sprite faces its travel;
                    // GreenSpeed 18 gives 13.5 per tick.
                    if (BulletTrajectoire == 1)
                    {
                        Y += (float)((GreenSpeed * 3f) / 4f);
                        fRotation = 0;
                    }
                    else if (BulletTrajectoire == 2)
                    {
                        Y -= (float)((GreenSpeed * 3f) / 4f);
                        fRotation = 180;
                    }
                    else if (BulletTrajectoire == 3)
                    {

                        X -= (float)((GreenSpeed * 3f) / 4f);
                        fRotation = -90;
                    }
                    else if (BulletTrajectoire == 4)
                    {
                        X += (float)((GreenSpeed * 3f) / 4f);
                        fRotation = 90;
                    }

                    else if (BulletTrajectoire == 5) //UP DOWN
                    {
                        // Directions 5 and 6 leave fRotation unchanged and travel along
                        // spotlightAngle, at 6 and 9 per tick with GreenSpeed 18.
                        X += (float)(Math.Cos(spotlightAngle) * (GreenSpeed / 3f));
                        Y += (float)(Math.Sin(spotlightAngle) * (GreenSpeed / 3f));
                    }
                    else if (BulletTrajectoire == 6) //Up down + speed
                    {
                        X += (float)(Math.Cos(spotlightAngle) * (GreenSpeed / 2f));
                        Y += (float)(Math.Sin(spotlightAngle) * (GreenSpeed / 2f));
                    }
                }

                if (Y > GameHeight)
                {
                    IsActive = false;
                }
                else if (Y < 0)
                {
                    IsActive = false;
                }
                else if (X < -512)
                {
                    IsActive = false;
                }
                else if (X > 2048)
                {
                    IsActive = false;
                }

            }
        }

        /// <summary>
        /// Draw la bleu
        /// </summary>
        public void DrawBlue(SpriteBatch spriteBatch, Texture2D t2dTexture1, Texture2D t2dTexture2, Texture2D BulletLight, float cameraX)
        {
            // Draws the sprite, then a blue light on top, both pulsing with AlphaMover. The sprite
            // scale spans about 0.913 to 1.073 (0.9 + 20/1500 to 0.9 + 260/1500), and the light
            // about 1.018 to 1.236.
            if (IsActive)
            {
                vectorPlace.X = X + cameraX;

                LightRectSource.Width = BulletLight.Width;
                LightRectSource.Height = BulletLight.Height;
                lightOrigin.X = BulletLight.Width / 2;
                lightOrigin.Y = BulletLight.Height / 2;

                origin.X = t2dTexture1.Width / 2;
                origin.Y = t2dTexture1.Height / 2;

                if (IsAlterBullet)
                {
                    spriteBatch.Draw(t2dTexture2, vectorPlace, GetSourceRect(t2dTexture2.Width, t2dTexture2.Height), Color.White, MathHelper.ToRadians(fRotation), origin, 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(t2dTexture1, vectorPlace, GetSourceRect(t2dTexture1.Width, t2dTexture1.Height), Color.White, MathHelper.ToRadians(fRotation), origin, 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                }
                spriteBatch.Draw(BulletLight, vectorPlace, LightRectSource, Color.Blue, MathHelper.ToRadians(fRotation), lightOrigin, 1f + AlphaMover / 1100f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Draw la pink
        /// </summary>
        public void DrawPink(SpriteBatch spriteBatch, Texture2D t2dTexture1, Texture2D t2dTexture2, Texture2D t2dTexture3, Texture2D BulletLight, Color colorOfLight, float cameraX)
        {
            // Texture priority is timeReversed, then IsAlterBullet, then the default. The scale
            // follows fScale, so a fading bullet shrinks on screen, and the light stays 0.1 larger
            // plus its own pulse.
            if (IsActive)
            {
                vectorPlace.X = X + cameraX;
                LightRectSource.Width = BulletLight.Width;
                LightRectSource.Height = BulletLight.Height;
                lightOrigin.X = BulletLight.Width / 2;
                lightOrigin.Y = BulletLight.Height / 2;

                origin.X = t2dTexture1.Width / 2;
                origin.Y = t2dTexture1.Height / 2;
                if (timeReversed)
                {
                    spriteBatch.Draw(t2dTexture3, vectorPlace, GetSourceRect(t2dTexture3.Width, t2dTexture3.Height), Color.White, MathHelper.ToRadians(fRotation), origin, fScale + AlphaMover / 1500f, SpriteEffects.None, 0);
                }
                else if (IsAlterBullet)
                {
                    spriteBatch.Draw(t2dTexture2, vectorPlace, GetSourceRect(t2dTexture2.Width, t2dTexture2.Height), Color.White, MathHelper.ToRadians(fRotation), origin, fScale + AlphaMover / 1500f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(t2dTexture1, vectorPlace, GetSourceRect(t2dTexture1.Width, t2dTexture1.Height), Color.White, MathHelper.ToRadians(fRotation), origin, fScale + AlphaMover / 1500f, SpriteEffects.None, 0);
                }
                spriteBatch.Draw(BulletLight, vectorPlace, LightRectSource, colorOfLight, MathHelper.ToRadians(fRotation), lightOrigin,fScale + 0.1f + AlphaMover / 1100f, SpriteEffects.None, 0);
            }
        }

        public void DrawYellow(SpriteBatch spriteBatch, Texture2D t2dTexture, Texture2D BulletLight, float cameraX)
        {
            // Layers three copies of one texture (orange halo, cTint middle, pale core) under a
            // yellow light. The core's green, blue and alpha are 125 + AlphaMover / 2 in integer
            // math: 135 at AlphaMover 20 and 255 at 260, so they stay within a byte.
            if (IsActive)
            {
                vectorPlace.X = X + cameraX;

                LightRectSource.Width = BulletLight.Width;
                LightRectSource.Height = BulletLight.Height;
                lightOrigin.X = BulletLight.Width / 2;
                lightOrigin.Y = BulletLight.Height / 2;

                origin.X = t2dTexture.Width / 2;
                origin.Y = t2dTexture.Height / 2;

                spriteBatch.Draw(t2dTexture, vectorPlace, GetSourceRect(t2dTexture.Width, t2dTexture.Height), Color.Orange, MathHelper.ToRadians(fRotation), origin, 1.4f + AlphaMover / 750f, SpriteEffects.None, 0);
                spriteBatch.Draw(t2dTexture, vectorPlace, GetSourceRect(t2dTexture.Width, t2dTexture.Height), cTint, MathHelper.ToRadians(fRotation), origin, 1.2f + AlphaMover / 1100f, SpriteEffects.None, 0);
                spriteBatch.Draw(t2dTexture, vectorPlace, GetSourceRect(t2dTexture.Width, t2dTexture.Height), new Color(255, 125 + AlphaMover / 2, 125 + AlphaMover / 2, 125 + AlphaMover / 2), MathHelper.ToRadians(fRotation), origin, 0.9f + AlphaMover / 750f, SpriteEffects.None, 0);
                spriteBatch.Draw(BulletLight, vectorPlace, LightRectSource, Color.Yellow, MathHelper.ToRadians(fRotation), lightOrigin, 1 + AlphaMover / 1100f, SpriteEffects.None, 0);
            }
        }

        public void DrawGreen(SpriteBatch spriteBatch, Texture2D t2dTextureGreen, Texture2D t2dTexturePink, Texture2D BulletLight, float cameraX)
        {
            // Unlike the other Draw methods, it sets vectorPlace.Y itself. Focused shots turn the
            // sprite by spotlightAngle minus 90 degrees, others by fRotation. Violet shots use the
            // pink texture with the pink color field for the light; green ones use a translucent
            // green light.
            if (IsActive)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;

                if (IsViolet)
                {
                    if (Focusing)
                    {
                        spriteBatch.Draw(t2dTexturePink, vectorPlace, new Rectangle(0, 0, t2dTexturePink.Width, t2dTexturePink.Height), Color.White, spotlightAngle - MathHelper.ToRadians(90), new Vector2((t2dTexturePink.Width / 2), (t2dTexturePink.Height / 2)), 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), color, MathHelper.ToRadians(fRotation), new Vector2((BulletLight.Width / 2), (BulletLight.Height / 2)), 1 + AlphaMover / 1100f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dTexturePink, vectorPlace, new Rectangle(0, 0, t2dTexturePink.Width, t2dTexturePink.Height), Color.White, MathHelper.ToRadians(fRotation), new Vector2((t2dTexturePink.Width / 2), (t2dTexturePink.Height / 2)), 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), color, MathHelper.ToRadians(fRotation), new Vector2((BulletLight.Width / 2), (BulletLight.Height / 2)), 1 + AlphaMover / 1100f, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    if (Focusing)
                    {
                        spriteBatch.Draw(t2dTextureGreen, vectorPlace, new Rectangle(0, 0, t2dTextureGreen.Width, t2dTextureGreen.Height), Color.White, spotlightAngle - MathHelper.ToRadians(90), new Vector2((t2dTextureGreen.Width / 2), (t2dTextureGreen.Height / 2)), 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), new Color(0, 255, 0, 90), MathHelper.ToRadians(fRotation), new Vector2((BulletLight.Width / 2), (BulletLight.Height / 2)), 1 + AlphaMover / 1100f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dTextureGreen, vectorPlace, new Rectangle(0, 0, t2dTextureGreen.Width, t2dTextureGreen.Height), Color.White, MathHelper.ToRadians(fRotation), new Vector2((t2dTextureGreen.Width / 2), (t2dTextureGreen.Height / 2)), 0.9f + AlphaMover / 1500f, SpriteEffects.None, 0);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), new Color(0, 255, 0, 90), MathHelper.ToRadians(fRotation), new Vector2((BulletLight.Width / 2), (BulletLight.Height / 2)), 1 + AlphaMover / 1100f, SpriteEffects.None, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all bullets: it is the default fScale and the size every reset restores, so
        /// changing it changes every later reset.
        /// </summary>
        public static float fScaleMax = 0.9f;
    }

}
