/*
 * Runs the per-frame logic of a boss made of up to seven parts, plus the exit, disappearance and
 * spiral-firing routines that this logic and other boss code call. Update is the entry point, and
 * it does nothing unless the boss is active and not dead. It advances timers, turns the spotlights
 * toward a target, places parts 2 to 7 relative to part 1 for the current boss type, lets firing
 * recoil decay, steps the animation frames and rotation, and sets the tint. Disapear,
 * GoOutside_back and GoOutside_Front move part 1 off screen and can switch the game phase through
 * GameManager. bossDisapeared and BOSS_HUNTERIsGone bring part 1 back and return to phase 1. The
 * spiral methods share AngleALaCon, fireCounter, fireRotationSens and fBulletDelayTimer2, so calls
 * to them affect one another.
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
    public partial class Boss
    {

        #region GameLogic

        /// <summary>
        /// Called once per frame. elapsed is added to timers that are compared with values such as
        /// 0.05 and 0.1, so it reads as seconds, while MillisecElapsed is converted to seconds
        /// here. Many steps below move things by a fixed amount per call, such as recoil, rotation
        /// and drift, so their speed depends on the frame rate, not on elapsed.
        /// </summary>
        public void Update(GameTime gameTime, GameManager gameManager, float elapsed, float MillisecElapsed)
        {
            // An inactive or dead boss is left exactly as it is: no timers, no movement, and no
            // clearing of the per-frame firing flags.
            if (IsActive && !IsDead)
            {
                // All three bullet timers and both animation timers grow every frame and are only
                // reset by the code that uses them, for example the spiral methods resetting
                // fBulletDelayTimer2.
                fBulletDelayTimer += elapsed;
                fBulletDelayTimer2 += elapsed;
                fBulletDelayTimer3 += elapsed;
                fAnimationTimer += elapsed;
                fAnimationTimer2 += elapsed;

                // Converts the millisecond frame time to seconds before subtracting it. For
                // example, a 16 ms frame removes 0.016 from BossCountDown.
                BossCountDown -= MillisecElapsed / 1000;

                // UpdateState runs before the dying, focusing and layout steps, so any flag it
                // changes this frame is already seen by them.
                UpdateState();

                if (IsDying)
                {
                    fDyingtDelayTimer += elapsed;
                    // Kill is called on every frame while IsDying stays set, after
                    // fDyingtDelayTimer has grown by this frame's elapsed time.
                    Kill();
                }
    
                if (IsFocusing)
                {
                        // By default the spotlights aim at the player chosen by ChosenPlayer,
                        // which must be a valid index into gameManager.player.
                        tempVector2.X = gameManager.player[ChosenPlayer].X;
                        tempVector2.Y = gameManager.player[ChosenPlayer].Y;

                        if(iType == (int)BOSS_TYPE.BOSS_GENERAL)
                        {
                            // For the General boss in phases 1 and 3, the player target is
                            // replaced by a point centred horizontally and DeltaPart2And3 above
                            // the bottom of the game area. Phase 3 then moves that point's X onto
                            // part 1.
                            if(Phase == 1 || Phase == 3)
                            {
                                tempVector2.X = GameState.GameWidth / 2;
                                tempVector2.Y = GameState.GameHeight - DeltaPart2And3;

                                if(Phase == 3)
                                {
                                    tempVector2.X = Xpart1;
                                }
                            }
                        }
                   
                        
                        // Spotlight origins are the part positions as they stand before the type
                        // switch below recomputes them, so the beams start from where the parts
                        // were after the previous Update.
                        tempVector1.X = Xpart1;
                        tempVector1.Y = YPart1;

                        // Each spotlight's current angle is passed in and overwritten with the
                        // result, so the angle carries over from frame to frame instead of being
                        // recomputed from scratch.
                        spotlightAngle1 = UserUtilities.TurnToFace(tempVector1, tempVector2, spotlightAngle1, SpotlightTurnSpeed);

                        tempVector1.X = Xpart2;
                        tempVector1.Y = YPart2;

                        // For the General boss in phase 3, the target X becomes part 2's X.
                        // tempVector2 is not reset afterwards, so spotlights 3, 4 and 5 also aim
                        // at that X.
                        if (iType == (int)BOSS_TYPE.BOSS_GENERAL && Phase == 3)
                        {
                            tempVector2.X = Xpart2;
                          
                        }

                        spotlightAngle2 = UserUtilities.TurnToFace(tempVector1, tempVector2, spotlightAngle2, SpotlightTurnSpeed);

                        tempVector1.X = Xpart3;
                        tempVector1.Y = YPart3;

                        spotlightAngle3 = UserUtilities.TurnToFace(tempVector1, tempVector2, spotlightAngle3, SpotlightTurnSpeed);

                        tempVector1.X = Xpart4;
                        tempVector1.Y = YPart4;

                        spotlightAngle4 = UserUtilities.TurnToFace(tempVector1, tempVector2, spotlightAngle4, SpotlightTurnSpeed);

                        tempVector1.X = Xpart5;
                        tempVector1.Y = YPart5;


                    spotlightAngle5 = UserUtilities.TurnToFace(tempVector1, tempVector2, spotlightAngle5, SpotlightTurnSpeed);
                   
                }

                // Places parts 2 to 7 relative to part 1 for each boss type. Types with no case
                // here keep whatever part positions they already have.
                switch (iType)
                {
                    case ((int)BOSS_TYPE.BOSS_FALK):
                        
//part recoil if firing
                        if (Part2IsFiring)
                        {
                            // The Falk boss sets recoil to 32 outright while a part is firing.
                            // Part 2 keeps the assignment, and the shared decay below lowers it by
                            // one per Update.
                            part2_recul = 32;
                        }

                        if (Part3IsFiring)
                        {
                            part3_recul = 32;
                        }

                        // Parts 2 and 3 sit 100 below part 1, minus their recoil. Right after a
                        // shot the offset is 100 - 32 = 68, and it returns to 100 over 32 frames.
                        YPart2 = YPart1 + 100 - part2_recul;
                        YPart3 = YPart1 + 100 - part3_recul;
                        YPart4 = YPart1 + 100;
                        YPart5= YPart1 + 100;
                        // The side parts spread as gameManager.MenuBarAlpha grows. The cast
                        // truncates, so an alpha of 255 adds 25 on each side, giving offsets of
                        // +385 and -385.
                        Xpart2 = Xpart1 + 360 +(int)((float)gameManager.MenuBarAlpha*0.1f);
                        Xpart3 = Xpart1 - 360 - (int)((float)gameManager.MenuBarAlpha * 0.1f);
                        Xpart4 = Xpart1 + 220;
                        Xpart5 = Xpart1 - 220;
                        break;

                    case ((int)BOSS_TYPE.BOSS_MINE):
                        
                        // -190 + 508 is 318, so parts 2 and 3 sit 318 below part 1 at X ±112.
                        // Below, -318 + 508 is 190, so parts 4 and 5 sit 190 below at X ±298.
                        Xpart2 = Xpart1 + 112;
                        YPart2 = YPart1 - 190 + 508;
                       
                        Xpart3 = Xpart1 - 112;
                        YPart3 = YPart1 - 190 + 508;
                        
                        Xpart4 = Xpart1 + 298;
                        YPart4 = YPart1 - 318 + 508;
                      
                        Xpart5 = Xpart1 - 298;
                        YPart5 = YPart1 - 318 + 508;

                        // Recoil is only raised to 32, never lowered, so a part that keeps firing
                        // holds its full recoil.
                        if (Part2IsFiring && part2_recul < 32)
                        {
                            part2_recul = 32;
                        }

                        if (Part3IsFiring && part3_recul < 32)
                        {
                            part3_recul = 32;
                        }

                        if (Part4IsFiring && part4_recul < 32)
                        {
                            part4_recul = 32;
                        }

                        if (Part5IsFiring && part5_recul < 32)
                        {
                            part5_recul = 32;
                        }

                        if (Part6IsFiring && part6_recul < 32)
                        {
                            part6_recul = 32;
                        }

                        if (Part7IsFiring && part7_recul < 32)
                        {
                            part7_recul = 32;
                        }


                        // These assignments replace the earlier Y values with the same offsets
                        // minus each part's recoil.
                        YPart2 = (int)(YPart1 - 190 + 508 - part2_recul);
                        YPart3 = (int)(YPart1 - 190 + 508 - part3_recul);
                        YPart4 = (int)(YPart1 - 318 + 508 - part4_recul);
                        YPart5 = (int)(YPart1 - 318 + 508 - part5_recul);
                        YPart6 = (int)(YPart6 - part6_recul);
                        YPart7 = (int)(YPart7 - part7_recul);
                        break;

                    case ((int)BOSS_TYPE.BOSS_WORLD):
                        // Disapear runs on every frame for this boss. It deactivates the safe area
                        // and shrinks the boss only once GoDisapear is set.
                        Disapear(gameManager);
                        // Parts 2 to 5 sit on a circle of radius 148 around part 1, a quarter turn
                        // apart, with fRotation in degrees. At fRotation 0, part 2 is at (X1+148,
                        // Y1) and part 3 is at (X1, Y1-148). The cast to int truncates each offset
                        // toward zero.
                        YPart2 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation)) * 148);
                        YPart3 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 90)) * 148);
                        YPart4 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 180)) * 148);
                        YPart5 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 270)) * 148);

                        Xpart2 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation)) * 148);
                        Xpart3 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 90)) * 148);
                        Xpart4 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 180)) * 148);
                        Xpart5 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 270)) * 148);
                        break;

                    case ((int)BOSS_TYPE.BOSS_INSECTBRAIN):
                        // GoOutside_back only moves part 1 once GoOutSide is set, and the fixed
                        // offsets below then carry the other parts with it.
                        GoOutside_back(gameManager);

                        YPart2 = YPart1 + 50;
                        YPart3 = YPart1 + 50;
                        YPart4 = YPart1 + 50;
                        YPart5 = YPart1 + 50;

                        Xpart2 = Xpart1 + 120;
                        Xpart3 = Xpart1 - 120;
                        Xpart4 = Xpart1 + 150;
                        Xpart5 = Xpart1 - 150;

                        break;

                    case ((int)BOSS_TYPE.BOSS_STAR):
                        // All parts collapse onto part 1, so this boss is positioned and scaled as
                        // a single point while Disapear runs.
                        Disapear(gameManager);

                        YPart2 = YPart1;
                        YPart3 = YPart1;
                        YPart4 = YPart1;
                        YPart5 = YPart1;

                        Xpart2 = Xpart1;
                        Xpart3 = Xpart1;
                        Xpart4 = Xpart1;
                        Xpart5 = Xpart1;
                        break;

                    case ((int)BOSS_TYPE.BOSS_GENERAL):

                        // In phase 1 part 2 is pinned to part 1's height. In later phases part 2
                        // keeps its own Y.
                        if(Phase == 1)
                        {
                            YPart2 = YPart1;
                        }

                        if(Part1Life<=0)
                        {
                            // Subtracting -8 adds 8, so a destroyed part moves 8 further along Y
                            // each frame with no stopping bound in this method.
                            YPart1 -= -8;
                        }

                        if (Part2Life <= 0)
                        {
                            YPart2 -= -8;
                        }
                        break;

                    case ((int)BOSS_TYPE.BOSS_INSECTHUNTER):
                        // Only part 1 moves here. Part positions for this type are otherwise left
                        // as they are.
                        GoOutside_Front(gameManager);
                        break;

                    case ((int)BOSS_TYPE.BOSS_BRUUCK):

                        // 88 - 85 is 3, so part 2 sits 3 below part 1 and part 3 sits 88 below it.
                        YPart2 = YPart1 + 88 - 85;
                        YPart3 = YPart1 + 88;

                        if (Part4IsFiring && part4_recul < 32)
                        {
                            part4_recul = 32;
                        }

                        if (Part5IsFiring && part5_recul < 32)
                        {
                            part5_recul = 32;
                        }

                        if (Part6IsFiring && part6_recul < 32)
                        {
                            part6_recul = 32;
                        }

                        if (Part7IsFiring && part7_recul < 32)
                        {
                            part7_recul = 32;
                        }
                        // Parts 4 to 7 sit above part 1 by their recoil plus
                        // deltaYPartGENERAL_BRUUCK.
                        YPart4 = (int)(YPart1 - part4_recul - deltaYPartGENERAL_BRUUCK);
                        YPart5 = (int)(YPart1 - part5_recul - deltaYPartGENERAL_BRUUCK);
                        YPart6 = (int)(YPart1 - part6_recul - deltaYPartGENERAL_BRUUCK);
                        YPart7 = (int)(YPart1 - part7_recul - deltaYPartGENERAL_BRUUCK);

                        // After phase 2, the shared offset grows by 4 per frame until it reaches
                        // 300. Starting from 0, it gets there in exactly 75 frames.
                        if (Phase > 2 && deltaYPartGENERAL_BRUUCK < 300)
                        {
                            deltaYPartGENERAL_BRUUCK += 4;
                        }

                        Xpart2 = Xpart1;
                        Xpart3 = Xpart1;

                        // Parts 4 and 5 spread by 10% of MenuBarAlpha and parts 6 and 7 by 30%.
                        // With an alpha of 100, that is ±370 and ±630 from part 1.
                        Xpart4 = Xpart1 + 360 + (int)((float)gameManager.MenuBarAlpha * 0.1f);
                        Xpart5 = Xpart1 - 360 - (int)((float)gameManager.MenuBarAlpha * 0.1f);

                        Xpart6 = Xpart1 + 600 + (int)((float)gameManager.MenuBarAlpha * 0.3f);
                        Xpart7 = Xpart1 - 600 - (int)((float)gameManager.MenuBarAlpha * 0.3f);
                        break;
                }

                // Every recoil falls by one per Update whatever the boss type, so a value of 32
                // returns to 0 after 32 frames.
                if (part1_recul > 0)
                {
                    part1_recul--;
                }

                if (part2_recul > 0)
                {
                    part2_recul--;
                }

                if (part3_recul > 0)
                {
                    part3_recul--;
                }

                if (part4_recul > 0)
                {
                    part4_recul--;
                }

                if (part5_recul > 0)
                {
                    part5_recul--;
                }

                if (part6_recul > 0)
                {
                    part6_recul--;
                }

                if (part7_recul > 0)
                {
                    part7_recul--;
                }

                // Frames advance at most once per Update and only after more than 0.05 s has
                // gathered. The timer is then zeroed, so any extra time beyond 0.05 is dropped.
                if (bAnimating && fAnimationTimer > 0.05)
                {
                    // Because the wrap test runs right after the increment, a count of 4 gives
                    // frames 0, 1, 2, 3 and then 0 again. Frame iFrameCount itself is never kept.
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                    }

                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                    }

                    if(iCurrentFrame3 <iFrameCount3)
                    {
                        iCurrentFrame3++;
                    }

                    if (iCurrentFrame3 == iFrameCount3)
                    {
                        iCurrentFrame3 = 0;
                    }


                    // The second animation only starts while IsSounding is set. Once it is past
                    // frame 0, it keeps running until it wraps back to 0, even if the sound flag
                    // has been cleared.
                    if (IsSounding || iCurrentFrame2!=0)
                    {
                        if (iCurrentFrame2 < iFrameCount2)
                        {
                            iCurrentFrame2++;
                        }

                        if (iCurrentFrame2 == iFrameCount2)
                        {
                            iCurrentFrame2 = 0;
                        }
                        fAnimationTimer2 = 0;
                    }


                    fAnimationTimer = 0;
                   
                }

                fRotation2 += 0.2f;

                if (fRotation2 == 360)
                {
                    fRotation2 = 0;
                }

                // For these two types fRotation swings back and forth between 0 and 10. The
                // speed's sign flips whenever a bound is reached or passed, so a step can
                // overshoot the bound by up to one step.
                if (iType == (int)BOSS_TYPE.BOSS_INSECTBRAIN || iType == (int)BOSS_TYPE.BOSS_MINE)
                {
                    fRotation += RotationSpeed;

                    if (fRotation >= 10)
                    {
                        RotationSpeed = -RotationSpeed;
                    }

                    if (fRotation <= 0)
                    {
                        RotationSpeed = -RotationSpeed;
                    }

                }
                else
                {
                    // Other types spin 2 degrees per frame, which is 180 frames per turn for the
                    // orbiting parts of the World boss. The reset needs fRotation to land exactly
                    // on 360, as it does when counting up by 2 from an even whole value.
                    fRotation += 2;

                    if (fRotation == 360)
                    {
                        fRotation = 0;
                    }
                }

// mécanique de pousée du boss
                if (IsDying)
                {
                    // While dying, every IsFiring flag is forced off each frame, and both tints
                    // are set to black.
                    IsFiring1 = false;
                    IsFiring2 = false;
                    IsFiring3 = false;
                    IsFiring4 = false;
                    IsFiring5 = false;
                    IsFiring6 = false;
                    IsFiring7 = false;

                    cTinting = Color.Black;
                    cTinting2 = Color.Black;

                    // Part 1 moves one unit toward smaller Y per frame while dying. For the
                    // General boss, part 2 moves with it.
                    YPart1--;

                    if (Type == (int)BOSS_TYPE.BOSS_GENERAL)
                    {
                        YPart2--;
                    }
                }
                else
                {
                    if (IsMorfling1)
                    {

                        // Each frame that IsMorfling1 is set, Tint steps red, orange, yellow and
                        // back to red. Any other colour, such as the white set below, restarts the
                        // cycle at red.
                        if (Tint == Color.Red)
                        {
                            Tint = Color.Orange;
                        }
                        else if (Tint == Color.Orange)
                        {
                            Tint = Color.Yellow;
                        }
                        else
                        {
                            Tint = Color.Red;
                        }

                        // The flag is cleared at once, so the cycle only continues while something
                        // sets it again every frame. The next frame without it returns Tint to
                        // white.
                        IsMorfling1 = false;
                    }
                    else
                    {
                        Tint = Color.White;
                    }

                    // cTinting2 follows the same one-step-per-flag cycle, driven by IsMorfling2.
                    if (IsMorfling2)
                    {
                        if (cTinting2 == Color.Red)
                        {
                            cTinting2 = Color.Orange;
                        }
                        else if (cTinting2 == Color.Orange)
                        {
                            cTinting2 = Color.Yellow;
                        }
                        else
                        {
                            cTinting2 = Color.Red;
                        }

                        IsMorfling2 = false;
                    }
                    else
                    {
                        cTinting2 = Color.White;
                    }
                }
                // The Part firing flags are read in the type switch above and cleared here, so
                // each one affects recoil for only one Update after it is set.
                Part1IsFiring = false;
                Part2IsFiring = false;
                Part3IsFiring = false;
                Part4IsFiring = false;
                Part5IsFiring = false;
                Part6IsFiring = false;
                Part7IsFiring = false;
            }
        }
        #endregion

        #region Attack-Disapeared behavior


        /// <summary>
        /// Shrinks the boss to nothing and parks it off screen, then switches the game phase for
        /// the World and Star bosses.
        /// </summary>
        public void Disapear(GameManager gameManager)
        {

            // The safe area is deactivated on every call, whether or not the boss is shrinking
            // yet.
            if (gameManager.safeArea.IsActive)
            {
                gameManager.safeArea.Deactivate();
            }

            if (GoDisapear)
            {
                // At 0.01 per frame, a scale of 1 reaches 0 after about 100 frames.
                fBossScale -= 0.01f;
            }

            // The test does not depend on GoDisapear, so any scale of 0 or less ends the sequence
            // on the next call.
            if (fBossScale <= 0)
            {
                GoDisapear = false;
                Disapeared = true;
                // Part 1 is parked at Y -2000, and the scale is reset so the boss returns at full
                // size. bossDisapeared counts up from this Y.
                YPart1 = -2000;
                fBossScale = 1;

                // Only the World and Star bosses change the game phase here. Other types just stay
                // parked.
                if (Type == (int)BOSS_TYPE.BOSS_WORLD)
                {
                    gameManager.ChangeGamePhase(3);
                }
                else if (Type == (int)BOSS_TYPE.BOSS_STAR)
                {
                    gameManager.ChangeGamePhase(4);
                }
            }
        }

        /// <summary>
        /// Moves part 1 toward smaller Y by 20 per frame while GoOutSide is set. From Y 500 it
        /// takes 50 frames to reach -500.
        /// </summary>
        public void GoOutside_back(GameManager gameManager)
        {
            if (GoOutSide)
            {
                YPart1 -= 20;
            }

            // This check runs even when GoOutSide is off, so any part 1 at or beyond -500 is
            // marked as gone and stops the move.
            if (YPart1 <= -500)
            {
                IsGoneOutside = true;
                GoOutSide = false;
            }
        }

        /// <summary>
        /// Moves part 1 toward larger Y by 8 per frame while GoOutSide is set. It spawns insect
        /// hunters once past 700 and finishes the exit at 3000.
        /// </summary>
        public void GoOutside_Front(GameManager gameManager)
        {
            if (GoOutSide)
            {
                YPart1 += 8;
                // At the end of the exit, the method clears the enemies, flashes, parks part 1 at
                // -500 and returns to phase 1. BOSS_HUNTERIsGone later brings it back from that Y.
                if (YPart1 >= 3000)
                {
                    IsGoneOutside = true;
                    GoOutSide = false;
                    gameManager.DisapearEnemies();
                    gameManager.ActivateFlash();
                    YPart1 = -500;
                    gameManager.ChangeGamePhase(1);
                }
                else if (YPart1 > 700)
                {
                    // Between Y 700 and 3000 (about 288 frames at 8 per frame), an insect hunter
                    // spawns each time fBulletDelayTimer2 reaches 0.1. This is the same timer the
                    // spiral methods reset.
                    if (fBulletDelayTimer2 >= 0.1f)
                    {
                        gameManager.GenerateInsectHunter();
                        fBulletDelayTimer2 = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Runs while the boss is parked after Disapear. It drifts part 1 back one unit per call
        /// and spawns enemies on a timer until part 1 passes -1000.
        /// </summary>
        private void bossDisapeared(GameManager gameManager, int EnemyTimer, int Difficulty)
        {
            // The Star boss calls ExplodeEveryWhere on every call, not just once.
            if (Type == (int)BOSS_TYPE.BOSS_STAR)
            {
                gameManager.ExplodeEveryWhere();
            }

            YPart1 += 1;

            // Difficulty 3 and above halves the spawn interval, from 256 to 128 units of
            // EnemyTimer.
            if (Difficulty >= 3)
            {
                EnmeyTimerMultiplier = 128;
            }
            else
            {
                EnmeyTimerMultiplier = 256;
            }

            // Spawns at most once per call, when EnemyTimer has moved at least the interval past
            // the last spawn. LastEnemyTimer is then set to the current value instead of being
            // advanced by the interval.
            if (LastEnemyTimer + EnmeyTimerMultiplier <= EnemyTimer)
            {
                LastEnemyTimer = EnemyTimer;
                if (popAMine)
                {
                    if (Type == (int)BOSS_TYPE.BOSS_WORLD)
                    {
                        // rndGen.Next(1, 14) picks a whole number from 1 to 13, because the upper
                        // bound is exclusive.
                        gameManager.generateSlot(rndGen.Next(1, 14), 89);
                    }
                    else if (Type == (int)BOSS_TYPE.BOSS_STAR)
                    {
                        gameManager.generateSlot(rndGen.Next(1, 14), 108);
                    }
                    else if (Type == (int)BOSS_TYPE.BOSS_INSECTHUNTER)
                    {
                        gameManager.GenerateInsectHunter();
                    }
                    // popAMine flips after every spawn, so the two branches alternate. For the
                    // insect hunter, the second branch spawns nothing but still flips the flag.
                    popAMine = !popAMine;
                }
                else
                {
                    if (Type == (int)BOSS_TYPE.BOSS_WORLD)
                    {
                        gameManager.generateSlot(rndGen.Next(1, 14), 38);
                    }
                    else if (Type == (int)BOSS_TYPE.BOSS_STAR)
                    {
                        gameManager.generateSlot(rndGen.Next(1, 14), 107);
                    }
                    popAMine = !popAMine;
                }


            }

            // Starting from -2000, set by Disapear, it takes 1001 calls to reach -999, which ends
            // the parked state and returns to phase 1.
            if (YPart1 > -1000)
            {
                Disapeared = false;
                gameManager.ChangeGamePhase(1);
            }

        }

        /// <summary>
        /// Brings part 1 back in by 10 per call. From -500, set by GoOutside_Front, 121 calls reach
        /// 710, which passes 700 and returns to phase 1.
        /// </summary>
        private void BOSS_HUNTERIsGone(GameManager gameManager, int EnemyTimer, int Difficulty)
        {

            YPart1 += 10;
            if (YPart1 > 700)
            {
                IsGoneOutside = false;
                gameManager.ChangeGamePhase(1);
            }
        }

        /// <summary>
        /// Fires a rotating spiral of evenly spaced bullets from (x, y) using
        /// WorldBossFireEnemyBulletPinkStableAltBullet. The pink and blue versions below follow the
        /// same steps and differ only in which bullet method they call.
        /// </summary>
        public void WorldBossFireSpiraleRed(GameManager gameManager, bool byPhase, float x, float y)
        {
            // The angle advances by 2 on every call, even on calls that do not fire. The spiral's
            // spacing therefore depends on how many frames pass between volleys.
            AngleALaCon += 2;

            // difficultyLevel indexes spiraleTimerForDifficulty, so it must be within that array.
            // fBulletDelayTimer2 is shared with the other spirals and GoOutside_Front, so a second
            // spiral called in the same frame after this one fires will not fire.
            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel])
            {
                // With byPhase set, phase 1 fires 2 arms 180 apart, phase 2 fires 4 arms 90 apart
                // and phase 3 fires 8 arms 45 apart. Any other phase fires nothing and leaves
                // fireCounter alone, but the timer below is still reset.
                if (byPhase)
                {
                    switch (Phase)
                    {
                        case 1:
                            // With AngleALaCon at 10 and fireRotationSens at 1, the two arms go
                            // out at 10 and -170. With fireRotationSens at -1, they go out at -10
                            // and -190.
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            fireCounter++;
                            break;

                        case 2:
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            fireCounter++;
                            break;

                        case 3:
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                            fireCounter++;
                            break;
                    }

                }
                else
                {
                    // Without byPhase, difficulty 2 and below fires 4 arms and higher difficulties
                    // fire 8.
                    if (gameManager.gameMode.difficultyLevel <= 2)
                    {
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        fireCounter++;
                    }
                    else
                    {
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        WorldBossFireEnemyBulletPinkStableAltBullet(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                        fireCounter++;
                    }
                }

                // After fireCounterMax volleys, the sign of fireRotationSens flips, which mirrors
                // every arm's angle and reverses the spin direction. The count then starts again.
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }

                fBulletDelayTimer2 = 0;
            }
        }

        /// <summary>
        /// Same spiral as WorldBossFireSpiraleRed, built from WorldBossFireEnemyBulletPinkStable
        /// shots. It advances the same shared angle, counter and timer.
        /// </summary>
        public void WorldBossFireSpiralePink(GameManager gameManager,bool byPhase, float x, float y)
        {
            // Shares AngleALaCon with the other spirals, so calling more than one spiral per frame
            // advances the angle by 2 for each call.
            AngleALaCon += 2;

            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel] )
            {

                if (byPhase)
                {

                    switch (Phase)
                    {
                        case 1:
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            fireCounter++;
                            break;

                        case 2:
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            fireCounter++;
                            break;

                        case 3:
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                            fireCounter++;
                            break;
                    }
                }
                else
                {
                    if (gameManager.gameMode.difficultyLevel <= 2)
                    {
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        fireCounter++;
                    }
                    else
                    {
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        WorldBossFireEnemyBulletPinkStable(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                        fireCounter++;
                    }
                }

                // Shares fireCounter and fireRotationSens with the other spirals, so volleys from
                // any of them count toward the same direction flip.
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }

                fBulletDelayTimer2 = 0;
            }
        }


        /// <summary>
        /// Same spiral as WorldBossFireSpiraleRed, built from WorldBossFireEnemyBulletBlueStable
        /// shots. It advances the same shared angle, counter and timer.
        /// </summary>
        public void WorldBossFireSpiraleBlue(GameManager gameManager, bool byPhase, float x, float y)
        {
            AngleALaCon += 2;

            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel])
            {

                if (byPhase)
                {

                    switch (Phase)
                    {
                        case 1:

                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            fireCounter++;
                            break;

                        case 2:
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            fireCounter++;
                            break;

                        case 3:
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                            fireCounter++;
                            break;
                    }

                }
                else
                {
                    if (gameManager.gameMode.difficultyLevel <= 2)
                    {
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        fireCounter++;
                    }
                    else
                    {
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 45), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 90), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 135), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 180), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 225), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 270), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x, y, (float)(fireRotationSens * AngleALaCon - 315), gameManager);
                        fireCounter++;
                    }
                }

                // The direction flip here uses the same counter as the red and pink spirals.
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }

                fBulletDelayTimer2 = 0;
            }
        }

        /// <summary>
        /// Fires from two emitters. The first aims at fireRotationSens * AngleALaCon and the second
        /// at 180 minus that, so the pair of angles is symmetric about 90. With fireRotationSens at
        /// 1 and the angle at 60, they fire at 60 and 120.
        /// </summary>
        public void WorldBossFireSpiraleBlueTwoPoints(GameManager gameManager, float x1, float y1, float x2, float y2)
        {
            AngleALaCon += 1;

            // The angle sweeps from 45 to 100 one step per call, then jumps back to 45. Any value
            // left outside that range by the other spirals is snapped to 45.
            if (AngleALaCon > 100 || AngleALaCon<45)
            {
                AngleALaCon = 45;
            }

            // This pattern never changes fireCounter, so it never flips fireRotationSens itself. A
            // phase other than 1 to 3 fires nothing but still resets the timer.
            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel])
            {

                switch (Phase)
                {
                    case 1:
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon), gameManager);
                        break;

                    case 2:
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon), gameManager);
                        // Phase 2 adds a second shot 20 degrees along from each emitter, mirrored
                        // on the other side. At an angle of 60, the shots go to 60 and 80, and to
                        // 120 and 100.
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon + 20), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon - 20), gameManager);
                        break;

                    case 3:
                        // Phase 3 fans each emitter into shots at 0, -20 and -33 from its base
                        // angle. The second emitter's offsets are subtracted from its already
                        // mirrored angle.
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon - 20), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x1, y1, (float)(fireRotationSens * AngleALaCon - 33), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon - 20), gameManager);
                        WorldBossFireEnemyBulletBlueStable(x2, y2, (float)(180 - fireRotationSens * AngleALaCon - 33), gameManager);
                        break;
                }

                fBulletDelayTimer2 = 0;
            }

        }

     
        #endregion

       
    }
}
