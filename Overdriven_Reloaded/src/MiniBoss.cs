/*
 * Runs one large enemy that drops into the play area, fires type-specific bullet patterns at a
 * chosen player, spawns helper enemies, and draws itself with a shadow. Generate loads the
 * textures and resets state, and SetType then picks the type's life, frame size and movement
 * flags. After that, Update runs each tick, with Draw and DrawShadows rendering it. Update
 * advances the timers, raises the IsFiring1 and IsFiring2 flags for the tick a volley is due, and
 * moves the boss. While the boss is on screen, Update also calls MiniBossesFiring, which reads
 * those flags and puts shots into the first free slots of the GameManager's EnemyBullets pool.
 * Leaving the allowed area, or finishing the fade-out, calls Reset, which switches the instance
 * off so Generate can reuse it.
 */
using System;
using System.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// Mini Boss!
/// </summary>
namespace Overdriven_Reloaded
{
    /// <summary>
    /// State for one mini boss; IsActive says whether the instance is in play, Generate switches it
    /// on and Reset switches it off.
    /// </summary>
    public class MiniBoss
    {
        /// <summary>
        /// Shared by every instance; used to pick a new target player and a random angle for pink
        /// bullets.
        /// </summary>
        private static Random rndGen = new Random();

        /// <summary>
        /// The three body-part textures; which part each one draws and how it moves depends on
        /// iType, as laid out in Draw.
        /// </summary>
        private Texture2D TexturePartie1;
        private Texture2D TexturePartie2;
        private Texture2D TexturePartie3;

        /// <summary>
        /// Overlay drawn over the type 5 emitters during their firing phases.
        /// </summary>
        private Texture2D Shield_Effect_Text;
        const float SpotlightTurnSpeed = 1.0f;
        /// <summary>
        /// Angle in radians that MiniBossFireEnemyBulletBlue turns toward the player by at most
        /// SpotlightTurnSpeed per call.
        /// </summary>
        public float spotlightAngle = 90.0f;
        /// <summary>
        /// Counts type 4 and type 5 shots; when it reaches fireCounterMax it goes back to 0 and
        /// fireRotationSens flips.
        /// </summary>
        int fireCounter = 0;
        /// <summary>
        /// Degree offset added to pink bullet angles so patterns spin; Update adds 0.2 per tick
        /// (2.0 in total for types 4 and 5) and sets it back to 0 at 360.
        /// </summary>
        public float AngleALaCon = 0;
        /// <summary>
        /// Either +1 or -1; multiplies AngleALaCon so spirals change direction every fireCounterMax
        /// shots, e.g. 20 shots at one per 0.1 s reverses about every 2 s.
        /// </summary>
        int fireRotationSens = 1;
        int fireCounterMax = 20;
        /// <summary>
        /// Rewritten on every Update: red for the one tick after a hit, white otherwise; used on
        /// the tinted parts in Draw.
        /// </summary>
        Color cTinting;
        Color cChosenColor;
        /// <summary>
        /// Colour channels 0..255 used by Draw and DrawShadows; the fade-out lowers them each tick.
        /// </summary>
        private int iR = 255;
        private int iV = 255;
        private int iB = 255;
        private int iAlpha = 255;
        /// <summary>
        /// Index into gameManager.player of the current target; MiniBossesFiring replaces it when
        /// that player is inactive or dead.
        /// </summary>
        private int iChosenPlayer = 1;
        private int iType = 1;
        private int iLife = 100;
        public float X, Y;
        private float iDestX = 0f;
        private float iDestY = 0f;
        private float iSpeed;
        /// <summary>
        /// Frames per row of the sprite sheet; the Frame setter and the animation step in Update
        /// both bound iCurrentFrame by it.
        /// </summary>
        private int iFrameCount = 1;

        public int FrameWidth, FrameHeight;
        private int SpriteSheetWidth;
        /// <summary>
        /// Countdown for the fade-out; it starts at 60 and Reset runs when it reaches 0, so the
        /// fade lasts 60 ticks.
        /// </summary>
        private int OmbreDecalage = 60;
        /// <summary>
        /// Vertical recoil of the two cannon sprites of types 1 and 7: a shot subtracts 20 and each
        /// Update moves it 1 back toward 0, so a recoil settles after 20 ticks.
        /// </summary>
        private int Canon1YMove = 0;
        private int Canon2YMove = 0;

        /// <summary>
        /// Seconds since the last frame change; the frame advances once this passes 0.05.
        /// </summary>
        private float fAnimationTimer = 0.01f;

        public int GivenXp = 900;

        /// <summary>
        /// Movement mode read in Update: 1 drops to a third of the screen height, 2 drifts
        /// diagonally; SetType always picks 1.
        /// </summary>
        private int iTrajectoire = 0;
        private int iCurrentFrame = 0;

        private bool bActive = false;
        /// <summary>
        /// Set by GetDamage and cleared by the next Update after it turns the tint red.
        /// </summary>
        private bool bMorfle = false;
        private bool bAnimating = false;

        /// <summary>
        /// Volley flags; Update clears them and then sets them from the timers in the same tick, so
        /// each is true only in the tick a volley is due.
        /// </summary>
        private bool bFire1 = false;
        private bool bFire2 = false;
        private bool IsFiring3 = false;

        private bool bRotating = false;
        private bool bDying = false;

        private float fRotation = 0f;

        private float fBulletDelayTimer1 = 0f;
        /// <summary>
        /// Starts one second ahead, so the type 1 and 7 cannons, both on 2 s intervals, fire
        /// alternately one second apart; for type 3 the first second volley comes after 1.5 s.
        /// </summary>
        private float fBulletDelayTimer2 = 1f;

