using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Runs every tick for every slot, slot 0 included. A player still in play whose life has
        /// run out explodes and goes through Player.Die, which takes a life and either starts the
        /// respawn blink or, on the last life, marks the player dead. Die refills the life, so it
        /// runs once per lost life.
        /// </summary>
        public void CheckMustDie(int i)
        {
            if (player[i].IsActive && !player[i].IsDead && player[i].Life <= 0)
            {
                ExplodeHere(player[i].X, player[i].Y, false, player[i].ChosenColor);
                ActivateLittleScreenShake();
                player[i].Die(GameState.GameWidth, GameState.GameHeight);
            }
        }

        /// <summary>
        /// Counts players 1 to 4 that are active and alive. ActivePlayers[i - 1] holds i while
        /// player i is in play and 0 otherwise. With nobody left, or with slot 0 active and dead,
        /// the game is over; otherwise PlayerNbr follows the count. A dead arcade or manic player
        /// stays active until resetDeadPlayerArcadeOrManic drops it, so losing the last player ends
        /// the game in the same tick.
        /// </summary>
        public void PlayerCounter()
        {
            int count = 0;
            for (int i = 1; i < 5; i++)
            {
                if (player[i].IsActive && !player[i].IsDead)
                {
                    ActivePlayers[i - 1] = i;
                    count++;
                }
                else
                {
                    ActivePlayers[i - 1] = 0;
                }
            }

            if (count == 0 || (player[0].IsActive && player[0].IsDead))
            {
                GameOver();
            }
            else
            {
                PlayerNbr = count;
            }
        }

        /// <summary>
        /// Enters the game-over screen once; later calls in the same tick do nothing. Arcade and
        /// manic then show the continue countdown, the other modes the score tally. The music is
        /// paused (a continue resumes it) and the score is posted for the same modes as when
        /// quitting from the pause menu.
        /// </summary>
        public void GameOver()
        {
            if (GameState.State != GameState.STATE_IN_GAME)
            {
                return;
            }
            GameState.State = GameState.STATE_GAME_OVER;
            SetFinalScores();
            soundManager.StopMusicToGameOverSound();

            if (gameMode.current == GameMode.THE_LINE || gameMode.current == GameMode.STORY ||
                gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC)
            {
                // A score post that fails is ignored, as in the pause menu.
                try
                {
                    NetworkServiceWrapper.postScore(Score, gameMode.difficultyLevel, gameMode.current);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Called every tick while the world boss or the end boss is dying and GoNext is not set.
        /// Each call adds an explosion on the boss and keeps the screen shaking. Once the boss is
        /// dead its explosion is over and GoNext is set, which EndGameManager turns into the end of
        /// the stage.
        /// </summary>
        public void BossIsDyingEvent()
        {
            if (soundManager.BossExplosion.State != SoundState.Playing)
            {
                soundManager.PlaySound(soundManager.BossExplosion);
            }
            ActivateScreenShakeMuted();

            if (WorldBoss.IsActive && WorldBoss.IsDying)
            {
                BossExplosion();
                if (WorldBoss.IsDead)
                {
                    GoNext = true;
                }
            }
            if (endBoss.IsActive && endBoss.IsDying)
            {
                EndBossExplosion();
                if (endBoss.IsDead)
                {
                    GoNext = true;
                }
            }
        }

        /// <summary>
        /// Runs at the end of every in-game tick and decides how the stage ends. Challenges fail on
        /// their goals (time up in worlds 1, 2 and 5, under 3000000 points when world 4 reaches
        /// EnemyTimer 20480, fewer than 100 hits when the world 7 end boss dies), world 4 succeeds
        /// at 20480 with the score, and every other stage is cleared once GoNext is set.
        /// </summary>
        public void EndGameManager()
        {
            if (GameState.State != GameState.STATE_IN_GAME)
            {
                return;
            }
            if (gameMode.current == GameMode.CHALLENGES)
            {
                int world = CorrespondingWorld[CurrentWorld];
                // A boss already dying is not failed by the clock running out during its
                // explosion.
                if ((world == 1 || world == 2 || world == 5) && SecondToShow <= 0 && !WorldBoss.IsDying)
                {
                    GameOver();
                    return;
                }
                if (world == 4 && EnemyTimer >= 20480)
                {
                    if (Score >= 3000000)
                    {
                        StageClear();
                    }
                    else
                    {
                        GameOver();
                    }
                    return;
                }
                if (world == 7 && GoNext && player[1].HitsCounter < 100 && player[2].HitsCounter < 100 &&
                    player[3].HitsCounter < 100 && player[4].HitsCounter < 100)
                {
                    GameOver();
                    return;
                }
            }
            if (GoNext)
            {
                StageClear();
            }
        }

        /// <summary>
        /// Touching the end tile wins the stage. Several players can touch it in one tick; only the
        /// first call counts.
        /// </summary>
        public void Wingame()
        {
            StageClear();
        }

        /// <summary>
        /// The bomb effect only: callers take the bomb from SuperBombs (or give world 1's free
        /// bomb), reset the timer, start the big circle and call this twice per press. Enemies on
        /// screen take 100 damage and those it kills are destroyed; every active enemy and end
        /// boss bullet is removed with its flash.
        /// </summary>
        public void ExecuteSuperBomb(int playerIndex)
        {
            ActivateScreenShakeMuted();

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                // Enemies are drawn at X + camera_X, so that is their place on screen.
                if (occludersAndEnemies[i].IsActive && occludersAndEnemies[i].IsEnemy &&
                    occludersAndEnemies[i].Y > 0 && occludersAndEnemies[i].Y < GameState.GameHeight &&
                    occludersAndEnemies[i].X + camera_X > 0 && occludersAndEnemies[i].X + camera_X < GameState.GameWidth)
                {
                    occludersAndEnemies[i].GetDamage(100);
                    if (occludersAndEnemies[i].Life <= 0)
                    {
                        DestroyEnemy(i);
                    }
                }
            }

            RemoveAllEnemyBulletPink();
            if (endBoss.IsActive)
            {
                RemoveAllEndBossBullets();
            }
        }

        /// <summary>
        /// Spawns one insect hunter in the first free enemy slot at a random column, like
        /// GenerateAsteroid. It is the HUNTER enemy (texture and type code WorldScript.HUNTER); the
        /// BigInsect sheets are the world boss's, on a grid the one-row enemy frames cannot draw.
        /// If every slot is busy, nothing spawns.
        /// </summary>
        public void GenerateInsectHunter()
        {
            XPosition = rndGen.Next(SlotPlace[0], SlotPlace[13]);

            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                if (occludersAndEnemies[i].IsActive == false)
                {
                    occludersAndEnemies[i].Generate(XPosition, EnemiesTextures[WorldScript.HUNTER], gpeButton);
                    ChoseAPlayer(i);
                    ChoseEnemyType(i, WorldScript.HUNTER);
                    break;
                }
            }
        }

        /// <summary>
        /// Enters the stage-clear screen once, plays the win music and records the progress, then
        /// saves it so the next start reads it back. Artifacts picked up in the stage move from
        /// TempWorldKey to WorldKey. Following the unlock hints of MenuManager.resetWorldText, a
        /// cleared story stage opens the next one, except stages 4 to 7, which open with 4, 6, 8
        /// and 10 artifacts. A won challenge and a solved Color Reflex map (which opens the next
        /// map) are recorded, with their achievements, as are the story ones.
        /// </summary>
        private void StageClear()
        {
            if (GameState.State != GameState.STATE_IN_GAME)
            {
                return;
            }
            GameState.State = GameState.STATE_STAGE_CLEAR;
            SetFinalScores();
            soundManager.StopMusicToWinMusic(this);
            soundManager.PlaySound(soundManager.StageClearSound);

            int world = CorrespondingWorld[CurrentWorld];
            int artifacts = 0;
            for (int k = 0; k < iMaxKeys; k++)
            {
                if (TempWorldKey[k])
                {
                    savesAndAchievements.WorldKey[k] = true;
                }
                if (savesAndAchievements.WorldKey[k])
                {
                    artifacts++;
                }
            }
            // Stage k (4 to 7) needs 2 * k - 4 artifacts: 4, 6, 8 and 10.
            for (int k = 4; k < 8; k++)
            {
                if (artifacts >= 2 * k - 4)
                {
                    savesAndAchievements.StageIsUnlocked[k] = true;
                }
            }

            if (gameMode.current == GameMode.STORY)
            {
                if (CurrentWorld < MAXWORLD && (CorrespondingWorld[CurrentWorld + 1] < 4 || CorrespondingWorld[CurrentWorld + 1] > 7))
                {
                    savesAndAchievements.StageIsUnlocked[CorrespondingWorld[CurrentWorld + 1]] = true;
                }
                if (world == 7)
                {
                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.END_OF_THE_UNIVERSE);
                }
                // Like the story menu, the hard and nightmare awards follow the stage's place
                // (CurrentWorld), and only the first seven places have one.
                if (CurrentWorld < 8 && gameMode.difficultyLevel >= GameMode.HARD)
                {
                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.HARDCORE_GAMER_DEGREE_1 + (CurrentWorld - 1));
                }
                if (CurrentWorld < 8 && gameMode.difficultyLevel >= GameMode.NIGHTMARE)
                {
                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.NIGHTMARE_1 + (CurrentWorld - 1));
                }
            }
            else if (gameMode.current == GameMode.CHALLENGES)
            {
                savesAndAchievements.Challenges[world] = true;
                savesAndAchievements.unlockSuccess(OverdrivenSuccess.TIME_COMMANDER + (world - 1));
            }
            else if (gameMode.current == GameMode.COLOR_REFLEX)
            {
                // Map m is world m + 10, and PuzzleMap[m] opens map m. The fourteenth map of a
                // pack completes it.
                savesAndAchievements.PuzzleMap[world - 9] = true;
                if ((world - 10) % 14 == 0)
                {
                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.COLOR_REFLEX_1 + ((world - 10) / 14 - 1));
                }
            }

            savesAndAchievements.SaveGameState(this, gameState);
        }

        /// <summary>
        /// Prepares the per-player score lines of the game-over and stage-clear screens. Each
        /// active player's line starts at scale 3, equal to the maximum, so it stays hidden until
        /// the tally shrinks it to 1 in slot order; inactive players get no text.
        /// </summary>
        private void SetFinalScores()
        {
            MaxStageClearAndGameOverScale = 3f;
            ScoresAreScaled = false;
            fAllButtonsDelay = 0.0f;
            for (int i = 1; i < 5; i++)
            {
                StageClearAndGameOverScale[i] = MaxStageClearAndGameOverScale;
                if (player[i].IsActive)
                {
                    garbageGeneratorString[i] = SavesAndAchievements.GetGamerTagInt(i) + " : " + player[i].Score;
                }
                else
                {
                    garbageGeneratorString[i] = "";
                }
            }
        }
    }
}
