/*
 * Checks the game's online features: leaderboard pages and request kinds, the score to beat, score
 * posting, the controller mapping file and achievements. Each test seeds the boards with
 * SteamClientStandIn.SetEntry, then drives the menus or calls NetworkServiceWrapper, GameManager
 * or SavesAndAchievements directly. Board fetches and posts run on the wrapper's score_Thread, so
 * a test waits for that thread with WaitForNetworkThread or polls getScores through RunUntil
 * before it asserts. Tap replaces h.Press by resetting Game's private timing fields so held keys
 * last exactly one update. Shared statics, flags and files a test changes are put back in finally
 * blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;
using Steamworks;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// Leaderboards, score to beat, score posting, controller mapping file and achievements, all
    /// against the Steam stand-in the harness signed in as "Tester".
    /// </summary>
    [Collection("game")]
    public class OnlineTests
    {
        /// <summary>
        /// 2,100,000,000, close to int.MaxValue (2,147,483,647).
        /// </summary>
        const int Ace = 2100000000;
        readonly GameHarness h;

        public OnlineTests(GameHarness h)
        {
            this.h = h;
        }

        [Fact]
        public void LeaderboardsScreenShowsFivePagesAndThreeRequestKinds()
        {
            // Other players first. Normal: Tester 10th of 21, Rival03 and Rival15 friends. Every
            // other board is topped by its own ace, above any score a game makes.
            for (int i = 1; i <= 20; i++)
            {
                // Rival i scores 900,000,000 - i × 1000: Rival01 has 899,999,000 and Rival20
                // 899,980,000.
                SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NORMAL, "Rival" + i.ToString("00"), 900000000 - i * 1000, i == 3 || i == 15);
            }
            // 899,990,500 lies between Rival09 (899,991,000) and Rival10 (899,990,000), which
            // makes Tester 10th of 21.
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NORMAL, "Tester", 899990500, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD, "HardAce", Ace, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_ARCADE, "ArcadeAce", Ace, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_LINE, "LineAce", Ace, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_MANIAC_SCORES, "ManicAce", Ace, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_MANIAC_CONTINUES, "ContinuesAce", Ace, false);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_BOSS_RUSH, "BossAce", Ace, false);

            ToMainMenu();
            NetworkServiceWrapper.getleaderboard_requestKind = NetworkServiceWrapper.GLOBAL_SCORE;
            // Set by reflection so that the screen opens on the story board the rows below expect,
            // with the Manic page on scores so that X can switch it to continues.
            SetMenuField("leaderboardDifficulty", 2);
            SetMenuField("showScoresForManic", true);
            for (int i = 0; i < 4; i++)
            {
                // Four Downs from entry 1 reach entry 5, the high scores screen.
                Tap(Keys.Down);
            }
            Tap(Keys.Enter);
            Assert.Equal(GameState.STATE_HIGHSCORES, GameState.State);

            // Story, Normal, Top 8; then ranks 9 to 16.
            WaitForBoard();
            AssertRow(0, 1, "Rival01", 899999000);
            AssertRow(7, 8, "Rival08", 899992000);
            // Drawing with real rows loaded makes any exception in the leaderboard drawing fail
            // this test.
            DrawMenus();
            // Down turns to the next eight ranks.
            Tap(Keys.Down);
            WaitForBoard();
            AssertRow(0, 9, "Rival09", 899991000);
            AssertRow(1, 10, "Tester", 899990500);

            // Confirm cycles Top 8 -> around the player -> friends -> Top 8, from the first ranks.
            Tap(Keys.Space);
            WaitForBoard();
            Assert.Equal("User", NetworkServiceWrapper.getCurrentRequestKindName());
            // Around the player: row 0 is Tester at rank 10 and row 7 is rank 17, Rival16.
            AssertRow(0, 10, "Tester", 899990500);
            AssertRow(7, 17, "Rival16", 899984000);
            Tap(Keys.Space);
            WaitForBoard();
            Assert.Equal("Friends", NetworkServiceWrapper.getCurrentRequestKindName());
            AssertRow(0, 3, "Rival03", 899997000);
            AssertRow(1, 10, "Tester", 899990500);
            // Friends: Rival03 ranks 3rd, Tester 10th and Rival15 16th, since Tester sits above
            // Rival10 to Rival20.
            AssertRow(2, 16, "Rival15", 899985000);
            // Only three rows are filled, so the fourth has an empty name.
            Assert.Equal("", NetworkServiceWrapper.getScores().get(3).getPlayerName());
            Tap(Keys.Space);
            WaitForBoard();
            Assert.Equal("Top 8", NetworkServiceWrapper.getCurrentRequestKindName());
            AssertRow(0, 1, "Rival01", 899999000);

            // X on the story page: the next difficulty.
            Tap(Keys.X);
            WaitForBoard();
            // From the Normal page, X moves to Hard, which HardAce tops.
            AssertRow(0, 1, "HardAce", Ace);

            // Right through the pages, X on Manic for the continues, then both wraps.
            string[] aces = { "ArcadeAce", "LineAce", "ManicAce", "BossAce", "HardAce" };
            for (int page = 0; page < aces.Length; page++)
            {
                Tap(Keys.Right);
                WaitForBoard();
                AssertRow(0, 1, aces[page], Ace);
                if (aces[page] == "ManicAce")
                {
                    Tap(Keys.X);
                    WaitForBoard();
                    AssertRow(0, 1, "ContinuesAce", Ace);
                }
            }
            Tap(Keys.Left);
            WaitForBoard();
            // Left from Story wraps back to Boss rush.
            AssertRow(0, 1, "BossAce", Ace);
            DrawMenus();

            Tap(Keys.Escape);
            Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
        }

        [Fact]
        public void FirstEntryBecomesTheScoreToBeatInGame()
        {
            // The friends request, so the top of the board (another test's ace) is not first.
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_ARCADE, "Buddy", 2000000000, true);
            int oldType = GameManager.SCORE_TO_BEAT_TYPE;
            try
            {
                GameManager.SCORE_TO_BEAT_TYPE = ScoreToBeat.FRIENDS;
                ToMainMenu();
                // Entry 2, Arcade, then join, ready and start.
                Tap(Keys.Down);
                Tap(Keys.Enter);
                Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
                Tap(Keys.Enter);
                Tap(Keys.Enter);
                Tap(Keys.Enter);
                Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                // The score to beat reads name, two spaces, colon, two spaces, score.
                h.RunUntil(() => GameManager.SCORE_TO_BEAT == "Buddy  :  2000000000", 600);

                // Pause, last item: quit to the main menu. The pause key waits for half a second of
                // play since the start.
                h.Frames(30);
                Tap(Keys.Escape);
                Assert.Equal(GameState.STATE_PAUSE, GameState.State);
                Tap(Keys.Up);
                // Up wraps the cursor to the last pause item and Space confirms it.
                Tap(Keys.Space);
                Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
                // Waits for the network thread quitting left running, so no post or fetch overlaps
                // the next test.
                WaitForNetworkThread();
            }
            finally
            {
                GameManager.SCORE_TO_BEAT_TYPE = oldType;
            }
        }

        [Fact]
        public void StoryScoreToBeatComesFromTheBoardOfItsDifficulty()
        {
            // 2,140,000,000 tops Ace, so these friends come first on their boards.
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD, "HardPal", 2140000000, true);
            SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE, "NightPal", 2140000000, true);
            int oldType = GameManager.SCORE_TO_BEAT_TYPE;
            int oldMode = h.GM.gameMode.current;
            int oldDifficulty = h.GM.gameMode.difficultyLevel;
            try
            {
                GameManager.SCORE_TO_BEAT_TYPE = ScoreToBeat.FRIENDS;
                h.GM.gameMode.current = GameMode.STORY;
                foreach (var expected in new[] { Tuple.Create(GameMode.HARD, "HardPal"), Tuple.Create(GameMode.NIGHTMARE, "NightPal") })
                {
                    // The previous fetch must end before the difficulty changes.
                    WaitForNetworkThread();
                    h.GM.gameMode.difficultyLevel = expected.Item1;
                    // Called directly to fetch the score to beat again for the new difficulty.
                    h.GM.reInitScoreToBeat();
                    h.RunUntil(() => GameManager.SCORE_TO_BEAT == expected.Item2 + "  :  2140000000", 600);
                }
                WaitForNetworkThread();
            }
            finally
            {
                GameManager.SCORE_TO_BEAT_TYPE = oldType;
                h.GM.gameMode.current = oldMode;
                h.GM.gameMode.difficultyLevel = oldDifficulty;
                // Down to the bottom of their boards, under what other tests read.
                SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD, "HardPal", 1, true);
                SteamClientStandIn.SetEntry(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE, "NightPal", 1, true);
            }
        }

        [Fact]
        public void PostedScoreComesBackRankedAndALowerOneDoesNotReplaceIt()
        {
            string board = NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE;
            SteamClientStandIn.SetEntry(board, "NightOwl", 1450000000, false);
            ToMainMenu();

            // A post then a lower post, each waited on so they reach the board in this order.
            NetworkServiceWrapper.postScore(1500000000, GameMode.NIGHTMARE, GameMode.STORY);
            WaitForNetworkThread();
            NetworkServiceWrapper.postScore(1400000000, GameMode.NIGHTMARE, GameMode.STORY);
            WaitForNetworkThread();

            // Clears the rows, so the next non-null getScores holds the fresh fetch.
            NetworkServiceWrapper.reinitScores();
            NetworkServiceWrapper.getLeaderboardsEntries(board, 1, 8, NetworkServiceWrapper.GLOBAL_SCORE);
            h.RunUntil(() => NetworkServiceWrapper.getScores() != null, 600);
            AssertRow(0, 1, "Tester", 1500000000);
            // The board keeps Tester's best, 1,500,000,000, above NightOwl's 1,450,000,000; the
            // later 1,400,000,000 did not replace it.
            AssertRow(1, 2, "NightOwl", 1450000000);
        }

        [Fact]
        public void ControllersMappingFileChangesTheButtonAPadUses()
        {
            GamePadManager pads = h.GM.gamePadManager;
            // A relative path, so the file lives in the working directory.
            string file = "controllers_mapping.txt";
            string oldFile = File.Exists(file) ? File.ReadAllText(file) : null;
            // A copy, because the finally block copies the values back into the manager's own
            // array.
            int[] oldA = (int[])pads.GENERIC_BUTTON_A.Clone();
            bool oldLayout = pads.PS_Button_Layout;
            bool oldXbox = pads.IsXbox360Controller[1];
            try
            {
                // Slot 1 is set up as a non-Xbox pad without the PS layout, the case in which the
                // mapping under test is checked.
                pads.PS_Button_Layout = false;
                pads.IsXbox360Controller[1] = false;
                // Start is raw button 7 on the pad.
                SetPadState(1, new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.Start));
                // Before the file is loaded, raw button 7 does not count as A.
                Assert.False(pads.ButtonA_IsPressed(1));

                // One setting per line, as NAME = value;.
                File.WriteAllText(file, "GENERIC_BUTTON_A = 7;\n");
                h.GM.savesAndAchievements.LoadControllersMapping(pads);

                Assert.True(pads.ButtonA_IsPressed(1));
            }
            finally
            {
                // Slot 1 takes the live state of MonoGame's first pad again.
                SetPadState(1, GamePad.GetState(0));
                Array.Copy(oldA, pads.GENERIC_BUTTON_A, oldA.Length);
                pads.PS_Button_Layout = oldLayout;
                pads.IsXbox360Controller[1] = oldXbox;
                if (oldFile == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, oldFile);
            }
        }

        [Fact]
        public void UnlockedAchievementIsSetAndStoredOnSteam()
        {
            SavesAndAchievements saves = h.GM.savesAndAchievements;
            int id = OverdrivenSuccess.TWENTY_MILLION;
            bool old = saves.Achievements[id];
            try
            {
                saves.Achievements[id] = false;
                // The achievement is stored under the name "TWENTY_MILLION".
                Assert.False(SteamClientStandIn.IsAchievementStored("TWENTY_MILLION"));
                Assert.True(saves.unlockSuccess(id));
                Assert.True(SteamClientStandIn.IsAchievementStored("TWENTY_MILLION"));
            }
            finally
            {
                // Only the local flag goes back; the stored entry stays.
                saves.Achievements[id] = old;
            }
        }

        // ---- helpers ----

        void ToMainMenu()
        {
            h.Hold();
            h.RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            if (GameState.State == GameState.STATE_MAIN_TITLE)
            {
                // Enter leaves the title; from any other screen the state is forced.
                Tap(Keys.Enter);
            }
            else
            {
                GameState.State = GameState.STATE_MAIN_MENU;
            }
            h.Menu.Choice = 1;
            // A thread left by an earlier test must end before this test reads or posts scores.
            WaitForNetworkThread();
            h.Frames(2);
            Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
        }

        /// <summary>
        /// Like h.Press, but the keys are held for a frame of one game update only: on a loaded
        /// machine one frame can hold several updates, and the arrows repeat every 0.25 s.
        /// </summary>
        void Tap(params Keys[] keys)
        {
            h.Hold();
            // Twenty released frames cover the menus' repeat delay.
            h.Frames(20);
            h.Hold(keys);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Stopwatch timer = (Stopwatch)typeof(Game).GetField("_gameTimer", flags).GetValue(h.Game);
            typeof(Game).GetField("_accumulatedElapsedTime", flags).SetValue(h.Game, TimeSpan.Zero);
            // With no accumulated time and the previous tick set to now, the next frame does not
            // catch up on past time and runs one update, so the arrows cannot repeat.
            typeof(Game).GetField("_previousTicks", flags).SetValue(h.Game, timer.Elapsed.Ticks);
            h.Frames(1);
            h.Hold();
            // Keys are released and two frames pass so the game sees the release.
            h.Frames(2);
        }

        void SetMenuField(string name, object value)
        {
            typeof(MenuManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(h.Menu, value);
        }

        bool MenuBool(string name)
        {
            return (bool)typeof(MenuManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Menu);
        }

        /// <summary>The screen's request goes out after its delay; then the rows arrive.</summary>
        void WaitForBoard()
        {
            // goGetLeaderboard stays true until the screen has sent its request; the rows come
            // after.
            h.RunUntil(() => !MenuBool("goGetLeaderboard"), 300);
            h.RunUntil(() => NetworkServiceWrapper.getScores() != null, 600);
        }

        /// <summary>Runs frames until the wrapper's last post or fetch thread has ended.</summary>
        void WaitForNetworkThread()
        {
            // The thread is read once; null means no thread has been started.
            Thread thread = (Thread)typeof(NetworkServiceWrapper).GetField("score_Thread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            h.RunUntil(() => thread == null || !thread.IsAlive, 900);
        }

        static void AssertRow(int row, int rank, string name, int score)
        {
            ScoreEntry entry = NetworkServiceWrapper.getScores().get(row);
            // Rank, name and score are compared as one string so a failure shows all three.
            Assert.Equal(rank + " " + name + " " + score, entry.getPlayerRank() + " " + entry.getPlayerName() + " " + entry.getPlayerScore());
        }

        /// <summary>The menus drawn as Overdriven.Draw draws them, but without its catch.</summary>
        void DrawMenus()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Overdriven game = h.Game;
            // The menus are drawn into the game's own render targets, and the target is reset to
            // the back buffer afterwards.
            Overdriven.graphics.GraphicsDevice.SetRenderTargets(Overdriven._myRenderTargetBinding);
            h.Menu.DrawMenus(game, Overdriven.graphics,
                (SpriteBatch)typeof(Overdriven).GetField("spriteBatch", flags).GetValue(game),
                new GameTime(TimeSpan.FromSeconds(60), TimeSpan.FromMilliseconds(16)),
                (GameState)typeof(Overdriven).GetField("gameState", flags).GetValue(game),
                h.GM.savesAndAchievements, h.GM,
                (SoundManager)typeof(Overdriven).GetField("soundManager", flags).GetValue(game));
            Overdriven.graphics.GraphicsDevice.SetRenderTarget(null);
        }

        /// <summary>What the pad in a player slot reads until the next input update.</summary>
        void SetPadState(int slot, GamePadState state)
        {
            object pad = h.GM.gamePadManager.gamePad[slot];
            // Writes the pad's private current state directly.
            pad.GetType().GetField("current", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pad, state);
        }
    }
}
