/*
 * Handles world and player upkeep for the game manager. setWorldsOrder fills CorrespondingWorld,
 * which maps a world slot to a world id. RunWorldScripts then reads that map for CurrentWorld to
 * pick which world script to update. Other methods change active occluders and enemies in bulk,
 * revive arcade players, move two lazer block offsets back and forth, and bind a gamepad to a free
 * player slot when its shot button is pressed.
 */
#region Using Statements
using Microsoft.Xna.Framework;

#endregion
namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Only active occluders change: each becomes an immune tile that no longer has to leave
        /// the floor, and all other entries are left alone.
        /// </summary>
        public void MakeAllOccludersToImmuneAndTiles()
        {
            for (int iEnemies = 0; iEnemies < occludersAndEnemies.Length; iEnemies++)
            {
                if (occludersAndEnemies[iEnemies].IsActive
                    && occludersAndEnemies[iEnemies].IsOccluder)
                {
                    occludersAndEnemies[iEnemies].MustLeaveTheFloor = false;
                    occludersAndEnemies[iEnemies].IsTile = true;
                    occludersAndEnemies[iEnemies].IsImmune = true;
                }
            }
        }

        /// <summary>
        /// Occluders are skipped even when they are also flagged as enemies, so only plain active
        /// enemies get SetType(-100).
        /// </summary>
        public void MakeAllEnemieToFocusPlayer()
        {
            for (int iEnemies = 0; iEnemies < occludersAndEnemies.Length; iEnemies++)
            {
                if (occludersAndEnemies[iEnemies].IsActive
                    && occludersAndEnemies[iEnemies].IsEnemy 
                    && !occludersAndEnemies[iEnemies].IsOccluder)
                {
                    occludersAndEnemies[iEnemies].SetType(-100);
                }
            }
        }

        public void setWorldsOrder()
        {
            // Every slot first maps to itself, so any slot that neither branch sets below keeps
            // its own index.
            for (int i = 0; i < CorrespondingWorld.Length; i++)
			{
			    CorrespondingWorld[i] = i;
			} 

            // With DLC1 the last world is THE_WORMHOLE, and slots 6 to 8 are reordered. For
            // example, slot 6 runs world 8, slot 7 runs THE_WORMHOLE, slot 8 runs world 6, and
            // slot THE_WORMHOLE runs world 7.
            if(SavesAndAchievements.DLC1)
            {
                MAXWORLD = THE_WORMHOLE;//indentifying the wormhole
                CorrespondingWorld[0] = 0;
                CorrespondingWorld[1] = 1;
                CorrespondingWorld[2] = 2;
                CorrespondingWorld[3] = 3;
                CorrespondingWorld[4] = 4;
                CorrespondingWorld[5] = 5;
                CorrespondingWorld[6] = 8;
                CorrespondingWorld[7] = THE_WORMHOLE;
                CorrespondingWorld[8] = 6;
                CorrespondingWorld[9] = 9;
                CorrespondingWorld[THE_WORMHOLE] = 7;
            }
            else
            {
                // Without DLC1 the map stays the identity, and MAXWORLD is 7.
                MAXWORLD = 7;
                CorrespondingWorld[0] = 0;
                CorrespondingWorld[1] = 1;
                CorrespondingWorld[2] = 2;
                CorrespondingWorld[3] = 3;
                CorrespondingWorld[4] = 4;
                CorrespondingWorld[5] = 5;
                CorrespondingWorld[6] = 6;
                CorrespondingWorld[7] = 7;
            }
        }

        public void RunWorldScripts(float WorldScriptElapsedTime)
        {
            // The active enemy count is refreshed before the world script runs.
            ActiveEnemiesCount();

            // The switch reads the mapped world id, not CurrentWorld itself. Id 0, and any id
            // without a case here, runs WorldScript_Default.
            switch (CorrespondingWorld[CurrentWorld])
            {
                case 1:
                    WorldScript_SpaceStation.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 2:
                    WorldScript_OverTheOcean.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 3:
                    WorldScript_TheFrozenPlanet.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 4:
                    WorldScript_AsteroidsField.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 5:
                    WorldScript_EnemyTerritory.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 6:
                    WorldScript_RescueMission.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 7:
                    WorldScript_TheIronStar.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 8:
                    WorldScript_APlanetOfMeat.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case 9:
                    WorldScript_Tech.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                case THE_WORMHOLE:
                    WorldScript_TheWormHole.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
                default:
                    WorldScript_Default.Update(game, this, EnemyTimer, WorldScriptElapsedTime);
                    break;
            }
        }

        public void ArcadeRezAll(int i)
        {
            // Only a player that is both dead and still active is revived, with 3 lives and the
            // repop flag set.
            if (player[i].IsDead && player[i].IsActive)
            {
                player[i].Lives = 3;
                player[i].IsActive = true;
                player[i].IsDead = false;
                player[i].IsRepoping = true;
            }
        }

        public void updateLazerBlocksMovingX()
        {

            // Both offsets bounce back one step when they land exactly on a bound. For example,
            // with XDirection2 = 1, 127 moves to 128, the sign flips, and the value falls back to
            // 127; on the way down, 1 moves to 0 and then back to 1.
            if (MovingInitX2 < 128)
            {
                MovingInitX2 += XDirection2;
            }

            if (MovingInitX2 == 128)
            {
                XDirection2 = -XDirection2;
                MovingInitX2 += XDirection2;
            }

            if (MovingInitX2 == 0)
            {
                XDirection2 = -XDirection2;
                MovingInitX2 += XDirection2;
            }

            // MovingInitX1 mirrors this between -128 and 0 by subtracting its step. With
            // XDirection1 = 1, -127 moves to -128 and then back to -127; -1 moves to 0 and then
            // back to -1.
            if (MovingInitX1 > -128)
            {
                MovingInitX1 -= XDirection1;
            }

            if (MovingInitX1 == 0)
            {
                XDirection1 = -XDirection1;
                MovingInitX1 -= XDirection1;
            }

            if (MovingInitX1 == -128)
            {
                XDirection1 = -XDirection1;
                MovingInitX1 -= XDirection1;
            }

        }

        public void joinAPlayer(int gamePadIndex)
        {
            // Slot 0 is never given out. The first slot from 1 to 4 that is neither active nor
            // dead gets the pad. If no slot is free, the pad is not marked as taken.
            for (int iPlayers = 1; iPlayers < 5; iPlayers++)
            {
                if (!player[iPlayers].IsActive
                    && !player[iPlayers].IsDead)
                {
                    player[iPlayers].IsReady = true;
                    player[iPlayers].setGamePad(gamePadIndex);
                    takenGamePad[gamePadIndex] = true;
                    return;
                }
            }
        }

        //allow this gamepad to play
        public void playerJoinGame(int gamePadIndex)
        {
            // A pad can join only if it is not already bound, its shot button is pressed, and its
            // button timer has passed the delay.
            if (!takenGamePad[gamePadIndex]
                && gamePadManager.ShotButton_IsPressed(gamePadIndex)
                && gamePadManager.ButtonTimer[gamePadIndex] > gamePadManager.ButtonTimerDelay)
            {
                if (gameMode.current == GameMode.ARCADE
                    || gameMode.current == GameMode.MANIC)
                {
                    // In ARCADE and MANIC a join needs at least one continue; Continues is not
                    // changed here.
                    if (Continues > 0)
                    {
                        this.joinAPlayer(gamePadIndex);
                    }
                }
                else
                {
                    joinAPlayer(gamePadIndex);
                }
                // The timer is reset even when no slot was free or no continue was left, so held
                // buttons must wait out the delay again.
                gamePadManager.ButtonTimer[gamePadIndex] = 0;
            }
        }
        
    }
}
