/*
 * Spawns asteroids, octopus enemies and minibosses into shared game objects, and advances level
 * scrolling. The asteroid and octopus spawners pick a random horizontal position from SlotPlace[0]
 * up to, but not including, SlotPlace[13], take the first inactive entry in occludersAndEnemies,
 * and call Generate on it with a texture from EnemiesTextures. They then call ChoseAPlayer and
 * ChoseEnemyType with that same slot index and texture index. Minibosses use a single miniboss
 * object that is regenerated only while it is inactive. UpdateBoard scrolls the background and
 * parallax layers by EnemyTimerUnit during play.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Nuclex.Input;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        #region Enemy/Obstacle generation functions
        public void GenerateAsteroid()
        {
            
            // Random.Next excludes its upper bound, so the X position can never equal
            // SlotPlace[13].
            XRandomPosition = rndGen.Next(SlotPlace[0], SlotPlace[13]);
            // This gives a value from 1 to 6, which selects one of the asteroid textures 90 to 95.
            RandAsteroid = rndGen.Next(1, 7);
            RandIsEnemy = rndGen.Next(1, 4);

            // Only the first inactive slot is used. If every slot is active, no asteroid is
            // spawned this call.
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == false)
                {
                    if (RandAsteroid == 1)
                    {
                        // The same index selects both the texture and the enemy type. Keep the two
                        // indices in step when adding a variant.
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[90], gpeButton);

                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 90);
                        break;
                    }
                    if (RandAsteroid == 2)
                    {
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[91], gpeButton);

                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 91);
                        break;
                    }
                    if (RandAsteroid == 3)
                    {
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[92], gpeButton);

                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 92);
                        break;
                    }
                    if (RandAsteroid == 4)
                    {
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[93], gpeButton);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 93);
                        break;
                    }
                    if (RandAsteroid == 5)
                    {
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[94], gpeButton);

                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 94);
                        break;
                    }
                    if (RandAsteroid == 6)
                    {
                        occludersAndEnemies[i].Generate(XRandomPosition, EnemiesTextures[95], gpeButton);

                        ChoseAPlayer(i);
                        ChoseEnemyType(i, 95);
                        break;
                    }
                    break;
                }
            }
        }
        public void GenerateOctopuses()
        {
            XPosition = rndGen.Next(SlotPlace[0], SlotPlace[13]);
            RandAsteroid = rndGen.Next(1, 7);
            // The upper bound is exclusive, so octopus textures come from indices 182 to 192.
            poulpNumber = rndGen.Next(182, 193);

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == false)
                {
                    occludersAndEnemies[i].Generate(XPosition, EnemiesTextures[poulpNumber], gpeButton);
                    ChoseAPlayer(i);
                    ChoseEnemyType(i, poulpNumber);
                    break;
                }
            }
        }
        /// <summary>
        /// All count octopuses share one texture and one start X, and each is placed 128 pixels
        /// further along. For example, with XPosition 300 and count 3, they go to 300, 428 and 556.
        /// A count of zero or less spawns nothing.
        /// </summary>
        public void GenerateOctopus(int count)
        {
            XPosition = rndGen.Next(SlotPlace[0], SlotPlace[13]);
            poulpNumber = rndGen.Next(182, 193);

            for (int j = 0; j < count; j++)
            {
                // Each pass scans again from index 0 for an inactive slot.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    if (occludersAndEnemies[i].IsActive == false)
                    {
                        // The offset is added after the random X is picked. It is not clamped, so
                        // later octopuses can land past SlotPlace[13].
                        occludersAndEnemies[i].Generate(XPosition + (j * 128), EnemiesTextures[poulpNumber], gpeButton);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, poulpNumber);
                        break;
                    }
                }
            }
        }
        public void GenerateMiniBosses(int X)
        {
            // Only when no miniboss is currently active
            if (miniboss.IsActive == false)
            {
                // There is no case 6. Any value without a case leaves the miniboss ungenerated,
                // but ActivateThunder still runs.
                switch (X)
                {
                    case 1:
                        // Each case passes three part textures and the shared TextureEffect[23].
                        // SetType then records the same number as X.
                        miniboss.Generate(centerForMiniboss, MiniBoss1Part1, MiniBoss1Part2, MiniBoss1Part3, TextureEffect[23]);
                        miniboss.SetType(1);
                        break;
                    case 2:
                        miniboss.Generate(centerForMiniboss, MiniBoss2Part1, MiniBoss2Part2, MiniBoss2Part3, TextureEffect[23]);
                        miniboss.SetType(2);
                        break;
                    case 3:
                        miniboss.Generate(centerForMiniboss, MiniBoss3Part1, MiniBoss3Part2, MiniBoss3Part3, TextureEffect[23]);
                        miniboss.SetType(3);
                        break;
                    case 4:
                        miniboss.Generate(centerForMiniboss, MiniBoss4Part1, MiniBoss4Part2, MiniBoss4Part2, TextureEffect[23]);
                        miniboss.SetType(4);
                        break;
                    case 5:
                        miniboss.Generate(centerForMiniboss, MiniBoss5Part1, MiniBoss5Part1, MiniBoss5Part1, TextureEffect[23]);
                        miniboss.SetType(5);
                        break;
                    case 7:
                        miniboss.Generate(centerForMiniboss, MiniBoss7Part1, MiniBoss7Part2, MiniBoss7Part3, TextureEffect[23]);
                        miniboss.SetType(7);
                        break;
                }
                // This runs whenever the miniboss was inactive on entry, whichever case was taken.
                ActivateThunder();
            }
        }
        #endregion

        #region Gameboard update & Sound playing function
        // Updates the scrolling of the level
        public void UpdateBoard()
        {
            // Scrolling is frozen in every other game state.
            if (GameState.State == GameState.STATE_IN_GAME)
            {
                // Updates the background scrolling
                backgroundManager.UpdateScrolling(EnemyTimerUnit);
                // Updates the parallax effect scrolling
                parallaxEffects.UpdateScrolling(EnemyTimerUnit);
                // All three layers advance by the same EnemyTimerUnit, which keeps the background
                // and both parallax layers in step.
                movingParallaxEffects.UpdateScrolling(EnemyTimerUnit);
            }
        }
        // Plays the alarm sound
        public void PlayAlarmSound()
        {
            soundManager.PlaySound(soundManager.AlarmSound);
        } 
        #endregion
    }
}
