using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;
using Xunit;
using Xunit.Abstractions;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// The story worlds' level scripts and the Minigames menu.
    /// </summary>
    [Collection("game")]
    public class WorldTests
    {
        readonly GameHarness h;
        readonly ITestOutputHelper o;

        public WorldTests(GameHarness h, ITestOutputHelper o)
        {
            this.h = h;
            this.o = o;
        }

        SavesAndAchievements Saves
        {
            get { return (SavesAndAchievements)typeof(Overdriven).GetField("savesAndAchievements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Game); }
        }

        /// <summary>
        /// GameHarness.Press without drawing.
        /// </summary>
        void Tap(Keys key)
        {
            h.Hold();
            h.Idle(20);
            h.Hold(key);
            h.Idle(4);
            h.Hold();
            h.Idle(2);
        }

        /// <summary>
        /// From the main menu into the Minigames menu (fourth item), then confirms the given item.
        /// </summary>
        void Minigame(int item)
        {
            h.GM.DeactivateAll();
            h.ToMainMenu();
            for (int i = 1; i < 4; i++)
            {
                Tap(Keys.Down);
            }
            Tap(Keys.Enter);
            Assert.Equal(GameState.STATE_MINIGAMES_MENU, GameState.State);
            for (int i = 1; i < item; i++)
            {
                Tap(Keys.Down);
            }
            Assert.Equal(item, h.Menu.Choice);
            Tap(Keys.Enter);
        }

        /// <summary>
        /// Ship choice with the keyboard: join, ready, start.
        /// </summary>
        void StartFromShipChoice()
        {
            Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
            Tap(Keys.Enter);
            Tap(Keys.Enter);
            Tap(Keys.Enter);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
        }

        [Fact]
        public void MinigamesMenuStartsEachModeAndBossRushNeedsTheAchievement()
        {
            GameManager gm = h.GM;
            SavesAndAchievements saves = Saves;
            bool endOfTheUniverse = saves.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE];
            bool stage2 = saves.StageIsUnlocked[2];
            bool map2 = saves.PuzzleMap[2];
            bool dialogsOff = gm.DialogsOff;
            try
            {
                saves.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE] = false;
                saves.StageIsUnlocked[2] = true;

                // Challenge 1 (opened by stage 2): world 1 against a 360-second clock; time up is
                // game over.
                Minigame(1);
                Assert.Equal(GameState.STATE_CHALLENGES, GameState.State);
                Tap(Keys.Enter);
                StartFromShipChoice();
                Assert.Equal(GameMode.CHALLENGES, gm.gameMode.current);
                Assert.Equal(1, gm.CurrentWorld);
                Assert.Empty(h.Errors(4));
                Assert.InRange(gm.SecondToShow, 350f, 359.99f);
                gm.SecondToShow = 0.01f;
                h.RunUntil(() => GameState.State == GameState.STATE_GAME_OVER, 5);

                // The Line: world 99, and the red line climbing from the bottom; the first enemy to
                // reach it ends the game.
                Minigame(2);
                Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                Assert.Equal(GameMode.THE_LINE, gm.gameMode.current);
                Assert.Equal(99, gm.CurrentWorld);
                Assert.True(gm.theline.IsActive, "red line off");
                Assert.Empty(h.Errors(4));
                h.Idle(900, () => GameState.State != GameState.STATE_IN_GAME);
                Assert.Equal(GameState.STATE_GAME_OVER, GameState.State);
                Assert.True(gm.EnemyInRedZone);
                Assert.InRange(gm.theline.lineRect.Y, 0, GameState.GameHeight - 64);

                // Color Reflex packs 1 to 4: their first map, worlds 11, 25, 39 and 53. Map 1 of
                // pack 1 left alone (the ship sits in a free column) ends on its row of end tiles
                // and opens map 2.
                for (int pack = 1; pack <= 4; pack++)
                {
                    Minigame(2 + pack);
                    Assert.Equal(GameState.STATE_COLOR_REFLEX_1 + pack - 1, GameState.State);
                    Assert.Equal(GameMode.COLOR_REFLEX, gm.gameMode.current);
                    Tap(Keys.Enter);
                    Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                    Assert.Equal(GameMode.COLOR_REFLEX, gm.gameMode.current);
                    Assert.Equal(11 + 14 * (pack - 1), gm.CurrentWorld);
                    if (pack == 1)
                    {
                        Assert.Empty(h.Errors(4));
                        saves.PuzzleMap[2] = false;
                        h.Idle(1500, () => GameState.State != GameState.STATE_IN_GAME);
                        Assert.Equal(GameState.STATE_STAGE_CLEAR, GameState.State);
                        Assert.True(saves.PuzzleMap[2]);
                    }
                }

                // Boss Rush: refused without END_OF_THE_UNIVERSE; with it, world 1's boss at once.
                Minigame(7);
                Assert.Equal(GameState.STATE_MINIGAMES_MENU, GameState.State);
                Assert.Empty(h.Errors(4));
                saves.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE] = true;
                Tap(Keys.Enter);
                StartFromShipChoice();
                Assert.Equal(GameMode.BOSS_RUSH, gm.gameMode.current);
                Assert.Equal(1, gm.CurrentWorld);
                h.RunUntil(() => gm.WorldBoss.IsActive, 5);
                Assert.Empty(h.Errors(4));
                // A restart after a game over in world 4, with dialogs off, starts at that boss too.
                gm.CurrentWorld = 4;
                gm.DialogsOff = true;
                gm.StartNewGame(GameMode.BOSS_RUSH);
                Assert.Equal(30976 + 2304, gm.EnemyTimer);
            }
            finally
            {
                gm.DialogsOff = dialogsOff;
                saves.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE] = endOfTheUniverse;
                saves.StageIsUnlocked[2] = stage2;
                saves.PuzzleMap[2] = map2;
                h.GM.DeactivateAll();
                h.ToMainMenu();
            }
        }

        /// <summary>
        /// Each story world, from StartNewGame, runs its script as GameManager.Update does on every
        /// tick (the timer grows by one step, time stands still while a mini-boss lives: here the
        /// mini-boss is taken away at once), and must bring enemies, then its boss by the timer
        /// where Boss Rush starts that world (GameManager.StartNewGame / NextWorld) plus one step.
        /// </summary>
        [Fact]
        public void EachStoryWorldSpawnsEnemiesThenItsBossByTheBossRushTimer()
        {
            h.GM.DeactivateAll();
            h.ToMainMenu();
            GameManager gm = h.GM;
            int[] bossRushTimers = { 42750 + 256, 42750 + 1280, 38400 + 2176, 30976 + 2304, 30590 + 2560, 19452 + 2306, 41086 + 2560 };
            bool dialogsOff = gm.DialogsOff;
            try
            {
                for (int w = 1; w <= 7; w++)
                {
                    gm.setWorldsOrder();
                    gm.CurrentWorld = w;
                    gm.player[1].IsActive = gm.player[1].IsReady = true;
                    gm.DialogsOff = true;
                    gm.StartNewGame(GameMode.STORY);
                    int enemiesAt = int.MaxValue;
                    while (!(gm.WorldBoss.IsActive || gm.endBoss.IsActive) && gm.EnemyTimer <= bossRushTimers[w - 1] + 64)
                    {
                        if (gm.miniboss.IsActive)
                        {
                            gm.miniboss.IsActive = false;
                        }
                        gm.EnemyTimer += gm.EnemyTimerUnit * gm.EnemyTimerCoeff;
                        gm.RunWorldScripts(0);
                        if (enemiesAt == int.MaxValue && Array.Exists(gm.occludersAndEnemies, e => e.IsActive && !e.IsOccluder))
                        {
                            enemiesAt = gm.EnemyTimer;
                        }
                    }
                    o.WriteLine("world " + w + ": enemies at " + enemiesAt + ", boss at " + gm.EnemyTimer);
                    Assert.True(w == 7 ? gm.endBoss.IsActive : gm.WorldBoss.IsActive, "world " + w + " boss by " + gm.EnemyTimer);
                    Assert.InRange(gm.EnemyTimer, bossRushTimers[w - 1], bossRushTimers[w - 1] + 4);
                    Assert.True(enemiesAt < bossRushTimers[w - 1], "world " + w + " enemies");
                }
            }
            finally
            {
                gm.DialogsOff = dialogsOff;
                h.GM.DeactivateAll();
                h.ToMainMenu();
            }
        }
    }
}
