/*
 * Runs one frame of a multi-part boss. It derives a phase from remaining Life, runs the movement
 * and firing block for the boss's type within that phase, and then places the collision objects on
 * the moving parts. The type blocks use fBulletDelayTimer, fBulletDelayTimer2 and
 * fBulletDelayTimer3 as schedule clocks, reading and resetting them but never advancing them in
 * this method. The part anchors Xpart1..Xpart7 and YPart1..YPart7 serve as the origins for
 * bullets, spawned enemies and explosions, which go to the GameManager and SoundManager passed in.
 * The shared IsSounding flag stops the boss laser sound from restarting on every call of a firing
 * window. A phase change is handled one call after it happens: the first call in a new phase still
 * sees the old timer values.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Nuclex.Input;
using Steamworks;
#endregion

namespace Overdriven_Reloaded
{
    public partial class Boss
    {
        //boss behaviour
        public void BossBehaviour(GameManager gameManager, SoundManager soundManager, GameTime gameTime, int GameWidth, int GameHeight, int difficulty, int EnemyTimer)
        {
            // An inactive boss does nothing at all here, not even the collision update at the end.
            // An active boss that is dying or dead skips the behaviour below but still has its
            // collision objects repositioned.
            if (IsActive)
            {
                // Phase selection, part destruction, target choice, the per-phase patterns and the
                // part-destroyed override all sit inside this test. Only the collision placement
                // after it also runs for a dying or dead boss.
                if (!IsDying && !IsDead)
                {
                    #region phases du boss
                    // Detects the phase change made on the previous call; because Phase is
                    // recomputed from Life below, the reset happens one call late. Example: Life
                    // falls under two thirds on call N, which sets Phase to 2 and runs the phase 2
                    // block with the old timers. On call N+1 LastPhase is still 1, so all three
                    // timers return to 0, LastPhase becomes 2 and anusSpeed becomes 8 (4 per
                    // phase).
                    if (LastPhase != Phase)
                    {
                        //reset bullet timers
                        fBulletDelayTimer = 0.0f;
                        fBulletDelayTimer2 = 0.0f;
                        fBulletDelayTimer3 = 0.0f;

                        //backup
                        LastPhase = Phase;

                        //turbo
                        anusSpeed = 4 * Phase;
                    }
                    // The Life bands use thresholds truncated to int. Example: iMaxLife 1000 gives
                    // 660 and 330. Life of 661 or more is phase 1, 331 to 660 is phase 2, and 330
                    // or less is phase 3. A Life of exactly 660 is already phase 2.
                    if (Life > (int)(0.66 * iMaxLife))
                    {

                        // While a type 5 boss stays in the top band it draws a new randomShoot
                        // value from rndGen on every call, not only at a transition.
                        if (Type == 5)
                        {
                            randomShoot = rndGen.Next(1, 4);
                        }
                        // This assignment is unconditional, so Life rising back above the
                        // two-thirds mark returns the boss to phase 1. The two lower bands only
                        // ever raise Phase.
                        Phase = 1;

                    }
                    //Boss 2eme phase dans tous les cas
                    else if (Life > (int)(0.33 * iMaxLife) && Life <= (int)(0.66 * iMaxLife))
                    {
                        // The type-specific flags are set only on the call where Phase still holds
                        // 1, so each fires once per entry into this band. Types 2 and 5 get
                        // GoDisapear, and types 4 and 9 get GoOutSide.
                        if (Type == 2 && Phase == 1)
                        {
                            GoDisapear = true;
                        }
                        else if (Type == 4 && Phase == 1)
                        {
                            GoOutSide = true;
                        }
                        else if (Type == 9 && Phase == 1)
                        {
                            GoOutSide = true;
                            // A type 9 boss also switches the game manager to game phase 3 on the
                            // same call it gets GoOutSide. The call repeats only if Phase is back
                            // at 1 when this band is entered again.
                            gameManager.ChangeGamePhase(3);
                        }
                        else if (Type == 5 && Phase == 1)
                        {
                            GoDisapear = true;
                            // Type 5 draws one fresh randomShoot value at this transition, unlike
                            // the per-call draw in the top band.
                            randomShoot = rndGen.Next(1, 4);
                        }

                        // Only raises Phase. A boss already in phase 3, for example after a Type 6
                        // part was destroyed further down, stays in phase 3 while Life sits in
                        // this band.
                        if (Phase < 2)
                        {

                            Phase = 2;
                        }


                    }

                    else if (Life <= (int)(0.33 * iMaxLife))
                    {

                        // These flags need Phase to be exactly 2, so they fire once on the move
                        // from phase 2 to phase 3. If Life drops from the top band to a third or
                        // less within a single call, Phase is still 1 and none of them are set.
                        if (Type == 2 && Phase == 2)
                        {
                            GoDisapear = true;
                        }
                        else if (Type == 4 && Phase == 2)
                        {
                            GoOutSide = true;
                        }
                        else if (Type == 9 && Phase == 2)
                        {
                            GoOutSide = true;
                            // At this second transition type 9 again gets GoOutSide and switches
                            // the game to game phase 3, repeating what happens on entry to phase
                            // 2.
                            gameManager.ChangeGamePhase(3);
                        }
                        else if (Type == 5 && Phase == 2)
                        {
                            GoDisapear = true;
                            randomShoot = rndGen.Next(1, 4);
                        }

                        // Raises Phase to 3. Nothing in this branch lowers it; only the top band
                        // can set it back to 1.
                        if (Phase < 3)
                        {

                            Phase = 3;
                        }
                    }
                    #endregion


                    #region boss bullets explosions SnailoPod
                    // Type 7 sheds parts at fixed Life fractions: part 5 below 80 percent, part 4
                    // below 60, part 3 below 40 and part 2 below 20. Each threshold is truncated
                    // like the phase thresholds, so iMaxLife 1000 gives 800, 600, 400 and 200.
                    if (iType == 7)
                    {
                        // Part 5 explodes for exactly one call. The first call below the threshold
                        // deactivates it and raises IsExploding5; the next call finds the part
                        // inactive and clears the flag.
                        if (Life < (int)(0.8 * iMaxLife) && Part5IsActive)
                        {
                            Part5IsActive = false;
                            IsExploding5 = true;
                        }
                        else if (Life < (int)(0.8 * iMaxLife) && !Part5IsActive)
                        {
                            IsExploding5 = false;
                        }

                        // For parts 4, 3 and 2 this method only deactivates the part and, on later
                        // calls, clears the matching IsExploding flag. It does not raise those
                        // flags itself.
                        if (Life < (int)(0.6 * iMaxLife) && Part4IsActive)
                        {
                            Part4IsActive = false;
                        }
                        else if (Life < (int)(0.6 * iMaxLife) && !Part4IsActive)
                        {
                            IsExploding4 = false;
                        }

                        if (Life < (int)(0.4 * iMaxLife) && Part3IsActive)
                        {
                            Part3IsActive = false;
                        }
                        else if (Life < (int)(0.4 * iMaxLife) && !Part3IsActive)
                        {
                            IsExploding3 = false;
                        }

                        if (Life < (int)(0.2 * iMaxLife) && Part2IsActive)
                        {
                            Part2IsActive = false;
                        }
                        else if (Life < (int)(0.2 * iMaxLife) && !Part2IsActive)
                        {
                            IsExploding2 = false;
                        }

                        // only if necessary
                        if (IsExploding2 || IsExploding3 || IsExploding4 || IsExploding5)
                        {
                            // The enclosing test guarantees one flag is set, so the first pass
                            // takes a branch and breaks. Each call therefore activates one
                            // explosion, at index 0, and plays one small explosion sound, for the
                            // lowest-numbered exploding part (2 before 3 before 4 before 5).
                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                            {
                                if (IsExploding2)
                                {
                                    // The explosion is placed at the exploding part's anchor
                                    // coordinates.
                                    gameManager.Explosions[i].Activate(Xpart2, YPart2);
                                    soundManager.PlaySound(soundManager.ExplosionLittleSound[0]);
                                    break;
                                }
                                else if (IsExploding3)
                                {
                                    gameManager.Explosions[i].Activate(Xpart3, YPart3);
                                    soundManager.PlaySound(soundManager.ExplosionLittleSound[0]);
                                    break;
                                }
                                else if (IsExploding4)
                                {
                                    gameManager.Explosions[i].Activate(Xpart4, YPart4);
                                    soundManager.PlaySound(soundManager.ExplosionLittleSound[0]);
                                    break;
                                }
                                else if (IsExploding5)
                                {
                                    gameManager.Explosions[i].Activate(Xpart5, YPart5);
                                    soundManager.PlaySound(soundManager.ExplosionLittleSound[0]);
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    //player choice
                    if (!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead)
                    {

                        // Re-targets when the current target is inactive or dead, drawing an index
                        // with bounds 0 and 5. The retry loop runs only while at least one of
                        // players 1 to 4 is active and gives up after 30 extra draws, so the final
                        // choice can still be an inactive player.
                        ChosenPlayer = rndGen.Next(0, 5);
                        // The counter is reset here so every re-targeting gets its own full set of
                        // 30 retries.
                        countertostop = 0;
                        // Player 0 is not part of the test for remaining active players. If only
                        // player 0 is active, no retries happen and the single draw above stands.
                        while ((!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead) && (gameManager.player[1].IsActive || gameManager.player[2].IsActive || gameManager.player[3].IsActive || gameManager.player[4].IsActive) && countertostop < 30)
                        {
                            ChosenPlayer = rndGen.Next(0, 5);
                            countertostop++;
                        }
                    }

                    //deplacement
                    switch (Phase)
                    {
                        // Phase 1 patterns. Each block below tests iType, or Type for the organic
                        // boss, on its own rather than through else-if, so a block runs whenever
                        // its type value matches.
                        case 1:
                            #region Boss parts 1 to 3 canons
                            // Type 1, phase 1: a slow descent to Y 50 and a 1-pixel-per-call
                            // patrol between X 480 and 800. The timer cycle fires aimed green
                            // shots, then a blue volley, plus spawned enemies and pink fans at
                            // high difficulty.
                            if (iType == 1)
                            {

                                if (iType == 1)
                                {
                                    DeltaPart2And3 += Senspart2And3;
                                    DeltaPart2And3 -= Senspart2And3;

                                    if (DeltaPart2And3 >= 300)
                                        Senspart2And3 = -1;
                                    else if (DeltaPart2And3 <= 20)
                                        Senspart2And3 = 1;
                                }

                                //Part 1
                                if (YPart1 < 50)
                                {
                                    // Entry: while part 1 is above Y 50 it moves down 1 pixel per
                                    // call and the direction is forced rightward, so the
                                    // horizontal sweep starts toward the right once the part
                                    // arrives.
                                    YPart1 += 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                // Horizontal patrol starts only once part 1 has reached Y 50.
                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                // The bounds are checked after the move, so the part reverses on
                                // the call it reaches 800 or 480. With a 1-pixel step it stays
                                // inside 480..800 once it is in that range.
                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                // Firing is allowed only while part 1's anchor is inside a fixed
                                // 0..720 vertical band and inside the game width. GameHeight is
                                // not used for this test.
                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // Timer cycle: 0.9 to 1.0 fires green shots, 1.5 or more fires
                                    // the blue volley and resets the timer, and anything else
                                    // clears IsSounding. Window shots repeat on every call while
                                    // the timer is inside the window. If the timer advances by
                                    // 1/60 per call, that is about six green volleys.
                                    if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1.0f)
                                    {
                                        Part1IsFiring = true;

                                        // IsSounding limits the laser sound to one play per
                                        // window. It is set after the volley and cleared only by
                                        // the else branch, so the sound plays again only after the
                                        // timer has passed through a gap between windows.
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        Part2IsFiring = true;
                                        Part3IsFiring = true;
                                        // Green shots leave parts 2 and 3 from 270 pixels below
                                        // their anchors, aimed at ChosenPlayer, with 4.0f as the
                                        // fourth argument.
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 270, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 270, 4.0f, gameManager);
                                        IsSounding = true;
                                    }

                                    else if (fBulletDelayTimer >= 1.5f)
                                    {
                                        // The boss laser sound here depends on IsSounding, while
                                        // the enemy laser sound on the next line plays on every
                                        // blue volley.
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        soundManager.PlaySound(soundManager.EnemyLazerSound);
                                        // Each lower part fires two blue shots, one at its anchor
                                        // and one 40 pixels below; the last argument is the part
                                        // number (4 or 5).
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4 + 40, gameManager, 4);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5 + 40, gameManager, 5);

                                        // Difficulty 3 or more adds two spawned enemies at parts 5
                                        // and 4 and a four-bullet pink fan to the blue volley.
                                        if (iType == 1 && difficulty >= 3)
                                        {
                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                // Takes the first inactive slot in the shared
                                                // occludersAndEnemies pool; if all MaxElementsLooper
                                                // slots are active, no enemy spawns. Generate
                                                // receives only the X position, so Y is set
                                                // afterwards, after the target choice and the type
                                                // 54 setup.
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart5;
                                                    break;
                                                }
                                            }

                                            // The search restarts at index 0. It lands on a
                                            // different slot only if the slot filled by the first
                                            // loop now reports IsActive true.
                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart4;
                                                    break;
                                                }
                                            }

                                            if (difficulty >= 2)
                                            {
                                                // Fixed-angle pink shots from parts 5 and 4 with
                                                // angle arguments 90, 90, 45 and 135, unlike the
                                                // aimed green and blue shots.
                                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                            }

                                        }


                                        // Restarting the timer closes the cycle: green at 0.9,
                                        // blue at 1.5, then back to 0. IsSounding stays true until
                                        // the next gap call clears it.
                                        fBulletDelayTimer = 0.0f;
                                        IsSounding = true;
                                    }

                                    else
                                    {
                                        // Calls between windows, such as one with the timer at
                                        // 1.2, clear IsSounding so the next window plays the sound
                                        // again.
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            #region Boss moving canons
                            // Type 3, phase 1: a faster entry and a 4-pixel patrol, with three
                            // rate-limited firing windows in each timer cycle.
                            if (iType == 3)
                            {

                                if (YPart1 < 50)
                                {
                                    // While part 1 is above Y 50 it first moves down 8 pixels with
                                    // both direction flags cleared. The second entry test below
                                    // then adds 1 pixel and sets rightward only if the part is
                                    // still above 50. Example: Y 40 becomes 49 with GoRight set;
                                    // on the next call 49 becomes 57 with both flags cleared, so
                                    // horizontal motion depends on the 480 and 800 bound checks.
                                    YPart1 += 8;
                                    GoRight = false;
                                    GoLeft = false;
                                }

                                if (iType == 1)
                                {
                                    DeltaPart2And3 += Senspart2And3;

                                    DeltaPart2And3 -= Senspart2And3;

                                    if (DeltaPart2And3 >= 400)
                                        Senspart2And3 = -1;
                                    else if (DeltaPart2And3 <= 20)
                                        Senspart2And3 = 1;
                                }



                                //Part 1
                                if (YPart1 < 50)
                                {
                                    YPart1 += 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    // The patrol step is 4 pixels per call. Because the bounds are
                                    // checked after the move, the part can pass 800 or 480 by up
                                    // to 3 pixels before it reverses.
                                    Xpart1 += 4;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 4;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // Inside each window, fBulletDelayTimer2 limits volleys to one
                                    // per 0.1 of that timer and is cleared after each. The windows
                                    // are 0.9..1.0 for green shots from parts 2 and 3, 1.1..1.4
                                    // for a yellow fan from parts 4 and 5, and 1.5 or more for
                                    // green shots from parts 4 and 5 plus the cycle reset.
                                    if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1.0f)
                                    {
                                        if (fBulletDelayTimer2 >= 0.1f)
                                        {

                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            Part2IsFiring = true;
                                            Part3IsFiring = true;
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 4.0f, gameManager);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 4.0f, gameManager);
                                            fBulletDelayTimer2 = 0.0f;
                                        }
                                    }
                                    else if (fBulletDelayTimer >= 1.1f && fBulletDelayTimer <= 1.4f)
                                    {
                                        if (fBulletDelayTimer2 >= 0.1f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }

                                            // Yellow fixed-angle shots from parts 5 and 4 with
                                            // angle arguments 90, 90, 45 and 135. All four part
                                            // firing flags are raised in this window.
                                            WorldBossFireEnemyBulletYellowStable(Xpart5, YPart5, 90, gameManager);
                                            WorldBossFireEnemyBulletYellowStable(Xpart4, YPart4, 90, gameManager);
                                            WorldBossFireEnemyBulletYellowStable(Xpart5, YPart5, 45, gameManager);
                                            WorldBossFireEnemyBulletYellowStable(Xpart4, YPart4, 135, gameManager);
                                            Part2IsFiring = true;
                                            Part3IsFiring = true;
                                            Part4IsFiring = true;
                                            Part5IsFiring = true;
                                            fBulletDelayTimer2 = 0.0f;
                                        }
                                    }

                                    else if (fBulletDelayTimer >= 1.5f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }

                                        // The closing volley has no fBulletDelayTimer2 gate; it
                                        // fires once and the timer reset ends the cycle.
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 4.0f, gameManager);
                                        Part4IsFiring = true;
                                        Part5IsFiring = true;

                                        fBulletDelayTimer = 0.0f;
                                    }
                                    else
                                    {
                                        // Reached before 0.9 and in the gaps 1.0..1.1 and
                                        // 1.4..1.5, clearing IsSounding for the next window.
                                        IsSounding = false;
                                    }
                                }

                            }


                            #endregion
                            #region Boss parts 2 to 5 pinky laz black overdriven
                            // Type 2, phase 1: moves down 2 pixels per call to Y 300 and patrols 1
                            // pixel between 480 and 800. It fires two rotated crosses and a blue
                            // volley, and at difficulty 2 or more spawns an enemy at each of parts
                            // 2 to 5.
                            if (iType == 2)
                            {
                                //Parts 1
                                if (YPart1 < 300)
                                {
                                    YPart1 += 2;
                                    GoRight = true;
                                    GoLeft = false;
                                }


                                if (YPart1 >= 300 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 300 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // Each cross window (1.6..1.7 and 2.6..2.7) fires on every
                                    // call inside it. The four pink shots use fRotation truncated
                                    // to int, then reduced by 0, 90, 180 and 270, one per part;
                                    // for example, 30.7 gives 30, -60, -150 and -240. This method
                                    // reads fRotation but does not change it.
                                    if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer < 1.7f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                        IsSounding = true;
                                    }
                                    else if (fBulletDelayTimer >= 2.6f && fBulletDelayTimer < 2.7f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                        IsSounding = true;
                                    }

                                    else if (fBulletDelayTimer >= 4.0f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.EnemyLazerSound);

                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2, YPart2, gameManager, 2);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3, YPart3, gameManager, 3);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);

                                        if (difficulty >= 2)
                                        {
                                            // Four separate first-free-slot searches place type 54
                                            // enemies at parts 2, 3, 4 and 5. Each search spawns
                                            // at most one enemy, and none spawns when the pool has
                                            // no inactive slot.
                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart2, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart2;
                                                    break;
                                                }
                                            }

                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart3, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart3;
                                                    break;
                                                }
                                            }

                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart4;
                                                    break;
                                                }
                                            }

                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart5;
                                                    break;
                                                }
                                            }
                                        }
                                        IsSounding = true;
                                        fBulletDelayTimer = 0.0f;
                                    }

                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }

                            }
                            #endregion
                            #region Boss lazpods
                            // Type 4, phase 1: moves down 2 pixels per call to Y 120 and patrols 4
                            // pixels between 480 and 800, firing from six points mirrored between
                            // parts 3 and 2.
                            if (iType == 4)
                            {
                                if (YPart1 < 120)
                                {
                                    YPart1 += 2;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 120 && GoRight == true)
                                {
                                    Xpart1 += 4;
                                }

                                if (YPart1 >= 120 && GoLeft == true)
                                {
                                    Xpart1 -= 4;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }


                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // A narrow window, 0.05 wide, fires six aimed green shots.
                                    // They leave points left of part 3 and right of part 2 at
                                    // horizontal offsets 160, 292 and 414 and vertical offsets
                                    // 180, 120 and 42, so the pattern is mirror-symmetric between
                                    // the two parts.
                                    if (fBulletDelayTimer >= 2.55f && fBulletDelayTimer < 2.6f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 160, YPart3 + 180, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 292, YPart3 + 120, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 414, YPart3 + 42, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 160, YPart2 + 180, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 292, YPart2 + 120, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 414, YPart2 + 42, 4.0f, gameManager);
                                        IsSounding = true;
                                    }
                                    else if (fBulletDelayTimer >= 3.0f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        if (difficulty >= 2)
                                        {
                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart2 - 20, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart2 + 150;
                                                    break;
                                                }
                                            }

                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart3 + 20, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart3 + 150;
                                                    break;
                                                }
                                            }
                                        }


                                        // These two spawns sit outside the difficulty test, so
                                        // every difficulty gets them.
                                        for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                        {
                                            if (gameManager.occludersAndEnemies[i].IsActive == false)
                                            {
                                                gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, 54);
                                                gameManager.occludersAndEnemies[i].Y = YPart4 + 200;
                                                break;
                                            }
                                        }

                                        for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                        {
                                            if (gameManager.occludersAndEnemies[i].IsActive == false)
                                            {
                                                gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, 54);
                                                gameManager.occludersAndEnemies[i].Y = YPart5 + 200;
                                                break;
                                            }
                                        }

                                        soundManager.PlaySound(soundManager.EnemyLazerSound);

                                        // Blue shots from the three points left of part 3 carry
                                        // part number 3, and those right of part 2 carry part
                                        // number 2.
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3 - 160, YPart3 + 180, gameManager, 3);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3 - 292, YPart3 + 120, gameManager, 3);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3 - 414, YPart3 + 42, gameManager, 3);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2 + 160, YPart2 + 180, gameManager, 2);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2 + 292, YPart2 + 120, gameManager, 2);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2 + 414, YPart2 + 42, gameManager, 2);

                                        IsSounding = true;
                                        fBulletDelayTimer = 0.0f;
                                    }

                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            #region Boss_Othincine
                            // Type 5, phase 1: moves down 2 pixels per call to Y 360 and patrols 1
                            // pixel between 480 and 800. It fires random pink patterns in four
                            // short windows and a pink chaos burst at the end of each cycle.
                            if (iType == 5)
                            {
                                //Parts 1
                                if (YPart1 < 360)
                                {
                                    YPart1 += 2;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 360 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 360 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // AngleALaCon grows by 2 on every call while the boss is on
                                    // screen and does not wrap in this block.
                                    AngleALaCon += 2;

                                    // Four 0.1-wide windows, at 1.0, 1.6, 2.0 and 2.6, call
                                    // RandomShootPinkStableBOSS_GHOST on each call inside them. At
                                    // 3.0 or more the cycle ends with the chaos burst (difficulty
                                    // 2 or more) and a timer reset.
                                    if (fBulletDelayTimer >= 1.0f && fBulletDelayTimer < 1.1f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        RandomShootPinkStableBOSS_GHOST(gameManager);
                                    }
                                    else if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer < 1.7f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        RandomShootPinkStableBOSS_GHOST(gameManager);
                                        IsSounding = true;
                                    }
                                    else if (fBulletDelayTimer >= 2.0f && fBulletDelayTimer < 2.1f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        RandomShootPinkStableBOSS_GHOST(gameManager);
                                        IsSounding = true;
                                    }
                                    else if (fBulletDelayTimer >= 2.6f && fBulletDelayTimer < 2.7f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        RandomShootPinkStableBOSS_GHOST(gameManager);
                                        IsSounding = true;
                                    }
                                    else if (fBulletDelayTimer >= 3.0f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        if (difficulty >= 2)
                                        {
                                            // The chaos shots go through MiniBoss and start from
                                            // parts 2 to 5, using each part's spotlight angle
                                            // shifted by -15, -5, +5 and +15, which fans the four
                                            // streams apart. The last argument is true for each.
                                            MiniBoss.WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager, spotlightAngle2 - 15.0f, true);
                                            MiniBoss.WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager, spotlightAngle3 - 5.0f, true);
                                            MiniBoss.WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager, spotlightAngle4 + 5.0f, true);
                                            MiniBoss.WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager, spotlightAngle5 + 15.0f, true);
                                        }
                                        IsSounding = true;
                                        fBulletDelayTimer = 0.0f;
                                    }

                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            #region Boss_BOSS_GALLEON
                            // Type 6, phase 1 uses fBulletDelayTimer as a 28-long movement script.
                            // Below 10 the parts bob and sweep, 10 to 15 bob only, 15 to 20 sweep
                            // only, and 20 to 28 drift along the spotlight angles. At 28 a reset
                            // puts both parts back above the screen. Firing runs on
                            // fBulletDelayTimer2, independent of the script.
                            if (iType == 6)
                            {

                                if (fBulletDelayTimer < 10)
                                {
                                    // DeltaPart2And3 moves by 1 per call and turns at 300 and 20.
                                    // Example: at 299 going up it becomes 300 and the step flips
                                    // to -1; it then counts down to 20, where the step flips back
                                    // to 1.
                                    DeltaPart2And3 += Senspart2And3;

                                    if (DeltaPart2And3 >= 300)
                                        Senspart2And3 = -1;
                                    else if (DeltaPart2And3 <= 20)
                                        Senspart2And3 = 1;

                                    // Vertical bob for both parts together: 4 pixels down while
                                    // GoDown is set and Y is below 200, otherwise 1 pixel up while
                                    // Y is above 70, with the direction flipping at 70 and 200.
                                    if (YPart1 < 200 && GoDown == true)
                                    {
                                        YPart1 += 4;
                                        YPart2 += 4;
                                    }
                                    else if (YPart1 > 70 && GoDown == false)
                                    {
                                        YPart1 -= 1;
                                        YPart2 -= 1;
                                    }

                                    if (YPart1 <= 70)
                                    {
                                        GoDown = true;
                                    }
                                    else if (YPart1 >= 200)
                                    {
                                        GoDown = false;
                                    }



                                    //Part 1
                                    if (YPart1 < 360)
                                    {
                                        // This entry step also applies on every call while part 1
                                        // is below Y 360, on top of the bob, so the moves combine.
                                        // The parts go down 6 per call while descending and 1 per
                                        // call (1 up, 2 down) after the bob turns at 200. Once
                                        // part 1 reaches 360 it alternates between 360 and 361.
                                        YPart1 += 2;
                                        YPart2 += 2;
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    // Part 2 moves opposite to part 1 horizontally: each 1-pixel
                                    // step right for part 1 is a 1-pixel step left for part 2, and
                                    // the reverse.
                                    if (YPart1 >= 360 && GoRight == true)
                                    {
                                        Xpart1 += 1;
                                        Xpart2 -= 1;
                                    }

                                    if (YPart1 >= -360 && GoLeft == true)
                                    {
                                        Xpart1 -= 1;
                                        Xpart2 += 1;
                                    }

                                    // Part 1 turns at half the game width minus 300 and at 300;
                                    // with GameWidth 1280 that is the range 300..340. The reset
                                    // places the parts at 300 and GameWidth - 300, and opposite
                                    // steps keep their sum equal to GameWidth, so they stay
                                    // mirrored about the centre.
                                    if (Xpart1 >= (GameWidth / 2) - 300)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 300)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }
                                }
                                else if (fBulletDelayTimer < 15)
                                {
                                    // From 10 to 15 only the bob and the DeltaPart2And3
                                    // oscillation run, so the sweep pauses. Starting near 360, the
                                    // bob's upward branch lifts both parts 1 pixel per call toward
                                    // 70.
                                    DeltaPart2And3 += Senspart2And3;

                                    if (DeltaPart2And3 >= 300)
                                        Senspart2And3 = -1;
                                    else if (DeltaPart2And3 <= 20)
                                        Senspart2And3 = 1;

                                    if (YPart1 < 200 && GoDown == true)
                                    {
                                        YPart1 += 4;
                                        YPart2 += 4;
                                    }
                                    else if (YPart1 > 70 && GoDown == false)
                                    {
                                        YPart1 -= 1;
                                        YPart2 -= 1;
                                    }

                                    if (YPart1 <= 70)
                                    {
                                        GoDown = true;
                                    }
                                    else if (YPart1 >= 200)
                                    {
                                        GoDown = false;
                                    }
                                }
                                else if (fBulletDelayTimer < 20)
                                {

                                    // From 15 to 20 only the entry step and the sweep run, so both
                                    // parts move back down 2 pixels per call to 360 before
                                    // sweeping again.
                                    if (YPart1 < 360)
                                    {
                                        YPart1 += 2;
                                        YPart2 += 2;
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 >= 360 && GoRight == true)
                                    {
                                        Xpart1 += 1;
                                        Xpart2 -= 1;
                                    }

                                    if (YPart1 >= -360 && GoLeft == true)
                                    {
                                        Xpart1 -= 1;
                                        Xpart2 += 1;
                                    }

                                    if (Xpart1 >= (GameWidth / 2) - 300)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 300)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }
                                }
                                else if (fBulletDelayTimer < 28)
                                {

                                    // From 20 to 28 DeltaPart2And3 drops by 8 per call until it is
                                    // -400 or below. Both parts drift 6 pixels per call along
                                    // their spotlight angles while part 1 is above GameHeight plus
                                    // its texture height. Math.Sin and Math.Cos take radians and
                                    // each component is truncated. Right after a reset, an angle
                                    // of 90 gives sin about 0.894 and cos about -0.448, so each
                                    // call moves 5 down and 2 left.
                                    if (DeltaPart2And3 > -400)
                                        DeltaPart2And3 -= 8;

                                    if (YPart1 < GameHeight + TexturePartie1.Height)
                                    {
                                        YPart1 += (int)(Math.Sin(spotlightAngle1) * 6);
                                        YPart2 += (int)(Math.Sin(spotlightAngle2) * 6);
                                        Xpart1 += (int)(Math.Cos(spotlightAngle1) * 6);
                                        Xpart2 += (int)(Math.Cos(spotlightAngle2) * 6);
                                    }
                                }
                                else if (fBulletDelayTimer >= 28)
                                {
                                    // At 28 the script restarts. The timer returns to 0, the
                                    // direction flags are cleared, and both parts are placed 400
                                    // pixels above the top at X 300 and GameWidth - 300 with both
                                    // spotlight angles at 90. The next call begins the first
                                    // stage's descent.
                                    fBulletDelayTimer = 0;
                                    GoRight = false;
                                    GoLeft = false;
                                    GoDown = false;
                                    YPart1 = -400;
                                    YPart2 = -400;
                                    Xpart1 = 300;
                                    Xpart2 = GameWidth - 300;
                                    spotlightAngle1 = 90;
                                    spotlightAngle2 = 90;
                                }



                                // Every 0.5 of fBulletDelayTimer2, in every stage of the script,
                                // each part fires two fixed-angle pink shots and one blue shot.
                                // Part 2's pink offsets mirror part 1's (+256 and -96 become -256
                                // and +96), and its angle is 180 minus spotlightAngle2.
                                if (fBulletDelayTimer2 >= 0.5f)
                                {
                                    if (IsSounding == false)
                                    {
                                        soundManager.PlaySound(soundManager.BossLazerSound);
                                        IsSounding = true;
                                    }
                                    WorldBossFireEnemyBulletPinkStable(Xpart1 + 256, YPart1, spotlightAngle1, gameManager);
                                    // Each blue shot starts 180 pixels from its part along the
                                    // spotlight angle and heads for a fixed point. That point is
                                    // the horizontal centre of GameState.GameWidth, at
                                    // GameState.GameHeight minus Senspart2And3, so it is 1 above
                                    // or 1 below GameHeight depending on the oscillation
                                    // direction.
                                    WorldBossFireEnemyBulletBlueWithoutChosenPlayer(Xpart1 + (int)(Math.Cos(spotlightAngle1) * 180), YPart1 + (int)(Math.Sin(spotlightAngle1) * 180), (GameState.GameWidth / 2), GameState.GameHeight - Senspart2And3, gameManager);
                                    WorldBossFireEnemyBulletPinkStable(Xpart1 - 96, YPart1 + 226, spotlightAngle1, gameManager);
                                    WorldBossFireEnemyBulletPinkStable(Xpart2 - 256, YPart2, 180 - spotlightAngle2, gameManager);
                                    WorldBossFireEnemyBulletBlueWithoutChosenPlayer(Xpart2 + (int)(Math.Cos(spotlightAngle2) * 180), YPart2 + (int)(Math.Sin(spotlightAngle2) * 180), (GameState.GameWidth / 2), GameState.GameHeight - Senspart2And3, gameManager);
                                    WorldBossFireEnemyBulletPinkStable(Xpart2 + 96, YPart2 + 226, 180 - spotlightAngle2, gameManager);
                                    // ANGLE_DU_BALAI steps through 0, 5, 10, 15 and 20, wrapping
                                    // to 0 when it would reach 25. The shots in this block do not
                                    // read it.
                                    ANGLE_DU_BALAI += 5;
                                    if (ANGLE_DU_BALAI > 20)
                                    {
                                        ANGLE_DU_BALAI = 0;
                                    }
                                    fBulletDelayTimer2 = 0;

                                }

                            }
                            #endregion


                            #region BossOrganic
                            // The organic boss hands its movement to boss_organic_Moves in every
                            // phase; its collision objects are set up after the phase switch.
                            if (Type == 8)
                            {
                                boss_organic_Moves(gameTime, gameManager);
                            }
                            #endregion
                            #region SnailoGnon
                            // Type 9, phase 1 is a sequence driven by fireCounter. A mirrored
                            // sweeping spray runs until the counter reaches COMMANDER_DRUUCK,
                            // quiet steps count up to 12 (at 0.2 and then 0.1 spacing), three
                            // aimed pairs fire while the boss patrols, and then the sequence
                            // resets.
                            if (iType == 9)
                            {

                                // While part 1 is above Y 128 it moves down 8 pixels per call, and
                                // the timers, counter and AngleALaCon are held at their starting
                                // values, so the sequence starts only once the boss is in place.
                                if (YPart1 < 128)
                                {
                                    YPart1 += 8;
                                    GoRight = true;
                                    GoLeft = false;
                                    fBulletDelayTimer = 0;
                                    fBulletDelayTimer2 = 0;
                                    fBulletDelayTimer3 = 0;
                                    fireCounter = 0;
                                    AngleALaCon = 90;
                                }
                                else if (fireCounter < COMMANDER_DRUUCK)
                                {
                                    // During the spray and quiet stages part 1 moves toward the
                                    // horizontal centre by 1 pixel per call and stops on it.
                                    // GameWidth / 2 is integer division, so 1281 gives 640.
                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;

                                    }
                                    if (Xpart1 < GameWidth / 2)
                                    {
                                        Xpart1 += 1;

                                    }
                                    // A spray volley fires every 0.125 of fBulletDelayTimer2. Each
                                    // volley advances AngleALaCon and fireCounter and clears the
                                    // timer.
                                    if (fBulletDelayTimer2 >= 0.125f)
                                    {
                                        AngleALaCon += 5;
                                        // AngleALaCon starts at 90 and rises by 5 per volley: 95,
                                        // 100 and so on up to 150. The next step, 155, wraps to 0,
                                        // so that volley fires at 0 and the climb starts again.
                                        if (AngleALaCon > 150)
                                        {
                                            AngleALaCon = 0;
                                        }
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        // Right-side emitters fire at 180 minus fireRotationSens
                                        // times the angle, and left-side emitters at
                                        // fireRotationSens times the angle, so each pair of angles
                                        // adds up to 180. fireRotationSens is read here but not
                                        // changed.
                                        WorldBossFireEnemyBulletPinkStable(Xpart1 + 56, YPart1 + 83, 180 - fireRotationSens * AngleALaCon, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart1 + 112, YPart1 + 57, 180 - fireRotationSens * AngleALaCon, gameManager);


                                        WorldBossFireEnemyBulletPinkStable(Xpart1 - 56, YPart1 + 83, fireRotationSens * AngleALaCon, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart1 - 112, YPart1 + 57, fireRotationSens * AngleALaCon, gameManager);
                                        fireCounter++;
                                        fBulletDelayTimer2 = 0;

                                    }
                                }
                                else if (fireCounter < 11)
                                {
                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;

                                    }
                                    if (Xpart1 < GameWidth / 2)
                                    {
                                        Xpart1 += 1;

                                    }
                                    // Quiet stage: no shots; the counter advances once per 0.2 of
                                    // fBulletDelayTimer2 until it reaches 11. This stage is
                                    // reached only if COMMANDER_DRUUCK is below 11; with 11 or
                                    // more, the spray runs until that count and this stage is
                                    // skipped.
                                    if (fBulletDelayTimer2 >= 0.2f)
                                    {
                                        fireCounter++;
                                        fBulletDelayTimer2 = 0;
                                    }
                                }

                                else if (fireCounter < 12)
                                {
                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;

                                    }
                                    if (Xpart1 < GameWidth / 2)
                                    {
                                        Xpart1 += 1;

                                    }

                                    // A single 0.1 step moves the counter from 11 to 12 before the
                                    // patrol stage.
                                    if (fBulletDelayTimer2 >= 0.1f)
                                    {
                                        fireCounter++;
                                        fBulletDelayTimer2 = 0;
                                    }
                                }





                                else if (fireCounter < 15)
                                {
                                    // Patrol stage: part 1 moves 4 pixels per call between 480 and
                                    // 800. It keeps its current direction, which this block last
                                    // set to rightward during the entry descent.
                                    if (GoRight == true)
                                    {
                                        Xpart1 += 4;

                                    }
                                    if (GoLeft == true)
                                    {
                                        Xpart1 -= 4;

                                    }
                                    if (Xpart1 >= 800)
                                    {
                                        GoRight = false;
                                        GoLeft = true;

                                    }
                                    if (Xpart1 <= 480)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    // Three aimed green pairs, one per 0.5 of fBulletDelayTimer2,
                                    // leave points 60 pixels either side of part 1 and 244 pixels
                                    // below it. They move the counter from 12 to 15.
                                    if (fBulletDelayTimer2 >= 0.5f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + 60, YPart1 + 244, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 - 60, YPart1 + 244, 4.0f, gameManager);
                                        fireCounter++;
                                        fBulletDelayTimer2 = 0;

                                    }
                                }
                                else
                                {
                                    // At 15 the counter, AngleALaCon and all timers return to
                                    // their starting values and the sequence restarts with the
                                    // spray. The entry step does not repeat because part 1 is
                                    // already at Y 128 or more.
                                    fireCounter = 0;
                                    AngleALaCon = 90;
                                    fBulletDelayTimer3 = 0;
                                    fBulletDelayTimer2 = 0;
                                    fBulletDelayTimer = 0;
                                }




                            }
                            #endregion
                            #region boss SnailoPod
                            // Type 7, phase 1: moves down 1 pixel per call to Y 50 and patrols 1
                            // pixel between 480 and 800. A continuous two-way spray runs alongside
                            // a timer cycle of laser, green and pink shots.
                            if (iType == 7)
                            {
                                DeltaPart2And3 += Senspart2And3;
                                DeltaPart2And3 -= Senspart2And3;

                                if (DeltaPart2And3 >= 300)
                                    Senspart2And3 = -1;
                                else if (DeltaPart2And3 <= 20)
                                    Senspart2And3 = 1;

                                if (YPart1 < 50)
                                {
                                    YPart1 += 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // Every 0.25 of fBulletDelayTimer2, part 1 fires one pink shot
                                    // from 128 pixels below its anchor at ANGLE_DU_BALAI and one
                                    // from 128 above at 180 minus that angle. The angle steps by
                                    // 10 from 0 to 180 and wraps to 0 once past 180, so 19 angles
                                    // repeat.
                                    if (fBulletDelayTimer2 >= 0.25f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1 + 128, ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1 - 128, 180 - ANGLE_DU_BALAI, gameManager);
                                        ANGLE_DU_BALAI += 10;
                                        if (ANGLE_DU_BALAI > 180)
                                        {
                                            ANGLE_DU_BALAI = 0;
                                        }
                                        fBulletDelayTimer2 = 0;

                                    }

                                    // The windows are tested in this order, so a shared edge goes
                                    // to the earlier test: a timer of exactly 1.2 gets the violet
                                    // laser, and exactly 1.0 gets the 0.8..1.0 volley. The cycle
                                    // is green volleys from 0.8, more green from 1.0, the laser
                                    // from 1.2, a gap from 1.4, then a pink fan and reset at 1.5.
                                    if (fBulletDelayTimer >= 1.2f && fBulletDelayTimer <= 1.4f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        // A violet laser from part 3 aimed at ChosenPlayer, with
                                        // 3.0f, 5 and true as the remaining arguments.
                                        WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart3, YPart3, 3.0f, gameManager, 5, true);

                                        IsSounding = true;
                                    }

                                    else if (fBulletDelayTimer >= 0.8f && fBulletDelayTimer <= 1.0f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        IsFiring4 = true;
                                        IsFiring5 = true;

                                        // On each call of this window part 3 fires two green shots
                                        // with identical arguments. Parts 4 and 5 fire from 460
                                        // pixels below their anchors, with 1 and false as the last
                                        // two arguments.
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 3.0f, gameManager, 5, true);

                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4 + 460, 4.0f, gameManager, 1, false);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5 + 460, 4.0f, gameManager, 1, false);



                                    }

                                    else if (fBulletDelayTimer >= 01.0f && fBulletDelayTimer <= 1.2f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        IsFiring6 = true;
                                        IsFiring7 = true;
                                        // Parts 6 and 7 fire from 420 pixels below their anchors,
                                        // and IsFiring6 and IsFiring7 are raised.
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart6, YPart6 + 420, 4.0f, gameManager, 1, false);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart7, YPart7 + 420, 4.0f, gameManager, 1, false);
                                    }

                                    else if (fBulletDelayTimer >= 1.5f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        // Closing fan: three pink shots from part 3 with angle
                                        // arguments 90, 45 and 135, then the timer reset.
                                        WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, 45, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, 135, gameManager);
                                        IsSounding = true;

                                        fBulletDelayTimer = 0.0f;
                                    }

                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion

                            break;
                        // Phase 2 patterns, again one block per type test.
                        case 2:
                            #region Boss parts 1 to 3 canons
                            // Type 1, phase 2 keeps the phase 1 movement and adds pink fans.
                            // Difficulty decides which of two overlapping windows takes the
                            // 1.2..1.4 range.
                            if (iType == 1)
                            {
                                if (iType == 1)
                                {
                                    DeltaPart2And3 += Senspart2And3;

                                    DeltaPart2And3 -= Senspart2And3;

                                    if (DeltaPart2And3 >= 300)
                                        Senspart2And3 = -1;
                                    else if (DeltaPart2And3 <= 20)
                                        Senspart2And3 = 1;
                                }

                                //Part 1
                                if (YPart1 < 50)
                                {
                                    YPart1 += 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // The green window matches phase 1, except that IsSounding is
                                    // set inside its own test.
                                    if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1.0f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        Part2IsFiring = true;
                                        Part3IsFiring = true;
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 270, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 270, 4.0f, gameManager);
                                    }

                                    else if (difficulty >= 2 && fBulletDelayTimer >= 1.2f && fBulletDelayTimer <= 1.4f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }

                                        soundManager.PlaySound(soundManager.EnemyLazerSound);


                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                    }

                                    else if (fBulletDelayTimer >= 1.35f && fBulletDelayTimer <= 1.4f)
                                    {
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                        IsSounding = true;
                                    }

                                    else if (fBulletDelayTimer >= 1.8f)
                                    {
                                        // At 1.8 or more a final pink fan fires, followed by
                                        // spawns at difficulty 3 or more and blue shots at
                                        // difficulty 2 or more, and then the timer resets. The
                                        // cycle here is 1.8 long instead of 1.5.
                                        if (IsSounding == false)
                                            soundManager.PlaySound(soundManager.BossLazerSound);

                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                        IsSounding = true;

                                        if (iType == 1 || iType == 3)
                                        {
                                            if (difficulty >= 3)
                                            {
                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart5;
                                                        break;
                                                    }
                                                }

                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart4;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (difficulty >= 2)
                                            {
                                                // The blue volley and its enemy laser sound depend
                                                // on difficulty here, whereas in phase 1 they fire
                                                // at every difficulty.
                                                soundManager.PlaySound(soundManager.EnemyLazerSound);
                                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);
                                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4 + 40, gameManager, 4);
                                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5 + 40, gameManager, 5);
                                            }
                                        }


                                        fBulletDelayTimer = 0.0f;
                                        IsSounding = true;
                                    }

                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            #region Boss parts 2 to 5 pinky laz black overdriven
                            // Type 3, phase 2 runs only while part 1 is at Y 50 or more and inside
                            // the horizontal bounds. The main timer cycles through a sweeping
                            // alt-bullet spray, a movement step and two spiral stages.
                            if (iType == 3 && YPart1 >= 50 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                            {
                                if (fBulletDelayTimer < 2.0f)
                                {

                                    // While the main timer is below 1.5, a sweep volley fires
                                    // every 0.125 of fBulletDelayTimer2 from all four side parts.
                                    // In each pair, one shot uses 180 minus the angle and the
                                    // other uses the angle.
                                    if (fBulletDelayTimer2 >= 0.125f && fBulletDelayTimer < 1.5f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletPinkStableAltBullet(Xpart4, YPart4, 180 - ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStableAltBullet(Xpart5, YPart5, ANGLE_DU_BALAI, gameManager);
                                        Part4IsFiring = true;
                                        Part5IsFiring = true;


                                        WorldBossFireEnemyBulletPinkStableAltBullet(Xpart2, YPart2, 180 - ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStableAltBullet(Xpart3, YPart3, ANGLE_DU_BALAI, gameManager);
                                        Part2IsFiring = true;
                                        Part3IsFiring = true;

                                        // ANGLE_DU_BALAI is kept within 33..99: each volley adds
                                        // 2, and any value above 99 or below 33 snaps to 33.
                                        // Example: entering at 0 gives 2, which snaps to 33; it
                                        // then climbs 35, 37 and so on up to 99, and 101 snaps
                                        // back to 33.
                                        ANGLE_DU_BALAI += 2;
                                        if (ANGLE_DU_BALAI > 99 || ANGLE_DU_BALAI < 33)
                                        {
                                            ANGLE_DU_BALAI = 33;
                                        }
                                        fBulletDelayTimer2 = 0;

                                    }




                                    else if (fBulletDelayTimer > 1.5f)
                                    {

                                        // From just above 1.5 up to 2.0 the boss moves instead of
                                        // firing; a timer of exactly 1.5 matches neither branch.
                                        // Part 1 moves by Y_P3_sens, and current_Y_P3_Move
                                        // accumulates the same steps.
                                        YPart1 += Y_P3_sens;
                                        current_Y_P3_Move += Y_P3_sens;

                                        // The step reverses after the move once part 1 is outside
                                        // MinY_P3..MaxY_P3, so it can overshoot by one step.
                                        // Example: with MaxY_P3 300 and a step of 3, Y 299 becomes
                                        // 302, the step becomes -3, and the next call brings it
                                        // back to 299.
                                        if (YPart1 > MaxY_P3 || YPart1 < MinY_P3)
                                        {
                                            Y_P3_sens = -Y_P3_sens;
                                        }



                                        // During the movement window the horizontal patrol runs at
                                        // 2 pixels per call between 480 and 800.
                                        if (YPart1 >= 50 && GoRight == true)
                                        {
                                            Xpart1 += 2;
                                        }

                                        if (YPart1 >= 50 && GoLeft == true)
                                        {
                                            Xpart1 -= 2;
                                        }

                                        if (Xpart1 >= 800)
                                        {
                                            GoRight = false;
                                            GoLeft = true;
                                        }

                                        if (Xpart1 <= 480)
                                        {
                                            GoRight = true;
                                            GoLeft = false;
                                        }
                                    }

                                }

                                else if (fBulletDelayTimer < 3.0f)
                                {
                                    // From 2.0 to 3.0 WorldBossFireSpiraleBlueTwoPoints is called
                                    // on every call with parts 2 and 3 as its two points. This
                                    // block applies no rate limit of its own.
                                    WorldBossFireSpiraleBlueTwoPoints(gameManager, Xpart2, YPart2, Xpart3, YPart3);
                                    Part2IsFiring = true;
                                    Part3IsFiring = true;
                                }

                                else if (fBulletDelayTimer < 4.0f)
                                {
                                    // From 3.0 to 4.0 the spiral moves to parts 4 and 5.
                                    WorldBossFireSpiraleBlueTwoPoints(gameManager, Xpart4, YPart4, Xpart5, YPart5);
                                    Part4IsFiring = true;
                                    Part5IsFiring = true;
                                }

                                else
                                {
                                    // At 4.0 both timers restart and the next sweep begins.
                                    fBulletDelayTimer = 0.0f;
                                    fBulletDelayTimer2 = 0.0f;
                                }
                            }
                            #endregion
                            #region Boss_Othincine
                            // Type 2, phase 2: once Disapeared is set, bossDisapeared takes over
                            // entirely. This method sets only GoDisapear, at a phase change when
                            // Type is 2, and reads Disapeared.
                            if (iType == 2)
                            {
                                if (Disapeared)
                                {
                                    bossDisapeared(gameManager, EnemyTimer, difficulty);
                                }

                                else
                                {
                                    // Otherwise the boss moves down 2 pixels per call to Y 300 and
                                    // patrols 2 pixels between 480 and 800.
                                    if (YPart1 < 300)
                                    {
                                        YPart1 += 2;
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 >= 300 && GoRight == true)
                                    {
                                        Xpart1 += 2;
                                    }

                                    if (YPart1 >= 300 && GoLeft == true)
                                    {
                                        Xpart1 -= 2;
                                    }

                                    if (Xpart1 >= 800)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 480)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // AngleALaCon rises by 2 on every on-screen call without
                                        // wrapping and sets the direction of the chaos shots in
                                        // the bomb windows.
                                        AngleALaCon += 2;

                                        // An 18-long cycle. Pink chaos leaves all four parts at
                                        // 1.2 and 2.2, and a safe area appears at 3.0 on easy. A
                                        // rotating bomb fires at 4, 6, 8 and 9, the safe area is
                                        // removed at 12.5, aimed green shots leave all four parts
                                        // at 14 and 16, and the timer resets at 18. Each 0.1-wide
                                        // window repeats its volley on every call inside it.
                                        if (fBulletDelayTimer >= 1.2f && fBulletDelayTimer < 1.3f)
                                        {
                                            if (IsSounding == false)
                                                soundManager.PlaySound(soundManager.BossLazerSound);

                                            WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                                            IsSounding = true;
                                        }
                                        else if (fBulletDelayTimer >= 2.2f && fBulletDelayTimer < 2.3f)
                                        {
                                            if (IsSounding == false)
                                                soundManager.PlaySound(soundManager.BossLazerSound);

                                            WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                            WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                                            IsSounding = true;
                                        }

                                        else if ((fBulletDelayTimer >= 4.0f && fBulletDelayTimer < 4.1f) || (fBulletDelayTimer >= 6.0f && fBulletDelayTimer < 6.1f) || (fBulletDelayTimer >= 8.0f && fBulletDelayTimer < 8.1f) || (fBulletDelayTimer >= 9.0f && fBulletDelayTimer < 9.1f))
                                        {
                                            if (IsSounding == false)
                                                soundManager.PlaySound(soundManager.BossLazerSound);

                                            // THE_CRAZY_BOMB_FiringCapsule steps through 1 to 4
                                            // and back to 1, choosing parts 2, 3, 4 and 5 in turn,
                                            // with forward chaos at parts 2 and 4 and reversed
                                            // chaos at 3 and 5. It advances on every call inside a
                                            // window, so one window can pass through several
                                            // parts. A value outside 1..4 fires nothing and is
                                            // never advanced.
                                            if (THE_CRAZY_BOMB_FiringCapsule == 1)
                                            {
                                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2.0f, gameManager, 5, true);
                                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager, AngleALaCon);
                                                THE_CRAZY_BOMB_FiringCapsule = 2;
                                            }
                                            else if (THE_CRAZY_BOMB_FiringCapsule == 2)
                                            {
                                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2.0f, gameManager, 5, true);
                                                WorldBossFireEnemyBulletPinkChaosReverse(Xpart3, YPart3, gameManager, AngleALaCon);
                                                THE_CRAZY_BOMB_FiringCapsule = 3;
                                            }
                                            else if (THE_CRAZY_BOMB_FiringCapsule == 3)
                                            {
                                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2.0f, gameManager, 5, true);
                                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager, AngleALaCon);
                                                THE_CRAZY_BOMB_FiringCapsule = 4;
                                            }
                                            else if (THE_CRAZY_BOMB_FiringCapsule == 4)
                                            {
                                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2.0f, gameManager, 5, true);
                                                WorldBossFireEnemyBulletPinkChaosReverse(Xpart5, YPart5, gameManager, AngleALaCon);
                                                THE_CRAZY_BOMB_FiringCapsule = 1;
                                            }



                                            IsSounding = true;
                                            // When difficulty equals GameMode.EASY, the safe area
                                            // is generated at 880, 620 with false on every call of
                                            // a bomb window, and again in the 3.0 window below.
                                            if (difficulty == GameMode.EASY)
                                            {
                                                gameManager.safeArea.Generate(880, 620, false);
                                            }
                                        }
                                        else if (fBulletDelayTimer >= 14.0f && fBulletDelayTimer < 14.1f)
                                        {
                                            if (IsSounding == false)
                                                soundManager.PlaySound(soundManager.BossLazerSound);

                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2.0f, gameManager, 5, true);
                                            IsSounding = true;
                                        }

                                        else if (fBulletDelayTimer >= 16.0f && fBulletDelayTimer < 16.1f)
                                        {
                                            if (IsSounding == false)
                                                soundManager.PlaySound(soundManager.BossLazerSound);

                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2.0f, gameManager, 5, true);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2.0f, gameManager, 5, true);
                                            IsSounding = true;
                                        }

                                        else
                                        {
                                            IsSounding = false;
                                        }


                                        // The 3.0 window falls in a gap of the chain above, so it
                                        // runs on the same calls as the else branch that clears
                                        // IsSounding.
                                        if (fBulletDelayTimer >= 3.0f && fBulletDelayTimer < 3.1f)
                                        {
                                            if (difficulty == GameMode.EASY)
                                            {
                                                gameManager.safeArea.Generate(880, 620, false);
                                            }
                                        }

                                        // The safe area is deactivated at 12.5 at every
                                        // difficulty, including those that never generated it.
                                        if (fBulletDelayTimer >= 12.5f && fBulletDelayTimer < 12.6f)
                                        {
                                            gameManager.safeArea.Deactivate();
                                        }

                                        // The reset comes after the chain, so on the call that
                                        // reaches 18 the chain has already taken its else branch.
                                        if (fBulletDelayTimer >= 18.0f)
                                        {
                                            fBulletDelayTimer = 0.0f;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BOSS_HUNTER
                            // Type 4, phase 2: once IsGoneOutside is set, BOSS_HUNTERIsGone takes
                            // over. This method sets only GoOutSide, at a phase change when Type
                            // is 4.
                            if (iType == 4)
                            {
                                if (IsGoneOutside)
                                {
                                    BOSS_HUNTERIsGone(gameManager, EnemyTimer, difficulty);
                                }
                                else
                                {
                                    // Y_P3_sens is applied twice per call, so a step of 2 moves 4
                                    // pixels. The step turns to -2 above 220 and to 2 below 0,
                                    // checked after the move. Example: Y 218 becomes 222 and
                                    // turns; Y 2 becomes -2 and turns.
                                    YPart1 += Y_P3_sens;
                                    YPart1 += Y_P3_sens;

                                    if (YPart1 > 220)
                                    {
                                        Y_P3_sens = -2;
                                    }

                                    else if (YPart1 < 0)
                                    {
                                        Y_P3_sens = 2;
                                    }

                                    // Part 1 moves toward the horizontal centre by 1 pixel per
                                    // call. At exactly the centre the <= branch still moves it
                                    // right, so it alternates between the centre and one pixel
                                    // past it; with GameWidth 1280, 640 becomes 641 and then 640
                                    // again.
                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    else if (Xpart1 <= GameWidth / 2)
                                    {
                                        Xpart1 += 1;
                                        GoRight = true;
                                        GoLeft = false;
                                    }


                                    // Firing is limited to calls where part 1 is between Y 0 and
                                    // 100, the upper part of its vertical swing.
                                    if (YPart1 > 0 && YPart1 < 100 && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // Every 0.5 of the main timer the boss laser sound plays
                                        // without the IsSounding check, and fourteen pink shots
                                        // leave points left of part 3 and right of part 2. The
                                        // horizontal offsets net to 68, 200 and 322 (for example,
                                        // -160 + 92 is -68), and the vertical offsets are 150, 90
                                        // and 12.
                                        if (fBulletDelayTimer >= 0.5f)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;

                                            // The angles scale with gameManager.MenuBarAlpha /
                                            // 255, evaluated left to right as coefficient times
                                            // alpha, then divided by 255. For this first pair,
                                            // alpha 0 gives 110 and 70, and alpha 255 gives 30 and
                                            // 150. With alpha 128, 80 * 128 / 255 is about 40,
                                            // giving about 70 and 110.
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 160 + 92, YPart3 + 150, 110 - 80 * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 160 - 92, YPart2 + 150, 70 + 80 * gameManager.MenuBarAlpha / 255, true, false, true, false);


                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 160 + 92, YPart3 + 150, 110 - 40 * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 160 - 92, YPart2 + 150, 70 + 40 * gameManager.MenuBarAlpha / 255, true, false, true, false);

                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 160 + 92, YPart3 + 150, 135 - 45 * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            // The outer emitters use COMMANDER_DRUUCK as their
                                            // alpha coefficient instead of a literal.
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 292 + 92, YPart3 + 90, 135 - COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 414 + 92, YPart3 + 12, 135 - COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, false);

                                            // This group and the next pass true as the last
                                            // argument, unlike the other pink shots in the volley.
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 160 + 92, YPart3 + 150, 110 - 45 * gameManager.MenuBarAlpha / 255, true, false, true, true);
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 292 + 92, YPart3 + 90, 110 - 40 * gameManager.MenuBarAlpha / 255, true, false, true, true);
                                            gameManager.FireEnemyBulletPinkStable(Xpart3 - 414 + 92, YPart3 + 12, 110 - 40 * gameManager.MenuBarAlpha / 255, true, false, true, true);

                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 160 - 92, YPart2 + 150, 45 + 45 * gameManager.MenuBarAlpha / 255, true, false, true, true);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 292 - 92, YPart2 + 90, 45 + COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, true);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 414 - 92, YPart2 + 12, 45 + COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, true);

                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 160 - 92, YPart2 + 150, 70 + 45 * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 292 - 92, YPart2 + 90, 70 + COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, false);
                                            gameManager.FireEnemyBulletPinkStable(Xpart2 + 414 - 92, YPart2 + 12, 70 + COMMANDER_DRUUCK * gameManager.MenuBarAlpha / 255, true, false, true, false);


                                            fBulletDelayTimer = 0.0f;
                                        }
                                        else
                                        {
                                            // Clears IsSounding on calls below 0.5; this block
                                            // does not use IsSounding to gate its sound.
                                            IsSounding = false;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BOSS_GHOST
                            // Type 5, phase 2: once Disapeared is set, bossDisapeared takes over.
                            // Otherwise part 1 bobs between Y 70 and 200 and sprays in four
                            // directions, with a violet laser every 2.0 of fBulletDelayTimer3.
                            if (iType == 5)
                            {
                                if (Disapeared)
                                {
                                    bossDisapeared(gameManager, EnemyTimer, difficulty);
                                }
                                else
                                {
                                    // mover keeps its last value between the turning points: -1
                                    // from 200 on and 2 from 70 on, so the part rises 1 pixel per
                                    // call and falls 2. The float is truncated to int when it is
                                    // applied.
                                    if (YPart1 >= 200)
                                    {
                                        mover = -1.0f;
                                    }
                                    else if (YPart1 <= 70)
                                    {
                                        mover = 2.0f;
                                    }

                                    YPart1 += (int)mover;

                                    if (YPart1 >= 50 && GoLeft == true)
                                    {
                                        Xpart1 -= 2;
                                    }

                                    if (Xpart1 >= 800)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 480)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // Every 0.25 of fBulletDelayTimer2, part 1 fires four pink
                                        // shots in two pairs that each add up to 180:
                                        // ANGLE_DU_BALAI and 180 minus it, and 35 plus half of it
                                        // and 145 minus half of it. Example: 40 gives 40, 140, 55
                                        // and 125. The angle steps by 5 and wraps to 0 once past
                                        // 180.
                                        if (fBulletDelayTimer2 >= 0.25f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 180 - ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 35 + ANGLE_DU_BALAI / 2.0f, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 145 - ANGLE_DU_BALAI / 2.0f, gameManager);
                                            ANGLE_DU_BALAI += 5;
                                            if (ANGLE_DU_BALAI > 180)
                                            {
                                                ANGLE_DU_BALAI = 0;
                                            }
                                            fBulletDelayTimer2 = 0;
                                            // The main timer is cleared with every spray volley,
                                            // so it never builds up in this block.
                                            fBulletDelayTimer = 0;
                                        }

                                        // The violet laser runs on its own timer,
                                        // fBulletDelayTimer3. Its else branch clears IsSounding on
                                        // every call below 2.0, so each spray volley above plays
                                        // its sound.
                                        if (fBulletDelayTimer3 >= 2.0f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3.0f, gameManager, 5, true);
                                            fBulletDelayTimer3 = 0;
                                        }
                                        else
                                        {
                                            IsSounding = false;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BOSS_GALLEON
                            if (iType == 6)
                            {
                                // Type 6, phase 2 treats fBulletDelayTimer2 as a 10-long movement
                                // cycle. Up to 5, part 1 bobs in 70..200 and part 2 in 70..400;
                                // after that the two ranges swap, and at 10 the timer restarts. A
                                // part with no life left stops moving.
                                if (fBulletDelayTimer2 <= 5.0f)
                                {
                                    // Part 1 rises 1 pixel and falls 2 per call, turning at its
                                    // range limits; mover keeps its value between them.
                                    if (Part1Life > 0)
                                    {
                                        if (YPart1 >= 200)
                                        {
                                            mover = -1.0f;
                                        }
                                        else if (YPart1 <= 70)
                                        {
                                            mover = 2.0f;
                                        }

                                        YPart1 += (int)mover;
                                    }

                                    if (Part2Life > 0)
                                    {
                                        if (YPart2 >= 400)
                                        {
                                            mover2 = -1;
                                        }
                                        else if (YPart2 <= 70)
                                        {
                                            mover2 = 2;
                                        }

                                        // mover2 is added directly, while part 1's mover is
                                        // truncated from a float first.
                                        YPart2 += mover2;
                                    }
                                }
                                else
                                {
                                    if (Part1Life > 0)
                                    {
                                        if (YPart1 >= 400)
                                        {
                                            mover = -1.0f;
                                        }
                                        else if (YPart1 <= 70)
                                        {
                                            mover = 2.0f;
                                        }

                                        YPart1 += (int)mover;
                                    }

                                    if (Part2Life > 0)
                                    {
                                        if (YPart2 >= 200)
                                        {
                                            mover2 = -1;
                                        }
                                        else if (YPart2 <= 70)
                                        {
                                            mover2 = 2;
                                        }

                                        YPart2 += mover2;
                                    }

                                    if (fBulletDelayTimer2 >= 10.0f)
                                    {
                                        fBulletDelayTimer2 = 0;
                                    }
                                }

                                // Part 1 fires an aimed green shot every 0.75 of the main timer,
                                // and part 2 every 0.9 of fBulletDelayTimer3, so the two streams
                                // have different periods. Each shot starts 180 pixels out along
                                // its part's spotlight angle, taken in radians. A destroyed part
                                // still resets its timer but fires nothing.
                                if (fBulletDelayTimer >= 0.75f)
                                {
                                    if (IsSounding == false)
                                    {
                                        soundManager.PlaySound(soundManager.BossLazerSound);
                                        IsSounding = true;
                                    }

                                    if (Part1Life > 0)
                                    {
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + (int)(Math.Cos(spotlightAngle1) * 180), YPart1 + (int)(Math.Sin(spotlightAngle1) * 180), 3.0f, gameManager, 5, true);
                                    }
                                    fBulletDelayTimer = 0;
                                }

                                if (fBulletDelayTimer3 >= 0.9f)
                                {
                                    if (IsSounding == false)
                                    {
                                        soundManager.PlaySound(soundManager.BossLazerSound);
                                        IsSounding = true;
                                    }

                                    if (Part2Life > 0)
                                    {
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + (int)(Math.Cos(spotlightAngle2) * 180), YPart2 + (int)(Math.Sin(spotlightAngle2) * 180), 3.0f, gameManager, 5, true);
                                    }
                                    fBulletDelayTimer3 = 0;
                                }
                            }
                            #endregion

                            #region BossOrganic
                            if (Type == 8)
                            {
                                boss_organic_Moves(gameTime, gameManager);
                            }
                            #endregion

                            #region SnailoGnon
                            // Type 9, phase 2: while GoOutSide is set, only the counter and
                            // ANGLE_DU_BALAI are held at 0 and 90. GoOutSide is set at a phase
                            // change when Type is 9, and this method does not clear it.
                            if (iType == 9)
                            {

                                if (GoOutSide)
                                {
                                    fireCounter = 0;
                                    ANGLE_DU_BALAI = 90;
                                }

                                else
                                {
                                    // Part 1 bobs between 70 and 200 and part 2 between 70 and
                                    // 400, each rising 1 pixel and falling 2 per call, and each
                                    // only while its life is above 0.
                                    if (Part1Life > 0)
                                    {
                                        if (YPart1 >= 200)
                                        {
                                            mover = -1.0f;
                                        }
                                        else if (YPart1 <= 70)
                                        {
                                            mover = 2.0f;
                                        }

                                        YPart1 += (int)mover;
                                    }

                                    if (Part2Life > 0)
                                    {
                                        if (YPart2 >= 400)
                                        {
                                            mover2 = -1;
                                        }
                                        else if (YPart2 <= 70)
                                        {
                                            mover2 = 2;
                                        }

                                        YPart2 += mover2;
                                    }

                                    else
                                    {
                                        if (Part1Life > 0)
                                        {
                                            if (YPart1 >= 400)
                                            {
                                                mover = -1.0f;
                                            }
                                            else if (YPart1 <= 70)
                                            {
                                                mover = 2.0f;
                                            }

                                            YPart1 += (int)mover;
                                        }

                                        if (Part2Life > 0)
                                        {
                                            if (YPart2 >= 200)
                                            {
                                                mover2 = -1;
                                            }
                                            else if (YPart2 <= 70)
                                            {
                                                mover2 = 2;
                                            }

                                            YPart2 += mover2;
                                        }
                                    }



                                    // fireCounter counts six fan volleys, then two aimed volleys,
                                    // then a reset. During the fans ANGLE_DU_BALAI advances by 5
                                    // on every call, not per volley, and wraps to 0 once past 120,
                                    // so each volley's angle depends on how many calls passed
                                    // since the previous one.
                                    if (fireCounter < 6)
                                    {
                                        ANGLE_DU_BALAI += 5;
                                        if (ANGLE_DU_BALAI > 120)
                                        {
                                            ANGLE_DU_BALAI = 0;
                                        }

                                        // Every 0.66 of fBulletDelayTimer2, part 1 fires from
                                        // seven emitters on each side. Right-side shots use 180
                                        // minus the angle and left-side shots the angle itself, so
                                        // each mirrored pair adds up to 180.
                                        if (fBulletDelayTimer2 >= 0.66f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 56, YPart1 + 83, 180 - ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 112, YPart1 + 57, 180 - ANGLE_DU_BALAI, gameManager);

                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 66, YPart1 + 138, 180 - ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 128, YPart1 + 114, 180 - ANGLE_DU_BALAI, gameManager);


                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 68, YPart1 + 194, 180 - ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 132, YPart1 + 172, 180 - ANGLE_DU_BALAI, gameManager);


                                            WorldBossFireEnemyBulletPinkStable(Xpart1 + 60, YPart1 + 244, 180 - ANGLE_DU_BALAI, gameManager);

                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 56, YPart1 + 83, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 112, YPart1 + 57, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 66, YPart1 + 138, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 128, YPart1 + 114, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 68, YPart1 + 194, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 132, YPart1 + 172, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1 - 60, YPart1 + 244, ANGLE_DU_BALAI, gameManager);
                                            fBulletDelayTimer2 = 0;
                                            fireCounter++;
                                        }
                                    }

                                    else if (fBulletDelayTimer2 >= 0.75f && fireCounter == 6)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + 66, YPart1 + 138, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + 128, YPart1 + 114, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 - 66, YPart1 + 138, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 - 128, YPart1 + 114, 3.0f, gameManager, 5, true);
                                        fBulletDelayTimer2 = 0;
                                        fireCounter++;
                                    }

                                    else if (fBulletDelayTimer2 >= 0.9f && fireCounter == 7)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + 56, YPart1 + 83, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 - 56, YPart1 + 83, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 + 112, YPart1 + 57, 3.0f, gameManager, 5, true);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1 - 112, YPart1 + 57, 3.0f, gameManager, 5, true);
                                        fBulletDelayTimer2 = 0;
                                        fireCounter++;
                                    }





                                    else if (fireCounter > 7)
                                    {
                                        // Once the counter passes 7, the cycle returns to the fan
                                        // volleys on the next call.
                                        fireCounter = 0;
                                    }

                                }
                            }
                            #endregion

                            #region boss SnailoPod
                            // Type 7, phase 2: the same movement as phase 1, with a faster spray
                            // and green volleys from the lower parts.
                            if (iType == 7)
                            {
                                DeltaPart2And3 += Senspart2And3;
                                DeltaPart2And3 -= Senspart2And3;

                                if (DeltaPart2And3 >= 300)
                                    Senspart2And3 = -1;
                                else if (DeltaPart2And3 <= 20)
                                    Senspart2And3 = 1;

                                if (YPart1 < 50)
                                {
                                    YPart1 += 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // The spray now fires every 0.05 of fBulletDelayTimer2, and
                                    // both shots leave 128 pixels below part 1, at ANGLE_DU_BALAI
                                    // and at 180 minus it. The angle steps by 10 and wraps once
                                    // past 180.
                                    if (fBulletDelayTimer2 >= 0.05f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1 + 128, ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1 + 128, 180 - ANGLE_DU_BALAI, gameManager);

                                        ANGLE_DU_BALAI += 10;
                                        if (ANGLE_DU_BALAI > 180)
                                        {
                                            ANGLE_DU_BALAI = 0;
                                        }
                                        fBulletDelayTimer2 = 0;

                                    }

                                    // Windows: 0.9..1.0 fires parts 4 and 5 from 460 pixels below,
                                    // and 1.0..1.05 fires parts 6 and 7 from 420 below (exactly
                                    // 1.0 goes to the first). At 1.2 or more the block only plays
                                    // the sound and resets the timer. The gap from 1.05 to 1.2
                                    // clears IsSounding.
                                    if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1.0f)
                                    {
                                        Part1IsFiring = true;

                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        Part4IsFiring = true;
                                        Part5IsFiring = true;
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4 + 460, 4.0f, gameManager, 1, false);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5 + 460, 4.0f, gameManager, 1, false);
                                    }

                                    else if (fBulletDelayTimer >= 1.0f && fBulletDelayTimer <= 1.05f)
                                    {
                                        Part1IsFiring = true;

                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        Part6IsFiring = true;
                                        Part7IsFiring = true;

                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart6, YPart6 + 420, 4.0f, gameManager, 1, false);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart7, YPart7 + 420, 4.0f, gameManager, 1, false);
                                    }

                                    else if (fBulletDelayTimer >= 1.2f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }

                                        fBulletDelayTimer = 0.0f;
                                    }
                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            break;
                        // Phase 3 patterns.
                        case 3:
                            #region Boss parts 1 to 3 canons
                            // Type 1, phase 3 replaces the entry descent with a vertical swing
                            // between MinY_P3 and MaxY_P3 that reverses after the move, and keeps
                            // the 1-pixel patrol between 480 and 800.
                            if (iType == 1)
                            {
                                YPart1 += Y_P3_sens;
                                current_Y_P3_Move += Y_P3_sens;

                                if (YPart1 > MaxY_P3 || YPart1 < MinY_P3)
                                {
                                    Y_P3_sens = -Y_P3_sens;
                                }



                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 1;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 1;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    // Cycle: green shots from parts 2 and 3 at 0.9..1.0, a pink
                                    // fan from parts 5 and 4 at 1.1..1.3, and the optional spawns
                                    // and reset at 1.5 or more. This phase fires no blue shots.
                                    if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1.0f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        Part2IsFiring = true;
                                        Part3IsFiring = true;
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 270, 4.0f, gameManager);
                                        WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 270, 4.0f, gameManager);
                                    }
                                    else if (fBulletDelayTimer >= 1.1f && fBulletDelayTimer <= 1.3f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }


                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                    }
                                    else if (fBulletDelayTimer >= 1.5f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }

                                        // At difficulty 2 or more, two type 54 enemies spawn at
                                        // parts 5 and 4, each in the first inactive pool slot.
                                        if (iType == 1 && difficulty >= 2)
                                        {
                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart5;
                                                    break;
                                                }
                                            }

                                            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                            {
                                                if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                {
                                                    gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                    gameManager.ChoseAPlayer(i);
                                                    gameManager.ChoseEnemyType(i, 54);
                                                    gameManager.occludersAndEnemies[i].Y = YPart4;
                                                    break;
                                                }
                                            }
                                        }

                                        fBulletDelayTimer = 0.0f;
                                    }


                                    else
                                    {
                                        IsSounding = false;
                                    }
                                }
                            }
                            #endregion
                            #region Boss parts 2 to 5 pinky laz black overdriven
                            // Type 3, phase 3 never moves the boss. The outer test needs part 1 on
                            // screen; the inner test also needs Y 50 or more, and otherwise
                            // IsSounding is cleared.
                            if (iType == 3 && YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                            {
                                if (YPart1 >= 50 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {
                                    if (fBulletDelayTimer < 2.0f)
                                    {

                                        // Below 2.0 two things run: aimed green shots from parts 2
                                        // and 3 on every call of 1.6..1.7, and, before 1.6, a
                                        // sweep volley from all four side parts every 0.225 of
                                        // fBulletDelayTimer2.
                                        if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer <= 1.7f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            Part2IsFiring = true;
                                            Part3IsFiring = true;
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 4.0f, gameManager);
                                            WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 4.0f, gameManager);



                                        }

                                        if (fBulletDelayTimer2 >= 0.225f && fBulletDelayTimer < 1.6f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            // AngleALaCon is truncated to int, and the right-hand
                                            // parts use 180 minus it. It grows by 2 per volley and
                                            // wraps to 0 once above 160, so a volley at 160 is
                                            // followed by one at 0.
                                            WorldBossFireEnemyBulletPinkStableAltBullet(Xpart4, YPart4, 180 - (int)(AngleALaCon), gameManager);
                                            WorldBossFireEnemyBulletPinkStableAltBullet(Xpart5, YPart5, (int)(AngleALaCon), gameManager);

                                            WorldBossFireEnemyBulletPinkStableAltBullet(Xpart2, YPart2, 180 - (int)(AngleALaCon), gameManager);
                                            WorldBossFireEnemyBulletPinkStableAltBullet(Xpart3, YPart3, (int)(AngleALaCon), gameManager);

                                            AngleALaCon += 2;

                                            if (AngleALaCon > 160)
                                            {
                                                AngleALaCon = 0;
                                            }
                                            fBulletDelayTimer2 = 0;
                                        }
                                    }

                                    else if (fBulletDelayTimer < 3.6f)
                                    {
                                        // The spiral stages are 1.6 long here: parts 2 and 3 from
                                        // 2.0 to 3.6, then parts 4 and 5 from 3.6 to 5.2, after
                                        // which both timers restart. Nothing fires between 1.7 and
                                        // 2.0.
                                        WorldBossFireSpiraleBlueTwoPoints(gameManager, Xpart2, YPart2, Xpart3, YPart3);
                                    }

                                    else if (fBulletDelayTimer < 5.2f)
                                    {
                                        WorldBossFireSpiraleBlueTwoPoints(gameManager, Xpart4, YPart4, Xpart5, YPart5);
                                    }

                                    else
                                    {
                                        fBulletDelayTimer = 0.0f;
                                        fBulletDelayTimer2 = 0.0f;
                                    }



                                }
                                else
                                {
                                    IsSounding = false;
                                }


                            }
                            #endregion

                            #region Boss_Othincine
                            // Type 2, phase 3: faster movement (4 pixels per call, patrolling
                            // between 280 and 1000) and four firing stages on the main timer, each
                            // limited to one shot per 0.1 of fBulletDelayTimer2.
                            if (iType == 2)
                            {
                                if (Disapeared)
                                {
                                    bossDisapeared(gameManager, EnemyTimer, difficulty);
                                }

                                else
                                {
                                    if (YPart1 < 300)
                                    {
                                        YPart1 += 4;
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 >= 300 && GoRight == true)
                                    {
                                        Xpart1 += 4;
                                    }

                                    if (YPart1 >= 300 && GoLeft == true)
                                    {
                                        Xpart1 -= 4;
                                    }

                                    if (Xpart1 >= 1000)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 280)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // The stages are tested from the highest down: 0 to 1
                                        // fires pink from part 5, 1 to 2 a violet laser from part
                                        // 4, 2 to 3 pink from part 3, and 3 and up a violet laser
                                        // from part 2, until the reset at 4.
                                        if (fBulletDelayTimer >= 3.0f)
                                        {
                                            if (fBulletDelayTimer2 >= 0.1f)
                                            {
                                                if (IsSounding == false)
                                                {
                                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                                    IsSounding = true;
                                                }
                                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart2, YPart2, 2.0f, gameManager, 5, true);
                                                fBulletDelayTimer2 = 0;
                                            }

                                        }
                                        else if (fBulletDelayTimer >= 2.0f)
                                        {
                                            if (fBulletDelayTimer2 >= 0.1f)
                                            {
                                                if (IsSounding == false)
                                                {
                                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                                    IsSounding = true;
                                                }
                                                // The pink shots sweep around spotlightAngle1.
                                                // ANGLE_DU_BALAI runs from 0 to 40 in steps of 5
                                                // before wrapping, so the angle goes from 20 below
                                                // spotlightAngle1 to 20 above it. Both pink stages
                                                // share this counter.
                                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, spotlightAngle1 - 20.0f + ANGLE_DU_BALAI, gameManager);
                                                ANGLE_DU_BALAI += 5;
                                                if (ANGLE_DU_BALAI > 40)
                                                {
                                                    ANGLE_DU_BALAI = 0;
                                                }
                                                fBulletDelayTimer2 = 0;
                                            }

                                        }

                                        else if (fBulletDelayTimer >= 1.0f)
                                        {
                                            if (fBulletDelayTimer2 >= 0.1f)
                                            {
                                                if (IsSounding == false)
                                                {
                                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                                    IsSounding = true;
                                                }
                                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart4, YPart4, 2.0f, gameManager, 5, true);
                                                fBulletDelayTimer2 = 0;
                                            }

                                        }
                                        else if (fBulletDelayTimer >= 0.0f)
                                        {
                                            if (fBulletDelayTimer2 >= 0.1f)
                                            {
                                                if (IsSounding == false)
                                                {
                                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                                    IsSounding = true;
                                                }
                                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, spotlightAngle1 - 20.0f + ANGLE_DU_BALAI, gameManager);
                                                ANGLE_DU_BALAI += 5;
                                                if (ANGLE_DU_BALAI > 40)
                                                {
                                                    ANGLE_DU_BALAI = 0;
                                                }
                                                fBulletDelayTimer2 = 0;
                                            }

                                        }

                                        // At 4.0 or more, difficulty 2 or more plays the enemy
                                        // laser sound and spawns type 54 enemies at parts 2 to 5,
                                        // and then the timer restarts.
                                        if (fBulletDelayTimer >= 4.0f)
                                        {
                                            if (difficulty >= 2)
                                            {
                                                soundManager.PlaySound(soundManager.EnemyLazerSound);
                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart2, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart2;
                                                        break;
                                                    }
                                                }


                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart3, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart3;
                                                        break;
                                                    }
                                                }

                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart4, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart4;
                                                        break;
                                                    }
                                                }

                                                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                                                {
                                                    if (gameManager.occludersAndEnemies[i].IsActive == false)
                                                    {
                                                        gameManager.occludersAndEnemies[i].Generate(Xpart5, gameManager.EnemiesTextures[54], gameManager.gpeButton);
                                                        gameManager.ChoseAPlayer(i);
                                                        gameManager.ChoseEnemyType(i, 54);
                                                        gameManager.occludersAndEnemies[i].Y = YPart5;
                                                        break;
                                                    }
                                                }
                                            }

                                            fBulletDelayTimer = 0.0f;
                                        }

                                        else
                                        {
                                            // Runs on every call below 4.0, after any volley in
                                            // the chain above, so IsSounding is cleared again and
                                            // each 0.1 volley plays the sound.
                                            IsSounding = false;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BOSS_HUNTER
                            // Type 4, phase 3: once IsGoneOutside is set, BOSS_HUNTERIsGone takes
                            // over. Otherwise part 1 swings between Y 50 and 360 at 4 pixels per
                            // call and moves toward the horizontal centre.
                            if (iType == 4)
                            {
                                if (IsGoneOutside)
                                {
                                    BOSS_HUNTERIsGone(gameManager, EnemyTimer, difficulty);
                                }

                                else
                                {
                                    //mouvement du boss
                                    if (YPart1 < 360 && GoDown == true)
                                    {
                                        YPart1 += 4;
                                    }
                                    else if (YPart1 > 50 && GoDown == false)
                                    {
                                        YPart1 -= 4;
                                    }

                                    if (YPart1 <= 50)
                                    {
                                        GoDown = true;
                                    }
                                    else if (YPart1 >= 360)
                                    {
                                        GoDown = false;
                                    }

                                    // Unlike phase 2, no move happens at exactly GameWidth / 2, so
                                    // part 1 settles on the centre.
                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;

                                    }

                                    else if (Xpart1 < GameWidth / 2)
                                    {
                                        Xpart1 += 1;
                                    }




                                    // The vertical test here uses GameHeight instead of the fixed
                                    // 720.
                                    if (YPart1 > 0 && YPart1 < GameHeight && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // Every 1.5 of the main timer, six pink bursts leave the
                                        // same emitter points as the phase 2 volley. The volley
                                        // and the timer reset both sit inside the IsSounding test,
                                        // so they depend on the else branch having cleared
                                        // IsSounding on an earlier call below 1.5.
                                        if (fBulletDelayTimer >= 1.5f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                                WorldBossFirePleinDeBouletteRose(Xpart3 - 160 + 92, YPart3 + 150, gameManager);
                                                WorldBossFirePleinDeBouletteRose(Xpart3 - 292 + 92, YPart3 + 90, gameManager);
                                                WorldBossFirePleinDeBouletteRose(Xpart3 - 414 + 92, YPart3 + 12, gameManager);
                                                WorldBossFirePleinDeBouletteRose(Xpart2 + 160 - 92, YPart2 + 150, gameManager);
                                                WorldBossFirePleinDeBouletteRose(Xpart2 + 292 - 92, YPart2 + 90, gameManager);
                                                WorldBossFirePleinDeBouletteRose(Xpart2 + 414 - 92, YPart2 + 12, gameManager);


                                                fBulletDelayTimer = 0.0f;
                                            }
                                        }
                                        else
                                        {
                                            IsSounding = false;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BOSS_GHOST
                            // Type 5, phase 3: once Disapeared is set, bossDisapeared takes over.
                            // Otherwise part 1 bobs between 70 and 280 and, at Y 100 or more,
                            // patrols 5 pixels per call between 480 and 800.
                            if (iType == 5)
                            {
                                if (Disapeared)
                                {
                                    bossDisapeared(gameManager, EnemyTimer, difficulty);
                                }
                                else
                                {
                                    // Reaching 280 sets mover to -1 and forces rightward motion;
                                    // from 70 the part falls 2 pixels per call.
                                    if (YPart1 >= 280)
                                    {
                                        mover = -1.0f;
                                        GoRight = true;
                                        GoLeft = false;
                                    }
                                    else if (YPart1 <= 70)
                                    {
                                        mover = 2.0f;
                                    }

                                    YPart1 += (int)mover;

                                    if (YPart1 >= 100 && GoRight == true)
                                    {
                                        Xpart1 += 5;
                                    }

                                    if (YPart1 >= 100 && GoLeft == true)
                                    {
                                        Xpart1 -= 5;
                                    }

                                    if (Xpart1 >= 800)
                                    {
                                        GoRight = false;
                                        GoLeft = true;
                                    }

                                    if (Xpart1 <= 480)
                                    {
                                        GoRight = true;
                                        GoLeft = false;
                                    }

                                    if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                    {
                                        // The phase 2 four-way spray fires here every 0.2 of
                                        // fBulletDelayTimer2, and its angle wraps once past 120
                                        // instead of 180. This phase adds no violet laser.
                                        if (fBulletDelayTimer2 >= 0.2f)
                                        {
                                            if (IsSounding == false)
                                            {
                                                soundManager.PlaySound(soundManager.BossLazerSound);
                                                IsSounding = true;
                                            }
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 180 - ANGLE_DU_BALAI, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 35 + ANGLE_DU_BALAI / 2.0f, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 145 - ANGLE_DU_BALAI / 2.0f, gameManager);
                                            ANGLE_DU_BALAI += 5;
                                            if (ANGLE_DU_BALAI > 120)
                                            {
                                                ANGLE_DU_BALAI = 0;
                                            }
                                            fBulletDelayTimer2 = 0;
                                            fBulletDelayTimer = 0;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Boss_BalIoZoAr
                            // Type 6, phase 3: each living part bobs between Y 0 and 320 (4 pixels
                            // down, 1 up per call). While the other part lives, each moves toward
                            // a quarter or three quarters of the width; once the other is gone,
                            // toward the centre. With GameWidth 1280 these targets are 320, 960
                            // and 640.
                            if (iType == 6)
                            {
                                if (Part1Life > 0)
                                {
                                    if (YPart1 >= 320)
                                    {
                                        mover = -1.0f;
                                    }
                                    else if (YPart1 <= 0)
                                    {
                                        mover = 4.0f;
                                    }

                                    YPart1 += (int)mover;

                                    if (Part2Life > 0)
                                    {
                                        if (Xpart1 > GameWidth / 4)
                                        {
                                            Xpart1 -= 1;
                                        }
                                        else if (Xpart1 < GameWidth / 4)
                                        {
                                            Xpart1 += 1;
                                        }
                                    }
                                    else
                                    {
                                        if (Xpart1 > GameWidth / 2)
                                        {
                                            Xpart1 -= 1;
                                        }
                                        else if (Xpart1 < GameWidth / 2)
                                        {
                                            Xpart1 += 1;
                                        }
                                    }
                                }

                                if (Part2Life > 0)
                                {
                                    if (YPart2 >= 320)
                                    {
                                        mover2 = -1;
                                    }
                                    else if (YPart2 <= 0)
                                    {
                                        mover2 = 4;
                                    }

                                    YPart2 += mover2;

                                    if (Part1Life > 0)
                                    {

                                        if (Xpart2 > GameWidth * 3 / 4)
                                        {
                                            Xpart2 -= 1;
                                        }
                                        else if (Xpart2 < GameWidth * 3 / 4)
                                        {
                                            Xpart2 += 1;
                                        }
                                    }
                                    else
                                    {
                                        if (Xpart2 > GameWidth / 2)
                                        {
                                            Xpart2 -= 1;
                                        }
                                        else if (Xpart2 < GameWidth / 2)
                                        {
                                            Xpart2 += 1;
                                        }
                                    }
                                }



                                // switchCanon alternates two volleys. With it true, after 1.2,
                                // each living part fires three bursts: two at side points and one
                                // 180 pixels along its spotlight angle. With it false, after 0.7,
                                // each fires a single burst from the spotlight point. The timer
                                // resets and the flag flips after each, so a full round takes 1.9.
                                if (fBulletDelayTimer >= 1.2f && switchCanon == true)
                                {
                                    if (IsSounding == false)
                                    {
                                        soundManager.PlaySound(soundManager.BossLazerSound);
                                        IsSounding = true;
                                    }

                                    if (Part1Life > 0)
                                    {
                                        WorldBossFirePleinDeBouletteRose(Xpart1 + 200, YPart1 + 160, gameManager);
                                        WorldBossFirePleinDeBouletteRose(Xpart1 + (int)(Math.Cos(spotlightAngle1) * 180), YPart1 + (int)(Math.Sin(spotlightAngle1) * 180), gameManager);
                                        WorldBossFirePleinDeBouletteRose(Xpart1 - 240, YPart1 + 160, gameManager);
                                    }

                                    if (Part2Life > 0)
                                    {
                                        WorldBossFirePleinDeBouletteRose(Xpart2 + 240, YPart2 + 160, gameManager);
                                        WorldBossFirePleinDeBouletteRose(Xpart2 + (int)(Math.Cos(spotlightAngle2) * 180), YPart2 + (int)(Math.Sin(spotlightAngle2) * 180), gameManager);
                                        WorldBossFirePleinDeBouletteRose(Xpart2 - 240, YPart2 + 160, gameManager);
                                    }

                                    fBulletDelayTimer = 0.0f;

                                    switchCanon = !switchCanon;
                                }

                                else if (fBulletDelayTimer >= 0.7f && switchCanon == false)
                                {
                                    if (IsSounding == false)
                                    {
                                        soundManager.PlaySound(soundManager.BossLazerSound);
                                        IsSounding = true;
                                    }

                                    if (Part1Life > 0)
                                    {
                                        // This volley passes float offsets, keeping the fractional
                                        // part that the int casts in the other volley drop.
                                        WorldBossFirePleinDeBouletteRose(Xpart1 + (float)(Math.Cos(spotlightAngle1) * 180), YPart1 + (float)(Math.Sin(spotlightAngle1) * 180), gameManager);
                                    }
                                    if (Part2Life > 0)
                                    {
                                        WorldBossFirePleinDeBouletteRose(Xpart2 + (float)(Math.Cos(spotlightAngle2) * 180), YPart2 + (float)(Math.Sin(spotlightAngle2) * 180), gameManager);
                                    }


                                    fBulletDelayTimer = 0.0f;

                                    switchCanon = !switchCanon;
                                }
                            }
                            #endregion

                            #region BossOrganic
                            if (Type == 8)
                            {
                                boss_organic_Moves(gameTime, gameManager);
                            }
                            #endregion

                            #region SnailoGnon
                            // Type 9, phase 3: unless GoOutSide is set, part 1 bobs between 0 and
                            // 320 and moves toward the centre. Every 0.8 of the main timer it
                            // fires a circle burst from one emitter, chosen by fireCounter.
                            if (iType == 9)
                            {
                                if (GoOutSide)
                                {
                                    fireCounter = 0;
                                }
                                else
                                {
                                    if (YPart1 >= 320)
                                    {
                                        mover = -1.0f;
                                    }
                                    else if (YPart1 <= 0)
                                    {
                                        mover = 4.0f;
                                    }

                                    YPart1 += (int)mover;

                                    if (Xpart1 > GameWidth / 2)
                                    {
                                        Xpart1 -= 1;
                                    }
                                    else if (Xpart1 < GameWidth / 2)
                                    {
                                        Xpart1 += 1;
                                    }

                                    if (fBulletDelayTimer >= 0.8f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }

                                        // Cases 0 to 13 walk the fourteen emitters, alternating
                                        // right and left and moving down the body. Case 14 fires
                                        // nothing and sets the counter to 0, which the increment
                                        // below turns into 1, so later rounds run cases 1 to 14.
                                        // Counts above 14 fire nothing and keep rising.
                                        switch (fireCounter)
                                        {
                                            case 0:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 56, YPart1 + 83, gameManager);
                                                break;
                                            case 1:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 56, YPart1 + 83, gameManager);
                                                break;
                                            case 2:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 112, YPart1 + 57, gameManager);
                                                break;
                                            case 3:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 112, YPart1 + 57, gameManager);
                                                break;
                                            case 4:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 66, YPart1 + 138, gameManager);
                                                break;
                                            case 5:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 66, YPart1 + 138, gameManager);
                                                break;
                                            case 6:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 128, YPart1 + 114, gameManager);
                                                break;
                                            case 7:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 128, YPart1 + 114, gameManager);
                                                break;
                                            case 8:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 68, YPart1 + 194, gameManager);
                                                break;
                                            case 9:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 68, YPart1 + 194, gameManager);
                                                break;
                                            case 10:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 132, YPart1 + 172, gameManager);
                                                break;
                                            case 11:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 132, YPart1 + 172, gameManager);
                                                break;
                                            case 12:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 + 60, YPart1 + 244, gameManager);
                                                break;
                                            case 13:
                                                WorldBossFirePleinDeBouletteRoseCercle(Xpart1 - 60, YPart1 + 244, gameManager);
                                                break;
                                            case 14:
                                                fireCounter = 0;
                                                break;
                                        }

                                        fireCounter++;
                                        fBulletDelayTimer = 0;
                                    }
                                }
                            }
                            #endregion
                            #region boss SnailoPod
                            // Type 7, phase 3: part 1 climbs 1 pixel per call back to Y 50,
                            // forcing rightward motion on each of those calls, and patrols 5
                            // pixels between 480 and 800.
                            if (iType == 7)
                            {
                                if (YPart1 > 50)
                                {
                                    YPart1 -= 1;
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 >= 50 && GoRight == true)
                                {
                                    Xpart1 += 5;
                                }

                                if (YPart1 >= 50 && GoLeft == true)
                                {
                                    Xpart1 -= 5;
                                }

                                if (Xpart1 >= 800)
                                {
                                    GoRight = false;
                                    GoLeft = true;
                                }

                                if (Xpart1 <= 480)
                                {
                                    GoRight = true;
                                    GoLeft = false;
                                }

                                if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < GameWidth)
                                {

                                    // Every 0.1 of fBulletDelayTimer2 the lower parts fire: parts
                                    // 4 and 5 from 330 pixels below at ANGLE_DU_BALAI, and parts 6
                                    // and 7 from 300 below at 180 minus it. The angle steps by 10
                                    // and wraps once past 180, and both timers are cleared.
                                    if (fBulletDelayTimer2 >= 0.1f)
                                    {
                                        if (IsSounding == false)
                                        {
                                            soundManager.PlaySound(soundManager.BossLazerSound);
                                            IsSounding = true;
                                        }
                                        WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4 + 330, ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5 + 330, ANGLE_DU_BALAI, gameManager);

                                        WorldBossFireEnemyBulletPinkStable(Xpart6, YPart6 + 300, 180 - ANGLE_DU_BALAI, gameManager);
                                        WorldBossFireEnemyBulletPinkStable(Xpart7, YPart7 + 300, 180 - ANGLE_DU_BALAI, gameManager);

                                        ANGLE_DU_BALAI += 10;
                                        if (ANGLE_DU_BALAI > 180)
                                        {
                                            ANGLE_DU_BALAI = 0;
                                        }
                                        fBulletDelayTimer2 = 0;
                                        fBulletDelayTimer = 0;
                                    }
                                }
                            }

                            #endregion

                            break;
                    }


                    #region destroyed parts get the boss off
                    // A Type 6 part with no life left triggers its explosion through the game
                    // manager on every call while its life stays at 0 or below, and forces Phase
                    // to 3.
                    if (Type == 6)
                    {
                        //capture les parties 1 et 2 a 0 pv
                        if (Part1Life <= 0)
                        {
                            gameManager.BossExplosionPart1();
                            {
                                // The override holds in the middle and lower Life bands, because
                                // those only raise Phase. While Life is above two thirds, the top
                                // band sets Phase back to 1 before the switch on the next call,
                                // and this block then sets it to 3 again.
                                if (Phase != 3)
                                    Phase = 3;
                            }
                        }

                        if (Part2Life <= 0)
                        {
                            gameManager.BossExplosionPart2();
                            if (Phase != 3)
                                Phase = 3;
                        }
                    }
                    #endregion




                }

                #region boss 6 random spin
                // Type 8 collision: three collision objects share part 1's position. Each has its
                // origin set to the full width and half the height of the current frame's
                // collision texture. They are spread 120 degrees apart and turn at 50 degrees per
                // second of total game time. Example: at 3 seconds the angles are 150, 270 and 390
                // degrees, converted to radians. This runs even while the boss is dying or dead.
                if (Type == 8)
                {
                    position1.X = Xpart1;
                    position1.Y = YPart1;
                    colObject1.Position = position1;
                    // Boss_Organic_Col is indexed by iCurrentFrame, so the origin follows the
                    // current animation frame.
                    colObject1.setOriginX(Boss_Organic_Col[iCurrentFrame].Width);
                    colObject1.setOriginY(Boss_Organic_Col[iCurrentFrame].Height / 2);
                    colObject1.Rotation = MathHelper.ToRadians(0 + (float)(gameTime.TotalGameTime.TotalSeconds) * 50);

                    position2.X = Xpart1;
                    position2.Y = YPart1;
                    colObject2.Position = position2;
                    colObject2.setOriginX(Boss_Organic_Col[iCurrentFrame].Width);
                    colObject2.setOriginY(Boss_Organic_Col[iCurrentFrame].Height / 2);
                    colObject2.Rotation = MathHelper.ToRadians(120 + (float)(gameTime.TotalGameTime.TotalSeconds) * 50);

                    position3.X = Xpart1;
                    position3.Y = YPart1;
                    colObject3.Position = position3;
                    colObject3.setOriginX(Boss_Organic_Col[iCurrentFrame].Width);
                    colObject3.setOriginY(Boss_Organic_Col[iCurrentFrame].Height / 2);
                    colObject3.Rotation = MathHelper.ToRadians(240 + (float)(gameTime.TotalGameTime.TotalSeconds) * 50);
                }
                #endregion

                else
                {
                    #region boss collisions

                    // Region lines do not affect if/else pairing, so this branch is the else of
                    // the Type 8 test. Other bosses get two collision objects centred on the part
                    // 1 and part 2 textures; parts 3 to 7 get none here.
                    position1.X = Xpart1;
                    position1.Y = YPart1;
                    colObject1.Position = position1;
                    colObject1.setOriginX(TexturePartie1.Width / 2);
                    colObject1.setOriginY(TexturePartie1.Height / 2);

                    // Types 1 and 2 keep part 1 unrotated. Other types turn it by spotlightAngle1
                    // minus 90 degrees, with the spotlight angle treated as radians.
                    if (Type == 1 || Type == 2)
                    {
                        colObject1.Rotation = 0;
                    }
                    else
                    {
                        colObject1.Rotation = spotlightAngle1 - MathHelper.ToRadians(90);
                    }

                    position2.X = Xpart2;
                    position2.Y = YPart2;
                    colObject2.Position = position2;
                    colObject2.setOriginX(TexturePartie2.Width / 2);
                    colObject2.setOriginY(TexturePartie2.Height / 2);
                    // Part 2 is rotated for every type, including types 1 and 2.
                    colObject2.Rotation = spotlightAngle2 - MathHelper.ToRadians(90);
                    #endregion
                }
            }
        }
    }
}
