/*
 * Resets the game's shared state for a new run or the next world, steers enemy formations and
 * occluders, runs screen-wide explosion sequences, and fires and removes enemy bullets. Bullets
 * and explosions live in fixed pools sized by UserUtilities.MaxElementsLooper, and each spawn
 * scans for the first inactive slot and breaks there. When no slot is free, nothing is spawned and
 * the fire helpers play no sound. ExplodeEveryWhere arms a countdown that repeated
 * ExplodeSomeWhere calls consume until it reaches zero. Removing an enemy bullet leaves a shield
 * explosion whose color is chosen from the bullet's color and flags.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {

        /// <summary>
        /// Menu row positions: x is a quarter of the screen width, and y steps down by a sixteenth
        /// of the height starting at row 5, e.g. height 720 gives 720*5/16 = 225 for i = 0 and 270
        /// for i = 1.
        /// </summary>
        Vector2 vMenuText(int i)
        {
            return new Vector2(GameState.GameWidth / 4, GameState.GameHeight * (i + 5) / 16);
        }
        /// <summary>
        /// Same row as vMenuText(i), offset 5 pixels right and 5 down, so the shadow draws just
        /// behind the text.
        /// </summary>
        Vector2 vMenuTextShadow(int i)
        {
            return new Vector2(GameState.GameWidth / 4 + 5, 5 + GameState.GameHeight * (i + 5) / 16);
        }

        /// <summary>
        /// Full reset of all five player slots (0 to 4) for a new game. Each player is placed at an
        /// evenly spaced x, e.g. width 1280 gives 0, 256, 512, 768 and 1024, and at half the screen
        /// height.
        /// </summary>
        public void DeactivePlayers()
        {
            // Bullets and impact explosions share the iMaxBullets index range, so both arrays are
            // cleared in one loop.
            for (int iPlayer = 0; iPlayer < 5; iPlayer++)
            {
                for (int ibullet = 0; ibullet < iMaxBullets; ibullet++)
                {
                    player[iPlayer].Bullets[ibullet].IsActive = false;
                    player[iPlayer].BulletImpactExplosions[ibullet].IsActive = false;
                }
                player[iPlayer].Reset(GameState.GameWidth * iPlayer / 5, GameState.GameHeight / 2);

                // Y is written after Reset, so it overrides whatever position Reset gave the
                // capsule and parks it 500 pixels above the top edge.
                player[iPlayer].capsules[0].Reset();
                player[iPlayer].capsules[0].Y = -500;


                player[iPlayer].capsules[1].Reset();
                player[iPlayer].capsules[1].Y = -500;


                player[iPlayer].capsules[2].Reset();
                player[iPlayer].capsules[2].Y = -500;

                player[iPlayer].capsules[3].Reset();
                player[iPlayer].capsules[3].Y = -500;

                BigZoomingText[iPlayer].Reset();

                // Only this full reset zeroes Score; DeactivePlayersToNext does not set it.
                player[iPlayer].Score = 0;
            }
        }

        /// <summary>
        /// World-transition variant of DeactivePlayers. It uses ResetNextWorld instead of Reset and
        /// leaves capsules and Score untouched here.
        /// </summary>
        public void DeactivePlayersToNext()
        {
            for (int iPlayer = 0; iPlayer < 5; iPlayer++)
            {
                for (int ibullet = 0; ibullet < iMaxBullets; ibullet++)
                {
                    player[iPlayer].Bullets[ibullet].IsActive = false;
                    player[iPlayer].BulletImpactExplosions[ibullet].IsActive = false;
                }
                player[iPlayer].ResetNextWorld(GameState.GameWidth * iPlayer / 5, GameState.GameHeight / 2);
                BigZoomingText[iPlayer].Reset();
            }
        }

        /// <summary>
        /// Clears every pooled enemy bullet. It also restores the behaviour timer, the scale (to
        /// fScaleMax) and the disappear flag so that a reused slot starts in a fresh state.
        /// </summary>
        public void DeactiveEnemyBullets()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                EnemyBullets[i].IsActive = false;
                EnemyBullets[i].timerBeforeChangeBehaviour = 0f;
                EnemyBullets[i].fScale = EnemyBullet.fScaleMax;
                EnemyBullets[i].goDisapear = false;
            }
        }
        /// <summary>
        /// Removes bullet x only when all three hold: its Speed is exactly 4,
        /// RemovePinkBulletsTimer is exactly 1, and it is pink. Bullets from the
        /// FireEnemyBulletPinkStableScrollable helpers get Speed 5, 6 or 8, so they never match.
        /// Removal goes through RemoveEnemyBulletBlueAndPinkAndYellow and leaves a shield
        /// explosion.
        /// </summary>
        public void DeactiveMiniBossBullets(int x)
        {
            if (EnemyBullets[x].Speed == 4 && RemovePinkBulletsTimer == 1)
            {
                if (EnemyBullets[x].BulletColor == EnemyBullet.COLOR_PINK)
                {
                    RemoveEnemyBulletBlueAndPinkAndYellow(x);
                }
            }
        }

        /// <summary>
        /// Continues start at ManiacMaxContinues, gain 3 for each unlocked challenge from index 1
        /// (index 0 is skipped), and lose 1 for each player in slots 1 to 4 that is active, ready
        /// and alive. Example: 5 + 2 challenges * 3 - 3 players = 8. No lower bound is applied.
        /// </summary>
        public void setManiacContinues()
        {
            Continues = ManiacMaxContinues;

            for (int iChallenge = 1; iChallenge < savesAndAchievements.Challenges.Length; iChallenge++)
            {
                if (savesAndAchievements.Challenges[iChallenge])
                {
                    Continues += 3;
                }
            }

            for (int i = 1; i < 5; i++)
            {
                if (player[i].IsActive && player[i].IsReady && !player[i].IsDead)
                {
                    Continues--;
                }
            }
        }
        /// <summary>
        /// sunPlace codes are right = 0, left = 1 and center = 2; the order is not left-to-right.
        /// </summary>
        public void placeSunAtRight()
        {
            sunPlace = 0;
        }
        public void placeSunAtCenter()
        {
            sunPlace = 2;
        }
        public void placeSunAtLeft()
        {
            sunPlace = 1;
        }

        /// <summary>
        /// Full reset before a new game. It clears timers, flags, every pool, the bosses, the
        /// weather and the looping sounds. Continues depend on mode: maniac recomputes them, arcade
        /// keeps the current value, and every other mode gets 3.
        /// </summary>
        public void DeactivateAll()
        {
            if (IsManiac)
            {
                setManiacContinues();
            }
            else if (gameMode.current != GameMode.ARCADE)
            {
                Continues = 3;
            }
            sunPlace = 0;
            killedOctopussies = 0;
            // Restores the continue countdown values to their starting state.
            ContinuesTimeCounter = 10f;
            lastContinueTime = 11;
            fContinueTimerSCale = 3f;
            deadTimer[1] = 0;
            deadTimer[2] = 0;
            deadTimer[3] = 0;
            deadTimer[4] = 0;
            ScoresAreScaled = false;
            ChromaticIncident = false;
            EndBossHitCounter = false;
            GoNext = false;
            EnemiesAreDeLaFriture = false;

            MovingInitX2 = 0;
            MovingInitX1 = 0;

            XDirection2 = 1;
            XDirection1 = 1;



            ColorPhase = 0;

            globalMapColor = 0;
            levelbonus.Reset();


            // Players are reset here, before the later loops touch BigZoomingText and bullets
            // again.
            DeactivePlayers();

            camera_X = 0f;
            ExplosionSomeWhere = false;
            RTWasTold = false;
            ExplosionSomeWhereCount = 0;
            RemovePinkBulletsTimer = 0;
            ElapsedSeconds = 0f;
            // Boss rush keeps its current SecondToShow; every other mode restarts the clock at 60.
            if (gameMode.current != GameMode.BOSS_RUSH)
            {
                SecondToShow = 60f;
            }

            lensFlare.Reset();
            theline.Reset(GameState.GameWidth, GameState.GameHeight);

            // Slots 1 to 4 only; BigZoomingText[0] is reset separately near the end.
            for (int i = 1; i < 5; i++)
            {
                ScoreSoundPlayed[i] = false;

                BigZoomingText[i].Reset();

                for (int ibullet = 0; ibullet < iMaxBullets; ibullet++)
                {
                    player[i].Bullets[ibullet].IsActive = false;
                    player[i].BulletImpactExplosions[ibullet].IsActive = false;
                }
            }

            for (int i = 0; i < iMaxKeys; i++)
            {
                ItemKeys[i].Reset();
                TempWorldKey[i] = false;
            }

            // A single index walks every pool that shares the MaxElementsLooper size.
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                occludersAndEnemies[i].ResetMoves();
                occludersAndEnemies[i].Reset();
                Explosions[i].IsActive = false;
                explosionBigCircle[i].IsActive = false;
                Bonuses[i].IsActive = false;
                RewardsText[i].IsActive = false;

                GouttesImpacts[i].Reset();
                GouttesTombantes[i].Reset();
                ShiningStars[i].Reset();

            }

            for (int i = 0; i < MaxFishes; i++)
            {
                Fishes[i].Reset();
            }

            for (int i = 0; i < iMaxPowerups; i++)
            {
                powerups[i].Reset();
            }
            for (int i = 0; i < 2; i++)
            {
                gpeButton[i].Reset();
            }

            DeactiveEnemyBullets();

            miniboss.IsActive = false;

            FlashBackgroundFX.Deactivate();

            fadetoblack.Deactivate();

            backgroundManager.ResetAll();
            parallaxEffects.ResetAll();
            movingParallaxEffects.ResetAll();

            WorldBoss.Reset();

            CenterText.Reset();
            storyText.Reset();

            secretCow.IsActive = false;
            safeArea.IsActive = false;

            CenterText.Reset();
            BigZoomingText[0].Reset();
            CenterText.IsWarning = false;

            CinematicMode = false;
            Enable3DCyanRed = false;

            DeactivateRain();
            DeactivateSnow();

            endBoss.Reset();

            // Stops the sounds that other code starts, including BossExplosion from
            // ExplodeEveryWhere, so they do not carry into the new game.
            soundManager.MonsterBreath.Stop();
            soundManager.AlarmSound.Stop();
            soundManager.BlackHoleSound.Stop();
            soundManager.BossExplosion.Stop();
        }

        /// <summary>
        /// Reset used when moving to the next world. Unlike DeactivateAll, it leaves Continues and
        /// fadetoblack alone, resets players through DeactivePlayersToNext, and explicitly marks
        /// player[0] inactive and not dead.
        /// </summary>
        public void DeactivateAllToNext()
        {

            deadTimer[1] = 0;
            deadTimer[2] = 0;
            deadTimer[3] = 0;
            deadTimer[4] = 0;
            sunPlace = 0;
            killedOctopussies = 0;
            ScoresAreScaled = false;
            ChromaticIncident = false;
            EndBossHitCounter = false;
            GoNext = false;
            EnemiesAreDeLaFriture = false;
            camera_X = 0f;
            MovingInitX2 = 0;
            MovingInitX1 = 0;

            XDirection2 = 1;
            XDirection1 = 1;

            ColorPhase = 0;

            globalMapColor = 0;

            // Each iteration also calls DeactivePlayersToNext, which itself walks all five player
            // slots.
            for (int i = 1; i < 5; i++)
            {
                ScoreSoundPlayed[i] = false;

                DeactivePlayersToNext();
            }
            ElapsedSeconds = 0f;
            // As in DeactivateAll, boss rush keeps its running SecondToShow.
            if (gameMode.current != GameMode.BOSS_RUSH)
            {
                SecondToShow = 60f;
            }
            ExplosionSomeWhere = false;
            RTWasTold = false;
            ExplosionSomeWhereCount = 0;
            RemovePinkBulletsTimer = 0;

            lensFlare.Reset();
            theline.Reset(GameState.GameWidth, GameState.GameHeight);

            for (int i = 0; i < iMaxKeys; i++)
            {
                ItemKeys[i].Reset();
                TempWorldKey[i] = false;
            }
            player[0].IsActive = false;
            player[0].IsDead = false;

            levelbonus.Reset();
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                occludersAndEnemies[i].Reset();
                occludersAndEnemies[i].ResetMoves();
                Explosions[i].IsActive = false;
                explosionBigCircle[i].IsActive = false;
                Bonuses[i].IsActive = false;
                RewardsText[i].IsActive = false;

                GouttesImpacts[i].Reset();
                GouttesTombantes[i].Reset();
                ShiningStars[i].Reset();

            }
            for (int i = 0; i < iMaxPowerups; i++)
            {
                powerups[i].Reset();
            }
            for (int i = 0; i < 2; i++)
            {
                gpeButton[i].Reset();
            }

            DeactiveEnemyBullets();

            miniboss.IsActive = false;

            FlashBackgroundFX.Deactivate();

            backgroundManager.ResetAll();
            parallaxEffects.ResetAll();

            movingParallaxEffects.ResetAll();

            WorldBoss.Reset();

            CenterText.Reset();
            storyText.Reset();

            secretCow.IsActive = false;

            safeArea.IsActive = false;




            CenterText.Reset();
            BigZoomingText[0].Reset();


            CenterText.IsWarning = false;
            CinematicMode = false;
            Enable3DCyanRed = false;

            DeactivateRain();
            DeactivateSnow();

            for (int i = 0; i < MaxFishes; i++)
            {
                Fishes[i].Reset();
            }

            endBoss.Reset();

            soundManager.MonsterBreath.Stop();
            soundManager.AlarmSound.Stop();
            soundManager.BlackHoleSound.Stop();
            soundManager.BossExplosion.Stop();
        }


        /// <summary>
        /// Does nothing while online. Otherwise it picks face-button textures from whether the
        /// controller in slot 1 is an Xbox 360 pad, using lettered textures for that pad and
        /// numbered ones for anything else. It then hands the refresh to gamePadManager.
        /// </summary>
        public void RefreshControllers()
        {
            if (!IsOnline)
            {
                storyText.SetFirstControllerType(gamePadManager);

                if (gamePadManager.IsXbox360Controller[1])
                {
                    A_Button = t2dA_Button;
                    B_Button = t2dB_Button;
                    X_Button = t2dX_Button;
                    Y_Button = t2dY_Button;
                }
                else
                {
                    A_Button = t2d1_Button;
                    B_Button = t2d2_Button;
                    X_Button = t2d3_Button;
                    Y_Button = t2d4_Button;
                }

                gamePadManager.RefreshControllers(this);
            }
        }

        /// <summary>
        /// Sets trajectory 22 on every active enemy that is not an occluder.
        /// </summary>
        public void EnemiesGetOut()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].IsEnemy && !occludersAndEnemies[i].IsOccluder)
                {
                    occludersAndEnemies[i].Trajectoire = 22;
                }
            }
        }

        /// <summary>
        /// Sets trajectory 1 on active non-occluders. It skips those already on 1 and types 45 to
        /// 48. Unlike EnemiesGetOut, it does not check IsEnemy.
        /// </summary>
        public void EnemiesGetDown()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].Trajectoire != 1
                    && occludersAndEnemies[i].Type != 45
                    && occludersAndEnemies[i].Type != 46
                    && occludersAndEnemies[i].Type != 47
                    && occludersAndEnemies[i].Type != 48
                    && !occludersAndEnemies[i].IsOccluder)
                {
                    occludersAndEnemies[i].Trajectoire = 1;
                }
            }
        }
        /// <summary>
        /// Same trajectory change as EnemiesGetDown, limited to types 19 and 20.
        /// </summary>
        public void EnemiesZEPOnlyGetDown()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive)
                {
                    if (occludersAndEnemies[i].Type == 19 ||
                        occludersAndEnemies[i].Type == 20)
                    {
                        if (!occludersAndEnemies[i].IsOccluder)
                        {
                            occludersAndEnemies[i].Trajectoire = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Occluders on trajectory 1 go to 0; UnStopOccluders reverses exactly that change.
        /// Occluders on any other trajectory are left alone by both, so a stop/unstop pair
        /// round-trips cleanly.
        /// </summary>
        public void StopOccluders()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].Trajectoire == 1 && occludersAndEnemies[i].IsOccluder)
                {
                    occludersAndEnemies[i].Trajectoire = 0;
                }
            }
        }

        public void UnStopOccluders()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].Trajectoire == 0 && occludersAndEnemies[i].IsOccluder)
                {
                    occludersAndEnemies[i].Trajectoire = 1;
                }
            }
        }

        /// <summary>
        /// Cancels a running ExplodeEveryWhere sequence and its sound at once, without waiting for
        /// the countdown.
        /// </summary>
        public void StopExplosions()
        {
            ExplosionSomeWhere = false;
            ExplosionSomeWhereCount = 0;

            soundManager.BossExplosion.Stop();
        }
        /// <summary>
        /// Arms the explosion sequence: the next 256 ExplodeSomeWhere calls are live, then the
        /// sequence turns itself off.
        /// </summary>
        public void ExplodeEveryWhere()
        {
            ExplosionSomeWhere = true;
            ExplosionSomeWhereCount = 256;

            soundManager.PlaySound(soundManager.BossExplosion);
        }

        /// <summary>
        /// Destroys only the first active element whose texture is EnemiesTextures[37] or [38],
        /// then stops. Each live ExplodeSomeWhere call clears one more.
        /// </summary>
        public void ExplodeAllMines()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive)
                {
                    if (occludersAndEnemies[i].texture == EnemiesTextures[38] || occludersAndEnemies[i].texture == EnemiesTextures[37])
                    {
                        DestroyEnemy(i);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing unless ExplodeEveryWhere armed it. Random.Next's upper bound is exclusive,
        /// so Explode falls in [0, THE_WORMHOLE). Only values above 4 trigger the burst: a muted
        /// shake, one explosion in the leftmost 64 pixels, one in the rightmost 64 pixels (y in
        /// [64, height - 64)), and one mine destroyed.
        /// </summary>
        public void ExplodeSomeWhere()
        {
            if (ExplosionSomeWhere)
            {
                Explode = rndGen.Next(0, THE_WORMHOLE);
                if (Explode > 4)
                {
                    ActivateScreenShakeMuted();
                    for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                    {
                        if (!Explosions[i].IsActive)
                        {
                            // ActivateFixed takes screen coordinates, so these bursts stay at the
                            // screen edges whatever camera_X is.
                            Explosions[i].ActivateFixed(rndGen.Next(0, 64), rndGen.Next(64, GameState.GameHeight - 64));
                            break;
                        }
                    }
                    for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                    {
                        if (!Explosions[i].IsActive)
                        {
                            Explosions[i].ActivateFixed(GameState.GameWidth - rndGen.Next(0, 64), rndGen.Next(64, GameState.GameHeight - 64));
                            break;
                        }
                    }
                    ExplodeAllMines();
                }
                // The countdown falls on every armed call, whether or not this call exploded, so
                // the sequence lasts exactly ExplosionSomeWhereCount calls.
                ExplosionSomeWhereCount--;
                if (ExplosionSomeWhereCount <= 0)
                {
                    ExplosionSomeWhere = false;
                    soundManager.BossExplosion.Stop();
                }
            }

        }
        /// <summary>
        /// Immediate bomb effect with no countdown. It spawns one explosion at a random x in [64,
        /// width - 64) shifted by camera_X, so it lands in the visible area of a scrolled level,
        /// and deals 100 damage to every active element flagged IsEnemy.
        /// </summary>
        public void ExplodeSomeWhereBomb()
        {
            Explode = rndGen.Next(0, THE_WORMHOLE);

            ActivateScreenShakeMuted();
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!Explosions[i].IsActive)
                {
                    Explosions[i].Activate(rndGen.Next(64, GameState.GameWidth - 64) + GameManager.camera_X, rndGen.Next(64, GameState.GameHeight));
                    break;
                }
            }

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].IsEnemy)
                {
                    occludersAndEnemies[i].GetDamage(100);
                }
            }
        }

        /// <summary>
        /// Copies SideScrollGame onto the background, parallax, power-ups, minibosses, world boss,
        /// secret cow and all five players. SetBulletScrolling runs after each player's flag is
        /// assigned, so it works from the new setting.
        /// </summary>
        public void SideScrollingManager()
        {

            if (!SideScrollGame)
            {
                backgroundManager.SideScroll = false;
                for (int i = 0; i < iMaxPowerups; i++)
                {
                    powerups[i].SideScroll = false;
                }
                miniboss.SideScroll = false;
                for (int i = 0; i < 5; i++)
                {
                    player[i].SideScroll = false;
                    player[i].SetBulletScrolling();
                }
                secretCow.SideScroll = false;
                backgroundManager.SideScroll = false;
                parallaxEffects.SideScroll = false;
                WorldBoss.SideScroll = false;
            }
            else
            {

                if (SideScrollGame)
                {
                    backgroundManager.SideScroll = true;
                    for (int i = 0; i < iMaxPowerups; i++)
                    {
                        powerups[i].SideScroll = true;
                    }
                    miniboss.SideScroll = true;
                    for (int i = 0; i < 5; i++)
                    {
                        player[i].SideScroll = true;
                        player[i].SetBulletScrolling();
                    }
                    secretCow.SideScroll = true;
                    backgroundManager.SideScroll = true;
                    parallaxEffects.SideScroll = true;
                    WorldBoss.SideScroll = true;
                }
            }

        }

        /// <summary>
        /// Story mode passes the chosen difficulty to the bullet; every other mode forces NORMAL.
        /// The last argument is true while a miniboss or the world boss is active. Hit checking
        /// runs for slot x whether or not the bullet was updated.
        /// </summary>
        public void UpdateEnemyBullets(int x, GameTime gameTime, float elapsed)
        {
            if (gameMode.current == GameMode.STORY)
            {
                if (EnemyBullets[x].IsActive)
                {

                    EnemyBullets[x].Update(gameTime, EnemyTimerUnit, gameMode.difficultyLevel, GameState.GameWidth, GameState.GameHeight, elapsed, (miniboss.IsActive || WorldBoss.IsActive));
                }

            }
            else
            {
                if (EnemyBullets[x].IsActive)
                {
                    EnemyBullets[x].Update(gameTime, EnemyTimerUnit, GameMode.NORMAL, GameState.GameWidth, GameState.GameHeight, elapsed, (miniboss.IsActive || WorldBoss.IsActive));
                }
            }

            CheckEnemyBulletsHits(x);
        }

        /// <summary>
        /// Deactivates the bullet and leaves a shield explosion in the first free explosion slot.
        /// Colors: blue gives violet if alter, else blue; pink gives green if time-reversed, violet
        /// in world 5, else red; yellow gives yellow; green gives violet if IsViolet, else green.
        /// Any other color claims no explosion. The bullet is removed even when the explosion pool
        /// is full.
        /// </summary>
        public void RemoveEnemyBulletBlueAndPinkAndYellow(int iEnemyBullet)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!Explosions[i].IsActive)
                {
                    if (EnemyBullets[iEnemyBullet].BulletColor == EnemyBullet.COLOR_BLUE)
                    {
                        if (EnemyBullets[iEnemyBullet].IsAlterBullet)
                        {
                            Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Violet);
                        }
                        else
                        {
                            Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Blue);
                        }
                    }
                    else if (EnemyBullets[iEnemyBullet].BulletColor == EnemyBullet.COLOR_PINK)
                    {
                        if (EnemyBullets[iEnemyBullet].timeReversed)
                        {
                            Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Green);
                        }
                        else
                        {
                            // The world lookup goes through CorrespondingWorld, not CurrentWorld
                            // directly.
                            if (CorrespondingWorld[CurrentWorld] == 5)
                            {
                                Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Violet);
                            }
                            else
                            {
                                Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Red);
                            }

                        }
                    }
                    else if (EnemyBullets[iEnemyBullet].BulletColor == EnemyBullet.COLOR_YELLOW)
                    {
                        Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Yellow);
                    }
                    else if (EnemyBullets[iEnemyBullet].BulletColor == EnemyBullet.COLOR_GREEN)
                    {
                        if (EnemyBullets[iEnemyBullet].IsViolet)
                        {
                            Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Violet);
                        }
                        else
                        {
                            Explosions[i].ShieldActivate(EnemyBullets[iEnemyBullet].X, EnemyBullets[iEnemyBullet].Y, Color.Green);
                        }
                    }
                    break;
                }
            }

            EnemyBullets[iEnemyBullet].IsActive = false;
        }

        void RemoveAllEndBossBullets()
        {
            for (int i = 0; i < endBoss.bullets.Length; i++)
            {
                if (endBoss.bullets[i].IsActive)
                {
                    RemoveEndBossBullets(i);
                }
            }
        }

        /// <summary>
        /// The shield color depends on which explosion slot is free, not on the bullet: indices 0
        /// to 4 give green and higher ones violet. The bullet is reset even if no explosion slot
        /// was free.
        /// </summary>
        public void RemoveEndBossBullets(int i)
        {
            for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
            {
                if (!Explosions[j].IsActive)
                {
                    if (j < 5)
                    {
                        Explosions[j].ShieldActivate((int)endBoss.bullets[i].position.X, (int)endBoss.bullets[i].position.Y, Color.Green);
                    }
                    else
                    {
                        Explosions[j].ShieldActivate((int)endBoss.bullets[i].position.X, (int)endBoss.bullets[i].position.Y, Color.Violet);
                    }
                    break;
                }
            }
            endBoss.bullets[i].Reset();
        }


        /// <summary>
        /// Removes every active enemy bullet whatever its color, each with the shield explosion
        /// chosen by RemoveEnemyBulletBlueAndPinkAndYellow.
        /// </summary>
        public void RemoveAllEnemyBulletPink()
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (EnemyBullets[i].IsActive)
                {
                    RemoveEnemyBulletBlueAndPinkAndYellow(i);
                }
            }
        }

        /// <summary>
        /// Plays the beam and laser sounds at most once per call, however many players set the
        /// flags since the last call. Each flag is then cleared so the sound is not repeated.
        /// </summary>
        public void UpdateBullets(GameTime gameTime)
        {
            if (PlayersAreShootingBeam)
            {
                soundManager.PlaySound(soundManager.BeamSound[0]);
                PlayersAreShootingBeam = false;
            }
            if (PlayersAreShootingLazer)
            {
                soundManager.PlaySound(soundManager.LazerShootSound);
                PlayersAreShootingLazer = false;
            }
        }

        /// <summary>
        /// Fires from the enemy's X and its Y lowered by half its Frame value, aimed at
        /// player[Cible]'s current position. The enemy's IsFocusing flag is passed through to the
        /// bullet.
        /// </summary>
        public void FireEnemyBulletBlue(int Cible, int iEnemy)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalBlue(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, player[Cible].X, player[Cible].Y, occludersAndEnemies[iEnemy].IsFocusing);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        /// <summary>
        /// Same as FireEnemyBulletBlue, but from an arbitrary point and with focusing always off.
        /// </summary>
        public void FireEnemyBulletBlueFromPoint(int Cible, float X, float Y)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalBlue(X, Y, player[Cible].X, player[Cible].Y, false);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        /// <summary>
        /// Uses a caller-given velocity instead of a target, so several calls with different speeds
        /// build a spread.
        /// </summary>
        public void FireEnemyBulletBlueMulti(int iEnemy, float XSpeed, float YSpeed)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireMultiBlue(
                     occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, XSpeed, YSpeed);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        /// <summary>
        /// Aimed green shot from the enemy's center line, scaled by EnemyBulletScale.
        /// </summary>
        public void FireEnemyBulletGreen(int Cible, int iEnemy, float EnemyBulletScale)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireGreen(
                        occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, player[Cible].X, player[Cible].Y, EnemyBulletScale);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        public void FireEnemyBulletGreenFromPoint(int Cible, float X, float Y, float EnemyBulletScale)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireGreen(X, Y, player[Cible].X, player[Cible].Y, EnemyBulletScale);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        /// <summary>
        /// Overload taking an int scale plus X/Y offsets added to the enemy's origin, for shots
        /// from a point on the sprite.
        /// </summary>
        public void FireEnemyBulletGreen(int Cible, int iEnemy, int EnemyBulletScale, float X, float Y)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireGreen(
                        occludersAndEnemies[iEnemy].X + X, Y + occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, player[Cible].X, player[Cible].Y, EnemyBulletScale);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
            }
        }

        /// <summary>
        /// The origin sits 40 pixels lower than the blue and green shots, and this shot uses the
        /// ElectricWave sound.
        /// </summary>
        public void FireEnemyBulletYellow(int Cible, int iEnemy)
        {

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalYellow(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + (occludersAndEnemies[iEnemy].Frame / 2 + 40), player[Cible].X, player[Cible].Y);
                    soundManager.PlaySound(soundManager.ElectricWave);
                    break;
                }
            }

        }

        /// <summary>
        /// Every active non-occluder enemy fires one yellow bullet at the screen center. Each shot
        /// rescans the pool from slot 0 and plays its own sound. Once the pool is full, the
        /// remaining enemies fire nothing.
        /// </summary>
        public void AllEnemiesFireBulletYellow()
        {

            for (int iOccluder = 0; iOccluder < UserUtilities.MaxElementsLooper; iOccluder++)
            {
                if (occludersAndEnemies[iOccluder].IsActive && occludersAndEnemies[iOccluder].IsEnemy && !occludersAndEnemies[iOccluder].IsOccluder)
                {
                    for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                    {
                        if (!EnemyBullets[i].IsActive)
                        {
                            EnemyBullets[i].FireNormalYellow(occludersAndEnemies[iOccluder].X, occludersAndEnemies[iOccluder].Y + (occludersAndEnemies[iOccluder].Frame / 2 + 40), GameState.GameWidth / 2, GameState.GameHeight / 2);
                            soundManager.PlaySound(soundManager.ElectricWave);
                            break;
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Enemies on the right half fire at BulletAngle + 180 with AngleSens negated, which
        /// mirrors the pattern. Example: width 1280, X = 900 &gt; 640, so it is flipped. The sound
        /// plays only once a free slot is found.
        /// </summary>
        public void FireEnemyBulletPink(int Cible, int iEnemy)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    if (occludersAndEnemies[iEnemy].X > GameState.GameWidth / 2)
                    {
                        EnemyBullets[i].FireNormalPink(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, occludersAndEnemies[iEnemy].BulletAngle + 180, true, true, this, false);

                        EnemyBullets[i].AngleSens = -EnemyBullets[i].AngleSens;
                    }
                    else
                    {
                        EnemyBullets[i].FireNormalPink(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, occludersAndEnemies[iEnemy].BulletAngle, true, true, this, false);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Pink shot through FireFuschia with the angle and time-reversal passed in; this one plays
        /// no sound.
        /// </summary>
        public void FireEnemyBulletPinkNormal(float X, float Y, float AngleAlaCon, bool timeReversed)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireFuschia(X, Y, AngleAlaCon, true, timeReversed, false, this);
                    break;
                }
            }
        }

        /// <summary>
        /// Enemies with BulletsType 4 always get the non-alternate bullet, whatever the caller
        /// asked for.
        /// </summary>
        public void FireEnemyBulletPinkStable(int Cible, int iEnemy, float BulletAngle, bool IsAltBullet)
        {
            if (occludersAndEnemies[iEnemy].BulletsType == 4)
            {
                IsAltBullet = false;
            }
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalPink(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, BulletAngle, false, false, this, IsAltBullet);
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
            }
        }
        public void FireEnemyBulletPinkStable(float X, float Y, float BulletAngle, bool IsAltBullet, bool IsChangeAngle, bool IsBoss, bool inverted)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, IsChangeAngle, IsBoss, this, IsAltBullet, inverted);
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
            }
        }

        /// <summary>
        /// Speed is overwritten after FireNormalPink, so the 5 replaces whatever the fire call set.
        /// </summary>
        public void FireEnemyBulletPinkStableScrollable(int Cible, int iEnemy, float BulletAngle)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalPink(occludersAndEnemies[iEnemy].X, occludersAndEnemies[iEnemy].Y + occludersAndEnemies[iEnemy].Frame / 2, BulletAngle, false, false, this, false);
                    EnemyBullets[i].Speed = 5;
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the stop-angle variant with 64, then sets Speed to 6.
        /// </summary>
        public void FireEnemyBulletPinkStableScrollableXY(float x, float y, float BulletAngle)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalPinkStopAngle(x, y, BulletAngle, false, false, this, false, false, 64);
                    EnemyBullets[i].Speed = 6;
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
            }
        }


        /// <summary>
        /// Uses the miniboss passed in, which shadows the field of the same name, and always fires
        /// the alternate bullet at Speed 8.
        /// </summary>
        public void FireEnemyBulletPinkStableScrollable(int Cible, MiniBoss miniboss, float BulletAngle)
        {
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (!EnemyBullets[i].IsActive)
                {
                    EnemyBullets[i].FireNormalPink(miniboss.X, miniboss.Y, BulletAngle, false, false, this, true);
                    EnemyBullets[i].Speed = 8;
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
            }
        }

    }
}
