/*
 * Spiral bullet patterns for the boss, fired from one point or from two points at once. Each
 * method is called repeatedly and advances a shared angle on every call. It emits a ring of evenly
 * spaced bullets only once the delay timer reaches the threshold for the current difficulty, and
 * then resets that timer. The ring holds two, four or eight bullets depending on the boss phase,
 * or depending on difficulty when phase is not used. The methods share AngleALaCon, fireCounter,
 * fireRotationSens and fBulletDelayTimer2, so any mix of these patterns shares one spin direction,
 * one reversal count and one timer.
 */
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
        /// <summary>
        /// Two emitters that spin in opposite directions. The first point aims at +fireRotationSens
        /// times the angle and the second at its negation, so the two spirals mirror each other.
        /// Both points get the same bullet count, and the pair counts as one volley for
        /// fireCounter.
        /// </summary>
        public void WorldBossFireSpiraleYellowTwoPoints(GameManager gameManager, float x1, float y1, float x2, float y2)
        {
            // The angle advances by 2 on every call, not only on volleys. The turn between two
            // rings is therefore 2 times the number of calls in between: with five calls per delay
            // interval, each ring sits 10 further round than the last.
            AngleALaCon += 2;
            // The threshold is looked up by difficultyLevel, so that level must be a valid index
            // into spiraleTimerForDifficulty.
            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel]) // differences according to player difficulty
            {
                // Phase picks the ring size: 1 gives two bullets 180 apart, 2 gives four bullets
                // 90 apart, and 3 gives eight bullets 45 apart. Any other phase fires nothing and
                // leaves fireCounter unchanged, but the timer below is still reset.
                switch (Phase)
                {
                    case 1:
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 180, gameManager);
                        // The second emitter negates the angle. With fireRotationSens = 1 and
                        // AngleALaCon = 30, the first point aims at 30 and -150 while the second
                        // aims at -30 and -210.
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 180, gameManager);
                        fireCounter++;
                        break;
                    case 2:
                        // With fireRotationSens = 1 and AngleALaCon = 30, the first point fires at
                        // 30, -60, -150 and -240, one bullet per quarter turn.
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 270, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 270, gameManager);
                        fireCounter++;
                        break;
                    case 3:
                        // The eight offsets step by 45 from the base angle, from 0 down to -315,
                        // so each point's ring covers the full turn.
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 45, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 135, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 225, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 270, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x1, y1, fireRotationSens * AngleALaCon - 315, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 45, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 135, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 225, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 270, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x2, y2, -fireRotationSens * AngleALaCon - 315, gameManager);
                        fireCounter++;
                        break;
                }
                // After fireCounterMax volleys the sign of fireRotationSens flips, and fireCounter
                // goes back to 0 to count the next run. The aim jumps to the mirrored angle and
                // then turns the other way. For example, at AngleALaCon = 100 the base aim goes
                // from 100 to -100, then -102 on the next call.
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }
                // Resetting here makes the next volley wait a full interval. All three methods
                // test and reset this same timer, so if two are called back to back, the second
                // sees 0 and fires only if its threshold is 0 or less.
                fBulletDelayTimer2 = 0;
            }
        }

        /// <summary>
        /// One-point yellow spiral. When byPhase is true the ring size follows Phase, as in the
        /// two-point version; when it is false the ring size follows difficulty instead.
        /// </summary>
        public void WorldBossFireSpiraleYellow(GameManager gameManager, bool byPhase, float x, float y)
        {
            AngleALaCon += 2;
            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel]) // differences according to player difficulty
            {
                // The else below belongs to this if, because the whole switch is the if's single
                // statement, so byPhase false goes straight to the difficulty branch.
                if(byPhase)
                    switch (Phase)
                    {
                        case 1:
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            fireCounter++;
                            break;
                        case 2:
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                            fireCounter++;
                            break;
                        case 3:
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 45, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 135, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 225, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                            WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 315, gameManager);
                            fireCounter++;
                            break;
                    }
                else
                {
                    // Difficulty levels up to 2 get four bullets per ring, 90 apart, and higher
                    // levels get eight, 45 apart. Unlike the phase switch, both arms of this
                    // branch fire and count a volley.
                    if (gameManager.gameMode.difficultyLevel <= 2)
                    {
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                        fireCounter++;
                    }
                    else
                    {
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 45, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 135, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 225, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 315, gameManager);
                        fireCounter++;
                    }
                }
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }
                fBulletDelayTimer2 = 0;
            }
        }

        /// <summary>
        /// One-point spiral that alternates colours around the ring when byPhase is true. Pink
        /// fires at the base angle and at every second position after it, with blue in between, so
        /// each phase's ring is half pink and half blue. When byPhase is false it fires the same
        /// all-yellow difficulty rings as WorldBossFireSpiraleYellow.
        /// </summary>
        public void WorldBossFireSpiralePinkAndBlue(GameManager gameManager, bool byPhase, float x, float y)
        {
            AngleALaCon += 2;
            if (fBulletDelayTimer2 >= spiraleTimerForDifficulty[gameManager.gameMode.difficultyLevel]) // differences according to player difficulty
            {
                if(byPhase)
                    switch (Phase)
                    {
                        case 1:
                            // In phase 1 the pink and blue bullets leave on opposite sides, 180
                            // apart; phases 2 and 3 keep the same alternation with 90 and 45
                            // spacing.
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            fireCounter++;
                            break;
                        case 2:
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                            fireCounter++;
                            break;
                        case 3:
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 45, gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 135, gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 225, gameManager);
                            WorldBossFireEnemyBulletPinkStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                            WorldBossFireEnemyBulletBlueStable(x, y, fireRotationSens * AngleALaCon - 315, gameManager);
                            fireCounter++;
                            break;
                    }
                else
                {
                    // This branch fires yellow bullets, not pink or blue, and splits at difficulty
                    // level 2 in the same way as the yellow one-point spiral.
                    if (gameManager.gameMode.difficultyLevel <= 2)
                    {
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                        fireCounter++;
                    }
                    else
                    {
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 45, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 90, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 135, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 180, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 225, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 270, gameManager);
                        WorldBossFireEnemyBulletYellowStable(x, y, fireRotationSens * AngleALaCon - 315, gameManager);
                        fireCounter++;
                    }
                }
                // Volleys from this method count toward the same fireCounter as the yellow
                // spirals, so switching patterns mid-run continues the current reversal cycle
                // rather than starting a new one.
                if (fireCounter >= fireCounterMax)
                {
                    fireRotationSens = -fireRotationSens;
                    fireCounter = 0;
                }
                fBulletDelayTimer2 = 0;
            }
        }
    }
}
