/*
 * Spawns one-off and per-call visual effects, enemy bullet rings and drops on the shared
 * GameManager state. Nearly every effect takes the first inactive slot of a fixed pool
 * (Explosions, Bonuses, ShiningStars, GouttesTombantes, fallingsnow, Fishes and others), scanning
 * in index order and stopping there, so a full pool means the effect is silently skipped. Rain,
 * Snow, ShineStars and SwimFishes add a few particles per call and only do so while their flag or
 * background is active, while the Activate/Deactivate pairs toggle those flags and reset the
 * pools. The fields zX, zY, ExpX and ExplX serve as scratch coordinates for each spawn, and
 * rndGen.Next's upper bound is exclusive throughout.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        #region Function

        #region Enemies Bullets Functions
        /// <summary>
        /// Fires a ring of sixteen pink bullets from enemy slot i, one every 22.5 degrees (16 ×
        /// 22.5 = 360), all aimed via that enemy's ChosenPlayer. Nothing is fired unless both the
        /// world check and the bullet-type check pass.
        /// </summary>
        public void enemySuicideBullets(int i)
        {
            // The ring is skipped entirely while the value mapped for CurrentWorld is 1 or less.
            if (CorrespondingWorld[CurrentWorld] > 1)
            {
                // Only BulletsType 4 or 7 produces the ring. Every other type returns without
                // firing.
                if (occludersAndEnemies[i].BulletsType == 4 || occludersAndEnemies[i].BulletsType == 7)
                {
                    // Angles are given in degrees for readability and converted with
                    // MathHelper.ToRadians, so 22.5° becomes about 0.3927 radians.
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(00f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(22.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(157.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(202.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(247.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(270f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(292.5f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(315f));
                    FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(337.5f));
                }
            }
        }
        /// <summary>
        /// Miniboss counterpart of enemySuicideBullets: the same sixteen-bullet ring at 22.5-degree
        /// steps, fired from the miniboss object instead of an enemy index.
        /// </summary>
        public void minibossSuicideBullets()
        {
            // Any one of the three conditions is enough, so on HARD or above, or outside STORY
            // mode, the ring fires even where the world value is 1 or less. The enemy version has
            // no such override.
            if (CorrespondingWorld[CurrentWorld] > 1 || gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY)
            {
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(00f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(22.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(45f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(67.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(90f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(112.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(135f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(157.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(180f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(202.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(225f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(247.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(270f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(292.5f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(315f));
               FireEnemyBulletPinkStableScrollable(miniboss.ChosenPlayer, miniboss, MathHelper.ToRadians(337.5f));
           }
       }
        #endregion


        /// <summary>
        /// Plays the miniboss death sequence: a screen shake, an explosion with a bonus drop, a big
        /// circular blast at the centre and the death bullet ring. It then resets the miniboss and
        /// spawns eight batches of background stars.
        /// </summary>
        public void DestroyMiniBoss()
        {
            int i = 0;
            ActivateLittleScreenShake();
            // The timer is armed before minibossSuicideBullets runs below, so it is already
            // counting when the ring is created.
            RemovePinkBulletsTimer = 60;
            // The inner loop breaks at the first free explosion slot, and i is then forced to 16.
            // The while body therefore runs once, and at most one explosion and one bonus are
            // placed.
            while (i < 16)
            {
                // A fresh random point is drawn on every pass, including for slots that turn out
                // to be busy. Only the point drawn at the first free slot is used.
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (i < 16)
                    {
                        // The range extends 16 pixels beyond each side of the frame. For example,
                        // X = 200 and FrameWidth = 64 give Next(152, 248), so ExpX falls in
                        // 152..247 because the upper bound is exclusive.
                        ExpX = rndGen.Next((int)miniboss.X - (miniboss.FrameWidth / 2) - 16, (int)miniboss.X + (miniboss.FrameWidth / 2) + 16);
                        ExpY = rndGen.Next((int)miniboss.Y - (miniboss.FrameHeight / 2) - 16, (int)miniboss.Y + (miniboss.FrameHeight / 2) + 16);

                        if (Explosions[z].IsActive == false)
                        {
                            Explosions[z].Activate(ExpX, ExpY);

                            // The bonus is dropped at the same point as the explosion, in the
                            // first free Bonuses slot. If that pool is full, the explosion still
                            // plays without a bonus.
                            for (int z2 = 0; z2 < UserUtilities.MaxElementsLooper; z2++)
                            {
                                if (Bonuses[z2].IsActive == false)
                                {
                                    Bonuses[z2].Activate(ExpX, ExpY);
                                    break;
                                }
                            }



                            i++;

                            break;
                        }

                    }
                }
                // Ends the while loop after one pass, whether or not a free explosion slot was
                // found.
                i = 16;
            }

            for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
            {
                if (explosionBigCircle[z].IsActive == false)
                {
                    // The big circle is centred exactly on the miniboss position, with no random
                    // offset.
                    explosionBigCircle[z].Activate(miniboss.X, miniboss.Y);

                    break;
                }
            }


            // The ring and the big circle both read the miniboss position and ChosenPlayer, so
            // they are created before Reset below runs.
            minibossSuicideBullets();

            miniboss.Reset();

            // Eight calls give eight batches of stars, whatever ShineStars produces per call.
            for (int j = 0; j < 8; j++)
            {
                ShineStars();
            }
        }


        /// <summary>
        /// Rolls one random number and maps it to a power-up type, then places that power-up at
        /// (Xplace, Yplace) in the first free powerups slot among the first iMaxPowerups. If no
        /// slot is free, nothing is generated.
        /// </summary>
        public void GeneratePowerUps(float Xplace, float Yplace)
        {
            if (IsManiac)
            {
                // In maniac mode the roll is 0..66. The energy branch (>69) can then never be
                // taken, 1UP only occurs on 66 (1 in 67), superbomb on 61..65, quint fire on
                // 31..60 and waves fire on 0..30.
                PowerUpsType = rndGen.Next(0, 67);
            }
            else
            {
                // In normal mode the roll is 0..99. That gives energy on 70..99 (30%), 1UP on
                // 66..69 (4%), superbomb on 61..65 (5%), quint fire on 31..60 (30%) and waves fire
                // on 0..30 (31%).
                PowerUpsType = rndGen.Next(0, 100);
            }

            // The type is rolled once before this loop. The loop only finds a free slot, and each
            // branch breaks after generating.
            for (int i = 0; i < iMaxPowerups; i++)
                {
                if (powerups[i].IsActive == false)
                    {
                    // The thresholds are tested from highest to lowest, so each roll matches
                    // exactly one branch.
                    if (PowerUpsType > 69)
                    {

                        //Mana
                        powerups[i].Generate(Xplace, Yplace, PowerUp.TYPE_ENERGY);
                        break;

                    }
                    else
                        if (PowerUpsType > 65)
                        {

                            //Life
                            powerups[i].Generate(Xplace, Yplace, PowerUp.TYPE_1UP);
                            break;

                        }
                    else
                            if (PowerUpsType > 60)
                            {

                                //BombMax
                                powerups[i].Generate(Xplace, Yplace, PowerUp.TYPE_SUPERBOMB);
                                break;

                            }
                    else
                                if (PowerUpsType > 30)
                                {

                                    //5 Fire
                                    powerups[i].Generate(Xplace, Yplace, PowerUp.TYPE_QUINT_FIRE);
                                    break;

                                }
                    else
                                {

                                    //7 Fire
                                    powerups[i].Generate(Xplace, Yplace, PowerUp.TYPE_WAVES_FIRE);
                                    break;

                                }
                }

            }


        }


        /// <summary>
        /// Spawns one enemy in the first free occludersAndEnemies slot, using
        /// EnemiesTextures[textureIndex]. textureIndex must be a valid index into that array.
        /// </summary>
        public void GenerateBigRouages(int slot, int textureIndex)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == false)
                {
                    occludersAndEnemies[i].GenerateBigRouages(slot, EnemiesTextures[textureIndex]);
                    // The colour and type are set after GenerateBigRouages, on the same slot,
                    // before the loop breaks.
                    occludersAndEnemies[i].ChoseEnemyColor();
                    occludersAndEnemies[i].SetType(210);
                    break;
                }
            }
        }

        /// <summary>
        /// Only sets the flag. Drops start appearing on the next Rain call.
        /// </summary>
        public void ActivateRain()
        {
            IsRaining = true;
        }

        /// <summary>
        /// Clears the flag and resets every impact and falling-drop slot in the pool, so rain
        /// vanishes at once rather than finishing its fall.
        /// </summary>
        public void DeactivateRain()
        {
            IsRaining = false;

            for (int z3 = 0; z3 < UserUtilities.MaxElementsLooper; z3++)
            {
                GouttesImpacts[z3].Reset();
            }
            for (int z3 = 0; z3 < UserUtilities.MaxElementsLooper; z3++)
            {
                GouttesTombantes[z3].Reset();
            }
        }

        /// <summary>
        /// Each call while raining tries to add four falling drops. It then spawns an impact at the
        /// position of every falling drop whose iCurrentFrame is 7.
        /// </summary>
        public void Rain()
        {
            if (IsRaining)
            {
                // X runs 256 pixels past both screen edges (-256 up to GameWidth + 255), and Y
                // covers the visible height 0..GameHeight - 1.
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(0, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (GouttesTombantes[z].IsActive == false)
                    {
                        GouttesTombantes[z].Activate(zX, zY);
                        break;
                    }
                }
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(0, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (GouttesTombantes[z].IsActive == false)
                    {
                        GouttesTombantes[z].Activate(zX, zY);
                        break;
                    }
                }

                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(0, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (GouttesTombantes[z].IsActive == false)
                    {
                        GouttesTombantes[z].Activate(zX, zY);
                        break;
                    }
                }

                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(0, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (GouttesTombantes[z].IsActive == false)
                    {
                        GouttesTombantes[z].Activate(zX, zY);
                        break;
                    }
                }



                // Every slot is checked by iCurrentFrame alone, and each match takes its own free
                // GouttesImpacts slot. An impact is skipped when that pool is full.
                for (int i1 = 0; i1 < UserUtilities.MaxElementsLooper; i1++)
                {
                    if (GouttesTombantes[i1].iCurrentFrame == 7)
                    {
                        for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                        {
                            if (GouttesImpacts[z].IsActive == false)
                            {
                                GouttesImpacts[z].Activate(GouttesTombantes[i1].X, GouttesTombantes[i1].Y);
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only sets the flag. Flakes start appearing on the next Snow call.
        /// </summary>
        public void ActivateSnow()
        {
            IsSnowing = true;
        }

        /// <summary>
        /// Clears the flag and resets every snowflake slot.
        /// </summary>
        public void DeactivateSnow()
        {
            IsSnowing = false;

            for (int z3 = 0; z3 < UserUtilities.MaxElementsLooper; z3++)
            {
                fallingsnow[z3].Reset();
            }
        }

        /// <summary>
        /// Each call while snowing tries to add four flakes, using the same X band as rain. Y
        /// starts 128 pixels above the top edge.
        /// </summary>
        public void Snow()
        {
            if (IsSnowing)
            {
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                // The lower bound of -128 lets flakes spawn above the screen. The upper bound is
                // exclusive, so the lowest spawn row is GameHeight - 1.
                zY = rndGen.Next(-128, (int)GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (fallingsnow[z].IsActive == false)
                    {
                        fallingsnow[z].Activate(zX, zY);
                        break;
                    }
                }

                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-128, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (fallingsnow[z].IsActive == false)
                    {
                        fallingsnow[z].Activate(zX, zY);
                        break;
                    }
                }

                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-128, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (fallingsnow[z].IsActive == false)
                    {
                        fallingsnow[z].Activate(zX, zY);
                        break;
                    }
                }

                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-128, GameState.GameHeight);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (fallingsnow[z].IsActive == false)
                    {
                        fallingsnow[z].Activate(zX, zY);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Does nothing if the space background is already active. Otherwise it activates the
        /// background and sets up an initial field of Simple stars.
        /// </summary>
        public void ActivateSpaceBackground()
        {
            if (backgroundManager.SpaceBackground.IsActive == false)
            {
                backgroundManager.SpaceBackground.Activate();
                int i = 0;

                // Stars that are already active are always re-activated in place as Simple, and
                // each one counts toward the quota. Free slots get a new random star only while
                // that count is below a quarter of the pool. For example, with a pool of 100 the
                // quota is 25, and 10 active stars at low indices leave room for 15 new ones after
                // them.
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (ShiningStars[z].IsActive == false)
                    {
                        if (i < UserUtilities.MaxElementsLooper / 4)
                        {
                            zX = rndGen.Next(-256, GameState.GameWidth + 256);
                            zY = rndGen.Next(0, GameState.GameHeight);
                            ShiningStars[z].Activate(zX, zY, ShiningStar.StartType.Simple);
                            i++;
                        }
                    }
                    else
                    {
                        ShiningStars[z].Activate(ShiningStars[z].X, ShiningStars[z].Y, ShiningStar.StartType.Simple);
                        i++;
                    }

                }
            }
        }
        /// <summary>
        /// Activates the stars background on every call, with no already-active check. It then
        /// switches active stars whose chosenType is 0 to the Speed start type, keeping their
        /// positions.
        /// </summary>
        public void ActivateStarsBackground()
        {
            backgroundManager.StarsBackground.Activate(); 
            for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
            {
                if (ShiningStars[z].IsActive == true && ShiningStars[z].chosenType == 0)
                {
                    ShiningStars[z].Activate(ShiningStars[z].X, ShiningStars[z].Y, ShiningStar.StartType.Speed);
                }
            }
        }

        /// <summary>
        /// Adds one batch of stars according to the active background. The stars background is
        /// tested first, so it wins if both are active.
        /// </summary>
        public void ShineStars()
        {
            if (backgroundManager.StarsBackground.IsActive == true)
            {
                // Six Speed stars per call, each in the first free slot. Y ranges from -320 to
                // GameHeight - 1, so some start above the screen.
                for (int i = 0; i < 6; i++)
                {
                    zX = rndGen.Next(-256, GameState.GameWidth + 256);
                    zY = rndGen.Next(-320, GameState.GameHeight);
                    for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                    {
                        if (ShiningStars[z].IsActive == false)
                        {
                            ShiningStars[z].Activate(zX, zY, ShiningStar.StartType.Speed);
                            break;
                        }
                    }
                }
            }
            else if (backgroundManager.SpaceBackground.IsActive == true)
            {
                // Two Simple stars per call, both above the top edge: one with Y in -512..-257 and
                // one with Y in -196..-17.
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-512, -256);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (ShiningStars[z].IsActive == false)
                    {
                        ShiningStars[z].Activate(zX, zY, ShiningStar.StartType.Simple);
                        break;
                    }
                }
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-196, -16);
                for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
                {
                    if (ShiningStars[z].IsActive == false)
                    {
                        ShiningStars[z].Activate(zX, zY, ShiningStar.StartType.Simple);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one fish per call, in the first free slot below MaxFishes, but only while both the
        /// water effect and the blue background are active.
        /// </summary>
        public void SwimFishes()
        {
            if (movingParallaxEffects.WaterEffect.IsActive && backgroundManager.BlueBackground.IsActive)
            {
                for (int z = 0; z < MaxFishes; z++)
                {
                    if (Fishes[z].IsActive == false)
                    {
                        Fishes[z].Activate();
                        break;
                    }
                }
            }
          
        }

        /// <summary>
        /// Spawns one explosion on the boss's first part, and a second on its other part when
        /// WorldBoss.Type is 6. It then deactivates the first MaxElementsLooper enemy bullets.
        /// </summary>
        public void BossExplosion()
        {
            BossExplosionPart1();
            if (WorldBoss.Type == 6)
            {
                BossExplosionPart2();
            }

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                // The flag is set directly rather than through a reset call, so bullets disappear
                // but keep their other state.
                EnemyBullets[i].IsActive = false;
            }
        }
        /// <summary>
        /// Picks a random point within one frame's width and height, centred on the first part's
        /// position, and places an explosion there in the first free slot.
        /// </summary>
        public void BossExplosionPart1()
        {
            ExplX = rndGen.Next((int)WorldBoss.Xpart1 - (WorldBoss.FrameWidth / 2), (int)WorldBoss.Xpart1 + (WorldBoss.FrameWidth / 2));
            ExplY = rndGen.Next((int)WorldBoss.YPart1 - (WorldBoss.FrameHeight / 2), (int)WorldBoss.YPart1 + (WorldBoss.FrameHeight / 2));

            for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
            {
                if (Explosions[z].IsActive == false)
                {
                    Explosions[z].Activate(ExplX, ExplY);
                    break;
                }
            }
        }

        /// <summary>
        /// Same as part 1, but centred on the second part's position and still sized by the shared
        /// FrameWidth and FrameHeight.
        /// </summary>
        public void BossExplosionPart2()
        {
            ExplX = rndGen.Next((int)WorldBoss.Xpart2 - (WorldBoss.FrameWidth / 2), (int)WorldBoss.Xpart2 + (WorldBoss.FrameWidth / 2));
            ExplY = rndGen.Next((int)WorldBoss.YPart2 - (WorldBoss.FrameHeight / 2), (int)WorldBoss.YPart2 + (WorldBoss.FrameHeight / 2));

            for (int z = 0; z < UserUtilities.MaxElementsLooper; z++)
            {
                if (Explosions[z].IsActive == false)
                {
                    Explosions[z].Activate(ExplX, ExplY);
                    break;
                }
            }
        }
        /// <summary>
        /// Explodes one randomly chosen boss part per call. bossParts must hold at least one
        /// element, since Next(0, 0) returns 0 and indexing an empty array throws.
        /// </summary>
        public void EndBossExplosion()
        {
            partToExplode = rndGen.Next(0, endBoss.bossParts.Length);

            // This scan covers the whole Explosions array rather than MaxElementsLooper entries.
            for (int z = 0; z < Explosions.Length; z++)
            {
                if (Explosions[z].IsActive == false)
                {
                    // The part's float position is truncated to int, so the explosion sits exactly
                    // on the part with no random offset.
                    Explosions[z].Activate((int)endBoss.bossParts[partToExplode].position.X, (int)endBoss.bossParts[partToExplode].position.Y);
                    break;
                }
            }
        }
        #endregion
    }
}