        /// <summary>
        /// Sprite-sheet row for type 5; during animation it is 0 for frames 0..4 and 1 for frames
        /// 5..9.
        /// </summary>
        private int column = 0;

        /// <summary>
        /// Seconds since Generate; after 10 s, types other than 4 and 5 start sinking toward the
        /// bottom exit.
        /// </summary>
        public float GoOutDelayTImer = 0f;

        public bool SideScroll = false;

        public int Life
        {
            set { iLife = value; }
            get { return iLife; }
        }

        public bool IsActive
        {
            set { bActive = value; }
            get { return bActive; }
        }

        public bool IsMorfling
        {
            set { bMorfle = value; }
            get { return bMorfle; }
        }

        /// <summary>
        /// Lowers life with no floor, so it can go below zero. It also flags a hit so the next
        /// Update tints the sprite red for one tick.
        /// </summary>
        public void GetDamage(int iDamage)
        {
            iLife -= iDamage;
            bMorfle = true;
        }

        public float DestX { set { iDestX = value; } get { return iDestX; } }
        public float DestY { set { iDestY = value; } get { return iDestY; } }

        public float Speed { set { iSpeed = value; } get { return iSpeed; } }
        public int ChosenPlayer { set { iChosenPlayer = value; } get { return iChosenPlayer; } }

        /// <summary>
        /// Cells sit side by side in row 0, e.g. FrameWidth 128 and frame 3 give x = 384.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight);
        }

        public int Type { set { iType = value; } get { return iType; } }

        /// <summary>
        /// Computes the target direction with Atan2, takes the shortest signed difference from the
        /// current angle, clamps it to ±turnSpeed, and wraps the result. Example: current 0 with
        /// the target straight along +Y gives a desired angle of about 1.571, clamped to 1.0 with
        /// turnSpeed 1.0, so 1.0 is returned.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis,
            float currentAngle, float turnSpeed)
        {
            // Find the difference in X and Y positions
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;
            float desiredAngle = (float)Math.Atan2(
            y, x);
            // Wrapping the difference picks the short way round: going from 3.0 to -3.0 gives a
            // raw -6.0, which wraps to about 0.283, so the turn crosses π instead of going almost
            // a full circle.
            float difference = WrapAngle(desiredAngle - currentAngle);
            difference = MathHelper.Clamp(
            difference, -turnSpeed, turnSpeed);
            return WrapAngle(currentAngle + difference);
        }


        /// <summary>
        /// Brings any angle into the range -π..π by adding or removing whole turns, e.g. 4.0
        /// becomes about -2.283; one loop pass runs per turn removed.
        /// </summary>
        private static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }

        /// <summary>
        /// Turns spotlightAngle first, then launches one blue shot aimed at the player's current
        /// position. The Y offset is Frame/2, which is the animation frame index halved with
        /// integer division.
        /// </summary>
        public void MiniBossFireEnemyBulletBlue(GameManager gameManager, Player player)
        {
        	spotlightAngle = TurnToFace(new Vector2(this.X, this.Y), new Vector2(player.X, player.Y), spotlightAngle, SpotlightTurnSpeed);

            // Pool scan used by every fire method: the first inactive bullet among the first
            // MaxElementsLooper slots is used, and the break limits the call to one shot. If all
            // of those slots are busy, the shot is dropped.
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                    gameManager.EnemyBullets[i].FireNormalBlue(X, Y + (this.Frame / 2), player.X, player.Y, true);
                    break;
                }
            }

        }

        /// <summary>
        /// Fires one green bullet from the given point toward the player's position, passing scale
        /// and trajectory through; nothing fires if no slot is free.
        /// </summary>
        public void MiniBossFireEnemyBulletGreen(float X, float Y, int Cible, int EnemyBulletScale, int Trajectoire, GameManager gameManager, Player player) // firing bullet for enemies
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                    gameManager.EnemyBullets[i].FireGreen(X, Y, player.X, player.Y, EnemyBulletScale, Trajectoire, false);
                    break;
                }
            }

        }

        /// <summary>
        /// Same spawn point as the blue shot but 40 px lower, aimed at the player.
        /// </summary>
        public void MiniBossFireEnemyBulletYellow(int Cible, int i, GameManager gameManager, Player player)
        {
            for (int n = 0; n < UserUtilities.MaxElementsLooper; n++)
            {
                if (!gameManager.EnemyBullets[n].IsActive)
                {
                    gameManager.EnemyBullets[n].FireNormalYellow(X, Y + ((this.Frame / 2) + 40), player.X, player.Y);
                    break;
                }
            }
        }

        /// <summary>
        /// Pink shot at angle 0 with the fourth FireNormalPink argument true;
        /// MiniBossFireEnemyBulletPinkStable below is identical except that argument is false.
        /// </summary>
        public void MiniBossFireEnemyBulletPink(int i, GameManager gameManager)
        {
            for (int n = 0; n < UserUtilities.MaxElementsLooper; n++)
            {
                if (!gameManager.EnemyBullets[n].IsActive)
                {
                    gameManager.EnemyBullets[n].FireNormalPink(X, Y + (this.Frame / 2), 0, true, false, gameManager, false);
                    break;
                }
            }
        }

        public void MiniBossFireEnemyBulletPinkStable(int i, GameManager gameManager)
        {
            for (int n = 0; n < UserUtilities.MaxElementsLooper; n++)
            {
                if (!gameManager.EnemyBullets[n].IsActive)
                {
                    gameManager.EnemyBullets[n].FireNormalPink(X, Y + (this.Frame / 2), 0, false, false, gameManager, false);
                    break;
                }
            }
        }

        /// <summary>
        /// The random whole-degree angle 0..359 is drawn once per call, before the slot scan, so it
        /// is consumed even when no slot is free.
        /// </summary>
        public void WorldBossFireEnemyBulletPink(float X, float Y, GameManager gameManager)
        {
            int randomAngle = rndGen.Next(0, 360);

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                    gameManager.EnemyBullets[i].FireNormalPink(X, Y, randomAngle, true, true, gameManager, false);
                    break;
                }
            }

        }
        /// <summary>
        /// The loop only confirms that a free slot exists among the first MaxElementsLooper; the
        /// bullet itself is launched by gameManager.FireEnemyBulletPinkNormal at SaleAngle.
        /// </summary>
        public static void WorldBossFireEnemyBulletPinkChaos(float X, float Y, GameManager gameManager, float SaleAngle, bool timeReversed)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                    gameManager.FireEnemyBulletPinkNormal(X, Y, SaleAngle, timeReversed);
                    break;
                }

            }
        }

        /// <summary>
        /// Same as WorldBossFireEnemyBulletPinkChaos but with the angle negated, giving the
        /// mirror-image spiral.
        /// </summary>
        public static void WorldBossFireEnemyBulletPinkChaosReverse(float X, float Y, GameManager gameManager, float SaleAngle, bool timeReversed)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                    gameManager.FireEnemyBulletPinkNormal(X, Y, -SaleAngle, timeReversed);
                    break;
                }

            }
        }

        /// <summary>
        /// Aims at gameManager.player[Cible] instead of a player passed in; the integer scale is
        /// converted to float for FireGreen.
        /// </summary>
        public void WorldBossFireEnemyBulletGreen(int Cible, float X, float Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                	gameManager.EnemyBullets[i].FireGreen(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, (float)EnemyBulletScale, Trajectoire, Focus);
                    break;
                }

            }

        }

        /// <summary>
        /// Violet laser with the same slot scan, aimed at gameManager.player[Cible].
        /// </summary>
        public void WorldBossFireEnemyLazerViolet(int Cible, float X, float Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!gameManager.EnemyBullets[i].IsActive)
                {
                	gameManager.EnemyBullets[i].FireViolet(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);
                    break;
                }

            }

        }

        /// <summary>
        /// Called from Update only while the boss centre is on screen, and after Update has set the
        /// volley flags for this tick. It first fixes the target, then runs the pattern for the
        /// type. The type 1/7 test and the type 2 test are separate ifs; types 3, 4 and 5 are
        /// chained after the type 2 test.
        /// </summary>
        public void MiniBossesFiring(GameManager gameManager, SoundManager soundManager, GameTime gameTime, int GameWidth, int GameHeight, int difficulty)
        {
            if (this.IsActive == true)
            {
                // rndGen.Next(0, 5) yields 0..4. Redraws happen while the pick is inactive or dead
                // and any of players 1..4 is active, with at most 30 redraws. If none of players
                // 1..4 is active, the first draw is kept as it is.
                if (gameManager.player[ChosenPlayer].IsActive == false || gameManager.player[ChosenPlayer].IsDead == true)
                {
                    ChosenPlayer = rndGen.Next(0, 5);
                    int iCounter = 0;
                    while ((gameManager.player[ChosenPlayer].IsActive == false || gameManager.player[ChosenPlayer].IsDead == true) && ((gameManager.player[1].IsActive == true || gameManager.player[2].IsActive == true || gameManager.player[3].IsActive == true || gameManager.player[4].IsActive == true) && iCounter <= 29))
                    {
                        ChosenPlayer = rndGen.Next(0, 5);
                        iCounter++;
                    }

                }

                // Types 1 and 7: the second cannon sends two green bullets 60 px either side, and
                // the first sends two at 40 px either side and 40 px lower. For type 7, or at
                // difficulty 3 and above, each volley also spawns one enemy of kind 54 at the boss
                // position.
                if (this.Type == 1 || this.iType == 7)
                {
                    if (this.IsFiring2 == true)
                    {
                        this.MiniBossFireEnemyBulletGreen(X + 60, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X - 60, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.PlaySound(soundManager.ElectricWave);
                        if (this.iType == 7 || difficulty >= 3)
                        {
                            // Takes the first inactive entry in occludersAndEnemies, places it at
                            // the boss, assigns a target player and enemy kind, then sets Y; if no
                            // entry is free, nothing spawns.
                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                            {
                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                {
                                    gameManager.occludersAndEnemies[i].Generate(X, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                    gameManager.occludersAndEnemies[i].X = X;
                                    gameManager.ChoseAPlayer(i);
                                    gameManager.ChoseEnemyType(i, 54);
                                    gameManager.occludersAndEnemies[i].Y = Y;
                                    break;
                                }
                            }
                        }
                    }

                    if (this.IsFiring1 == true)
                    {
                        this.MiniBossFireEnemyBulletGreen(X + 40, Y + 40, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X - 40, Y + 40, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.PlaySound(soundManager.ElectricWave);
                        if (this.iType == 7 || difficulty >= 3)
                        {
                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                            {
                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                {
                                    gameManager.occludersAndEnemies[i].Generate(X, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                    gameManager.occludersAndEnemies[i].X = X;
                                    gameManager.ChoseAPlayer(i);
                                    gameManager.ChoseEnemyType(i, 54);
                                    gameManager.occludersAndEnemies[i].Y = Y;
                                    break;
                                }
                            }
                        }
                    }

                }

                // Type 2: each second-flag tick fires one pink bullet at AngleALaCon, which grows
                // every tick into a spiral. The first flag fires four green bullets 160 px above,
                // below, left and right of the centre, with trajectories 1 to 4.
                if (this.Type == 2)
                {
                    if (this.IsFiring2 == true)
                    {
                        WorldBossFireEnemyBulletPinkChaos(X, Y, gameManager, AngleALaCon, false);
                    }

                    if (this.IsFiring1 == true)
                    {
                        this.MiniBossFireEnemyBulletGreen(X, Y + 128 + 32, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X, Y - 128 - 32, ChosenPlayer, 2, 2, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X - 128 - 32, Y, ChosenPlayer, 2, 3, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X + 128 + 32, Y, ChosenPlayer, 2, 4, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.PlaySound(soundManager.ElectricWave);
                    }


                }

                else if (this.Type == 3)
                {

                    // Type 3: the first volley fires four green bullets in a row at X-64, X-32,
                    // X+32 and X+64. It then spawns two helpers, kind 39 at X+20 and kind 40 at
                    // X-20, each in its own free entry.
                    if (this.IsFiring1 == true)
                    {
                        this.MiniBossFireEnemyBulletGreen(X - 32, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X - 64, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X + 64, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        this.MiniBossFireEnemyBulletGreen(X + 32, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.PlaySound(soundManager.ElectricWave);


                        for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                        {
                            if (gameManager.occludersAndEnemies[i].IsActive == false)
                            {
                                gameManager.occludersAndEnemies[i].Generate(X + 20, gameManager.EnemiesTextures[39], gameManager.gpeButton);
                                gameManager.occludersAndEnemies[i].X = X + 20;
                                gameManager.ChoseAPlayer(i);
                                gameManager.ChoseEnemyType(i, 39);
                                gameManager.occludersAndEnemies[i].Y = Y;
                                break;
                            }

                        }
                        for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                        {
                            if (gameManager.occludersAndEnemies[i].IsActive == false)
                            {
                                gameManager.occludersAndEnemies[i].Generate(X - 20, gameManager.EnemiesTextures[40], gameManager.gpeButton);
                                gameManager.occludersAndEnemies[i].X = X - 20;
                                gameManager.ChoseAPlayer(i);
                                gameManager.ChoseEnemyType(i, 40);
                                gameManager.occludersAndEnemies[i].Y = Y;
                                break;
                            }

                        }
                    }

                    // Second volley: four violet lasers from the same four points, with trajectory
                    // 5 and Focus true.
                    if (this.IsFiring2 == true)
                    {
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X - 32, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X - 64, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X + 64, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X + 32, Y, 2, gameManager, 5, true);
                        soundManager.PlaySound(soundManager.ElectricWave);


                    }

                }

                else if (this.Type == 4)
                {
                    // Type 4 fires a ring from the centre on each shot: 4 bullets 90° apart at
                    // difficultyLevel 2 or lower, otherwise 8 bullets 45° apart. Example:
                    // AngleALaCon 30 with fireRotationSens -1 gives angles -30, -120, -210 and
                    // -300.
                    if (this.IsFiring2 == true)
                    {
                        if (gameManager.gameMode.difficultyLevel <= 2)
                        {
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 270, gameManager);
                        }
                        else
                        {
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 45, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 135, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 225, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 270, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 315, gameManager);
                        }
                    }
                }

                else if (this.Type == 5)
                {
                    // Type 5 cycles fireCounter through 0..19. At 0..5 (fireCounterMax/4 = 5), two
                    // emitters 125 px either side fire opposite-turning 4-way rings. At 15..19
                    // (20*3/4 = 15) both rings come from the centre, and at 6..14 no bullets fire.
                    // The shield overlays in Draw follow the same ranges.
                    if (this.IsFiring2 == true)
                    {
                        if (fireCounter <= fireCounterMax / 4)
                        {
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X + 125, Y, -fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X + 125, Y, -fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X + 125, Y, -fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X + 125, Y, -fireRotationSens * AngleALaCon - 270, gameManager);

                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X - 125, Y, fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X - 125, Y, fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X - 125, Y, fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X - 125, Y, fireRotationSens * AngleALaCon - 270, gameManager);
                        }
                        else if (fireCounter >= fireCounterMax * 3 / 4)
                        {
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, -fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, -fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, -fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, -fireRotationSens * AngleALaCon - 270, gameManager);

                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 90, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 180, gameManager);
                            Boss.WorldBossFireEnemyBulletPinkStableAltBullet(X, Y, fireRotationSens * AngleALaCon - 270, gameManager);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must follow Generate, because types 1, 5 and 7 size their frames from TexturePartie1.
        /// Values other than 1..5 and 7 only store iType. Every listed type sets iTrajectoire to 1
        /// and GivenXp to 900; life ranges from 1500 for type 1 to 8000 for types 4 and 5.
        /// </summary>
        public void SetType(int i)
        {
            iType = i;

            if (iType == 1)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 1500;
                iFrameCount = 1;
                // With one frame the cell is the whole texture.
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = TexturePartie1.Height;

                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = false;
                iTrajectoire = 1;


            }
            else if (iType == 2)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 3000;
                iFrameCount = 1;
                FrameWidth = 256;
                FrameHeight = 256;
                SpriteSheetWidth = FrameWidth;
                bAnimating = false;
                bRotating = true;
                iTrajectoire = 1;


            }
            else if (iType == 3)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 2750;
                // Eight 256-px cells; the frame advances every 0.05 s, and fRotation turns the top
                // part.
                iFrameCount = 8;
                FrameWidth = 256;
                FrameHeight = 256;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = true;
                iTrajectoire = 1;


            }

            else if (iType == 4)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 8000;
                iFrameCount = 1;
                FrameWidth = 550;
                FrameHeight = 550;
                SpriteSheetWidth = FrameWidth;
                bAnimating = false;
                bRotating = true;
                iTrajectoire = 1;

            }

            else if (iType == 5)
            {
                // Sheet of ten frames in two rows of five. Update recomputes column from the frame
                // on its first tick. Draw cuts type 5 cells itself as a fifth of the width and
                // half the height, without using FrameWidth.
                column = 2;
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 8000;
                iFrameCount = 10;
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = TexturePartie1.Height / column;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = false;
                iTrajectoire = 1;


            }

            else if (iType == 7)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 3000;
                iFrameCount = 1;
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = TexturePartie1.Height;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = false;
                iTrajectoire = 1;


            }
        }

        /// <summary>
        /// Puts the boss at x, 512 px above the top, with the given textures, and clears firing,
        /// fade and cannon-timer state. iType is 0 until SetType runs, so until then it draws
        /// nothing, fires nothing and has zero-size boxes. bAnimating, bRotating and iTrajectoire
        /// are left for SetType.
        /// </summary>
        public void Generate(int x, Texture2D texture1, Texture2D texture2, Texture2D texture3, Texture2D Shield_Effect_Text)
        {
            GivenXp = 900;
            this.fireCounter = 0;
            this.fireRotationSens = 1;
            this.fireCounterMax = 20;
            TexturePartie1 = texture1;
            TexturePartie2 = texture2;
            TexturePartie3 = texture3;
            this.Shield_Effect_Text = Shield_Effect_Text;
            FrameWidth = 128;
            FrameHeight = 128;
            X = x;
            // Update resets only when Y < -512, so this start survives; firing starts once Y
            // reaches 0.
            Y = -512;
            iType = 0;
            fRotation = 0f;
            iLife = 1000;
            bActive = true;
            cChosenColor = Color.Orange;
            iCurrentFrame = 0;
            OmbreDecalage = 60;
            iR = 255;
            iV = 255;
            iB = 255;
            iAlpha = 255;

            bFire1 = false;
            bFire2 = false;
            IsFiring3 = false;

            fBulletDelayTimer1 = 0f;
            fBulletDelayTimer2 = 1f;
            GoOutDelayTImer = 0;
        }

        /// <summary>
        /// The setter clamps to 0..iFrameCount, with both ends included.
        /// </summary>
        public int Frame
        {
            set { iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount); }
            get { return iCurrentFrame; }
        }

        /// <summary>
        /// Switches the instance off and restores defaults, with target 0. Update calls it when the
        /// boss leaves the allowed area or the fade-out ends.
        /// </summary>
        public void Reset()
        {
            column = 0;
            GivenXp = 900;
            fireCounter = 0;
            fireRotationSens = 1;
            fireCounterMax = 20;
            bActive = false;
            bMorfle = false;
            FrameWidth = 128;
            FrameHeight = 128;
            X = 0;
            Y = -512;
            bRotating = false;
            bAnimating = false;
            fRotation = 0f;
            bFire1 = false;
            bFire2 = false;
            bRotating = false;
            bAnimating = false;
            iType = 0;
            iLife = 1000;
            iCurrentFrame = 0;
            OmbreDecalage = 60;
            iR = 255;
            iV = 255;
            iB = 255;
            iAlpha = 255;
            fBulletDelayTimer1 = 0f;
            fBulletDelayTimer2 = 1f;
            GoOutDelayTImer = 0;
            ChosenPlayer = 0;
        }

        /// <summary>
        /// Rectangles are centred on X, Y, matching the centred origins used in Draw. Example: type
        /// 1 at X 400, Y 300 gives left 272, top 202, 256 by 196. All three type 3 life ranges give
        /// the same 128 square, and any other type gets a zero-size rectangle at X, Y.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (iType == 1 || iType == 7)
                {
                    return new Rectangle((int)X - (int)256 / 2, (int)Y - (int)196 / 2, 256, 196);
                }
                else if (iType == 2)
                {
                    return new Rectangle((int)X - (int)212 / 2, (int)Y - (int)212 / 2, 212, 212);
                }
                else if (iType == 3)
                {
                    if (iLife <= 500)
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);
                    else if (iLife <= 1000)
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);
                    else
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);

                }
                else if (iType == 4)
                {
                    return new Rectangle((int)X - (int)366 / 2, (int)Y - (int)366 / 2, 366, 366);
                }
                else if (iType == 5)
                {
                    return new Rectangle((int)X - (int)240 / 2, (int)Y - (int)226 / 2, 240, 226);
                }
                else
                    return new Rectangle((int)X, (int)Y, 0, 0);
            }
        }

        /// <summary>
        /// Returns the same rectangle as BoundingBox for every type.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                if (iType == 1 || iType == 7)
                {
                    return new Rectangle((int)X - (int)256 / 2, (int)Y - (int)196 / 2, 256, 196);
                }
                else if (iType == 2)
                {
                    return new Rectangle((int)X - (int)212 / 2, (int)Y - (int)212 / 2, 212, 212);
                }
                else if (iType == 3)
                {
                    if (iLife <= 500)
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);
                    else if (iLife <= 1000)
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);
                    else
                        return new Rectangle((int)X - (int)128 / 2, (int)Y - (int)128 / 2, 128, 128);

                }
                else if (iType == 4)
                {
                    return new Rectangle((int)X - (int)366 / 2, (int)Y - (int)366 / 2, 366, 366);
                }
                else if (iType == 5)
                {
                    return new Rectangle((int)X - (int)240 / 2, (int)Y - (int)226 / 2, 240, 226);
                }
                else
                    return new Rectangle((int)X, (int)Y, 0, 0);
            }
        }

        public bool IsFiring1
        {
            set { bFire1 = value; }
            get { return bFire1; }
        }

        public bool IsFiring2
        {
            set { bFire2 = value; }
            get { return bFire2; }
        }

        public Color Tint
        {
            set { cTinting = value; }
            get { return cTinting; }
        }

        public Color ChosenColor
        {
            set { cChosenColor = value; }
            get { return cChosenColor; }
        }

        /// <summary>
        /// Draws only while active. X is shifted by cameraX, Y is not, and every sprite is centred
        /// on X, Y. Within each type, later draws cover earlier ones.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float alphaMover, GameTime gameTime, float cameraX)
        {
            if (bActive == true)
            {
                if (iType == 1 || iType == 7)
                {
                    // Types 1 and 7: the body first, then TexturePartie3 moved by Canon2YMove,
                    // then TexturePartie2 moved by Canon1YMove on top, all tinted red for a tick
                    // after a hit.
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX, Y), new Rectangle?(this.GetSourceRect()), cTinting, MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX, Y + Canon2YMove), new Rectangle?(new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height)), cTinting, MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie3.Width / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX, Y + Canon1YMove), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), cTinting, MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                }

                else if (iType == 2)
                {
                    // Type 2: the outer part turns backwards at twice the speed, the middle part
                    // stays still and takes the hit tint, and the top part turns with fRotation.
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(-fRotation * 2f), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height)), cTinting, MathHelper.ToRadians(0), new Vector2((float)(TexturePartie3.Width / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                }
                else if (iType == 3)
                {
                    // Type 3: the top part comes from a strip of 128-px cells stepped by
                    // FrameWidth/2 = 128, sits 40 px higher and spins backwards at double speed.
                    // The body switches to TexturePartie2 once life is 1000 or less.
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX, Y - 40), new Rectangle?(new Rectangle(FrameWidth / 2 * iCurrentFrame, 0, 128, 128)), cTinting, MathHelper.ToRadians(-fRotation * 2f), new Vector2((float)(TexturePartie3.Width / iFrameCount / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    if (iLife <= 1000)
                        spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(0), new Vector2((float)(TexturePartie2.Width / iFrameCount / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                    else
                        spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(0), new Vector2((float)(TexturePartie1.Width / iFrameCount / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                }

                else if (iType == 4)
                {
                    // Type 4 ends the caller's batch and restarts in Immediate mode with
                    // boss_org_effect, so the parameters set next apply to these two draws.
                    // Afterwards it ends and calls a plain Begin(), so the caller carries on with
                    // default batch settings.
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, GameManager.boss_org_effect);

                    GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                    // cos(10t)*0.4 - 0.2 swings between -0.6 and 0.2 with a period of about 0.63
                    // s; at t = 0 it is 0.2.
                    GameManager.boss_org_effect.Parameters["DeformValue"].SetValue((((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 10))) * 0.4f - 0.2f);

                    // Scale grows with alphaMover, e.g. alphaMover 100 gives 1.1.
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f + ((0.001f) * alphaMover), SpriteEffects.None, 0f);
                    // Overlay at a tenth of the colour and alpha, 1.2 times larger, turning the
                    // opposite way.
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), new Color(iR / 10, iV / 10, iB / 10, iAlpha / 10), MathHelper.ToRadians(-fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1.2f + ((0.001f) * alphaMover), SpriteEffects.None, 0f);

                    spriteBatch.End();
                    spriteBatch.Begin();

                }

                else if (iType == 5)
                {
                    // The cell is frame % 5 across and column down, e.g. frame 7 gives cell 2 of
                    // the lower row; the origin is the cell centre.
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle((TexturePartie1.Width / 5) * (iCurrentFrame % 5), (TexturePartie1.Height / 2) * column, TexturePartie1.Width / 5, TexturePartie1.Height / 2)), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)((TexturePartie1.Width / 5) / 2), (float)((TexturePartie1.Height / 2) / 2)), 1f, SpriteEffects.None, 0f);
                    // Shields follow the firing phases in MiniBossesFiring: two at ±125 px early
                    // in the cycle, one at the centre late in it.
                    if (this.IsFiring2 == true && this.fireCounter <= this.fireCounterMax / 4)
                    {
                        spriteBatch.Draw(this.Shield_Effect_Text, new Vector2(X + cameraX + 125, Y), new Rectangle?(new Rectangle(0, 0, Shield_Effect_Text.Width, Shield_Effect_Text.Height)), new Color(iR, iV / 3, iB / 3, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(Shield_Effect_Text.Width / 2), (float)(Shield_Effect_Text.Height / 2)), 1f + ((0.001f) * alphaMover), SpriteEffects.None, 0f);
                        spriteBatch.Draw(this.Shield_Effect_Text, new Vector2(X + cameraX - 125, Y), new Rectangle?(new Rectangle(0, 0, Shield_Effect_Text.Width, Shield_Effect_Text.Height)), new Color(iR, iV / 3, iB / 3, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(Shield_Effect_Text.Width / 2), (float)(Shield_Effect_Text.Height / 2)), 1f + ((0.001f) * alphaMover), SpriteEffects.None, 0f);
                    }
                    else if (this.IsFiring2 == true && this.fireCounter >= this.fireCounterMax * 3 / 4)
                    {
                        spriteBatch.Draw(this.Shield_Effect_Text, new Vector2(X + cameraX, Y), new Rectangle?(new Rectangle(0, 0, Shield_Effect_Text.Width, Shield_Effect_Text.Height)), new Color(iR, iV / 3, iB / 3, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(Shield_Effect_Text.Width / 2), (float)(Shield_Effect_Text.Height / 2)), 1f + ((0.001f) * alphaMover), SpriteEffects.None, 0f);
                    }
                }
            }

        }

        /// <summary>
        /// Draws the same parts as Draw in black with the boss alpha, offset by half of
        /// ShadowDeplacementX and all of ShadowDeplacementY. Type 5 has no branch, so it casts no
        /// shadow. The type 4 shadow is drawn at scale 1 in the caller's batch, without the deform
        /// effect.
        /// </summary>
        public void DrawShadows(SpriteBatch spriteBatch, float cameraX, float ShadowDeplacementX, float ShadowDeplacementY)
        {
            if (bActive == true)
            {

                if (iType == 1 || iType == 7)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(this.GetSourceRect()), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY + Canon2YMove), new Rectangle?(new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie3.Width / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY + Canon1YMove), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);



                }

                else if (iType == 2)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(-fRotation * 2f), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(0), new Vector2((float)(TexturePartie3.Width / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                }
                else if (iType == 3)
                {
                    spriteBatch.Draw(TexturePartie3, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY - 40), new Rectangle?(new Rectangle(FrameWidth / 2 * iCurrentFrame, 0, 128, 128)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(-fRotation * 2f), new Vector2((float)(TexturePartie3.Width / iFrameCount / 2), (float)(TexturePartie3.Height / 2)), 1f, SpriteEffects.None, 0f);
                    if (iLife <= 1000)
                        spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(0), new Vector2((float)(TexturePartie2.Width / iFrameCount / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                    else
                        spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(0), new Vector2((float)(TexturePartie1.Width / iFrameCount / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                }

                else if (iType == 4)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height)), new Color(0, 0, 0, iAlpha), MathHelper.ToRadians(fRotation), new Vector2((float)(TexturePartie1.Width / 2), (float)(TexturePartie1.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(X + cameraX + ShadowDeplacementX / 2, Y + ShadowDeplacementY), new Rectangle?(new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height)), new Color(0, 0, 0, iAlpha / 10), MathHelper.ToRadians(-fRotation), new Vector2((float)(TexturePartie2.Width / 2), (float)(TexturePartie2.Height / 2)), 1f, SpriteEffects.None, 0f);
                }



            }

        }

        /// <summary>
        /// Per tick: advance the angle and timers, clear the flags, ease the recoil, animate, fade,
        /// rotate, set the tint, set this tick's volley flags, move, fire if on screen, then reset
        /// if out of the allowed area. The flags must be set before MiniBossesFiring runs, since it
        /// reads them in the same tick.
        /// </summary>
        public void Update(GameTime gameTime, GameManager gameManager, SoundManager soundManager, int GameWidth, int GameHeight, int difficulty)  // Update the enemy
        {
            if (bActive == true)
            {
                // Base spin for pink patterns; types 4 and 5 add 1.8 more below.
                AngleALaCon += 0.2f;

                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds; // for our timers

                // Timers add real elapsed seconds, so fire intervals are in seconds whatever the
                // tick length, except type 2's rotation-driven first volley.
                fBulletDelayTimer1 += elapsed; // remember to put this before you reset
                fBulletDelayTimer2 += elapsed; // remember to put this before you reset
                GoOutDelayTImer += elapsed;
                fAnimationTimer += elapsed; // remember to put this before you reset

                // Cleared before the timer checks below, so a due volley fires once and not on
                // every later tick.
                this.bFire1 = false;
                this.bFire2 = false;



                // Set to 0 instead of subtracting 360, so any excess is dropped; with 2.0 per
                // tick, 358 goes to 360 and then to 0.
                if (AngleALaCon >= 360)
                {
                    AngleALaCon = 0;
                }

                // Eases each cannon back toward rest by 1 px per tick.
                if (Canon1YMove > 0)
                    Canon1YMove--;
                else if (Canon1YMove < 0)
                    Canon1YMove++;

                if (Canon2YMove > 0)
                    Canon2YMove--;
                else if (Canon2YMove < 0)
                    Canon2YMove++;



                if (bAnimating == true)
                {
                    // Type 5's frame follows the shot count, not the timer: fireCounter 13 gives
                    // frame 3 in row 0, and fireCounter 7 gives frame 7 in row 1.
                    if (iType == 5)
                    {
                        iCurrentFrame = (fireCounter % fireCounterMax) % 10;
                        column = iCurrentFrame / 5;
                    }



                    else if (fAnimationTimer > 0.05) // if the timer (used for animation purposes) has lapsed more than 0.05 seconds
                    {
                        if (iCurrentFrame < iFrameCount)
                        // Change frames at a certain amount of time; the amount of time passed is the counter
                        {
                            iCurrentFrame++;
                            fAnimationTimer = 0f;
                        }
                        if (iCurrentFrame == iFrameCount)
                        {
                            iCurrentFrame = 0;
                            fAnimationTimer = 0f;
                        }
                    }
                }

                // Each fading tick moves the shadow offset, lowers each colour by 1 and alpha by
                // 10, and resets after 60 ticks.
                if (bDying == true)
                {
                    OmbreDecalage--;
                    iR--;
                    iV--;
                    iB--;
                    iAlpha -= 10;
                    if (OmbreDecalage == 0)
                    {
                        Reset();
                    }
                }

                if (bRotating == true)
                {
                    // Degrees, one per tick from 0, so it lands exactly on 0, 90, 180 and 270. The
                    // type 2 equality test therefore fires once every 90 ticks.
                    fRotation += 1;
                    if (fRotation == 360)
                        fRotation = 0f;
                }

                // The red tint lasts exactly one tick per hit flag.
                if (bMorfle == true)
                {
                    Tint = Color.Red;
                    bMorfle = false;
                }
                else
                {
                    Tint = Color.White;
                }





                if (iType == 1 || iType == 7)
                {
                    // Each cannon fires every 2 s; the starting timer values keep them 1 s apart,
                    // and each shot kicks its sprite 20 px up.
                    if (fBulletDelayTimer1 >= 2f)
                    {
                        this.bFire1 = true;
                        fBulletDelayTimer1 = 0f;
                        Canon1YMove -= 20;
                    }

                    if (fBulletDelayTimer2 >= (2f))
                    {
                        this.bFire2 = true;
                        fBulletDelayTimer2 = 0f;
                        Canon2YMove -= 20;
                    }


                }

                else if (iType == 2)
                {
                    // True only on the ticks where the rotation is a multiple of 90.
                    if (fRotation == 90 || fRotation == 180 || fRotation == 270 || fRotation == 0)
                    {
                        this.bFire1 = true;
                    }
                    else
                    {
                        this.bFire1 = false;
                    }

                    // Faster spray at difficultyLevel 2 or higher, or when the world value is
                    // above 2. At 1/60 s per tick, 0.025 is passed after two ticks, so it sprays
                    // every second tick; 0.05 takes about three ticks.
                    if ((gameManager.gameMode.difficultyLevel >= 2) || (gameManager.CorrespondingWorld[gameManager.CurrentWorld] > 2))
                    {
                        if (fBulletDelayTimer1 >= (0.025))
                        {
                            this.bFire2 = true;
                            fBulletDelayTimer1 = 0f;
                        }
                    }
                    else
                    {
                        if (fBulletDelayTimer1 >= (0.05))
                        {
                            this.bFire2 = true;
                            fBulletDelayTimer1 = 0f;
                        }
                    }

                }

                else if (iType == 3)
                {

                    // Type 3 volleys come every 2 s and every 2.5 s; the second timer starts at 1,
                    // so the first second volley comes at 1.5 s.
                    if (fBulletDelayTimer1 >= 2f)
                    {
                        this.bFire1 = true;
                        fBulletDelayTimer1 = 0f;
                    }

                    if (fBulletDelayTimer2 >= (2.5))
                    {
                        this.bFire2 = true;
                        fBulletDelayTimer2 = 0f;
                    }


                }


                else if (iType == 4)
                {
                    // Types 4 and 5 fire every 0.1 s and share the counter that flips
                    // fireRotationSens after fireCounterMax shots.
                    AngleALaCon += 1.8f;

                    if (fBulletDelayTimer1 >= (0.1f))
                    {
                        this.bFire2 = true;
                        this.fireCounter++;
                        if (this.fireCounter >= this.fireCounterMax)
                        {
                            this.fireRotationSens = -1 * this.fireRotationSens;
                            this.fireCounter = 0;
                        }
                        fBulletDelayTimer1 = 0f;
                    }


                }

                else if (iType == 5)
                {
                    AngleALaCon += 1.8f;

                    if (fBulletDelayTimer1 >= (0.1f))
                    {
                        this.bFire2 = true;
                        this.fireCounter++;
                        if (this.fireCounter >= this.fireCounterMax)
                        {
                            this.fireRotationSens = -1 * this.fireRotationSens;
                            this.fireCounter = 0;
                        }
                        fBulletDelayTimer1 = 0f;
                    }


                }

                // The boss drops 2 px per tick until it reaches a third of the height, e.g. 240
                // for a height of 720. Types 4 and 5 then stay put; the others, after 10 s, sink 1
                // px per tick until the Y > 1024 check resets them.
                if (iTrajectoire == 1)
                {
                    if (Y < GameHeight / 3)
                    {
                        Y += 2;
                    }
                    else
                    {
                        if (iType != 4 && iType != 5)
                        {
                            if (GoOutDelayTImer > 10)
                                Y += (1);
                        }
                    }
                }

                // Mode 2 drifts down and right until half the height, then climbs 1 px per tick.
                if (iTrajectoire == 2)
                {
                    if (Y < GameHeight / 2)
                    {
                        Y += 1;
                        X += 1;
                    }
                    else
                    {
                        Y -= 1;
                    }
                }


                // Fires only while the centre lies inside 0..GameWidth by 0..GameHeight.
                if (Y <= GameHeight && Y >= 0 && X >= 0 && X <= GameWidth)
                {
                    MiniBossesFiring(gameManager, soundManager, gameTime, GameWidth, GameHeight, difficulty);
                }

                // These exit bounds are fixed numbers, independent of GameWidth and GameHeight.
                if (Y > 1024)
                {
                    Reset();
                }

                else if (Y < -512)
                {
                    Reset();
                }

                else if (X < -512)
                {
                    Reset();

                }

                else if (X > 2048)
                {
                    Reset();

                }
            }

        }
    }

}
