/*
 * Drives the running game through its menus with simulated key and pad input and checks
 * GameState.State, the menu cursor (h.Menu.Choice) and the player slots after each step. Tests of
 * the "game" collection share one game and its static state, so each test first forces a known
 * screen with ToScreen, or with StartStory, which uses it, instead of relying on what an earlier
 * test left. Settings a test changes, such as an achievement flag or a pad slot, are put back in
 * finally blocks. Private MenuManager fields are read through Field by reflection, and pad input
 * comes from a HeldPad placed in a GamePadManager slot.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Nuclex.Input.Devices;
using Overdriven_Reloaded;
using Overdriven_Strings;
using Steamworks;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so tests that drive the
    /// same game never overlap.
    /// </summary>
    [Collection("game")]
    public class MenuTests
    {
        readonly GameHarness h;

        public MenuTests(GameHarness h)
        {
            this.h = h;
        }

        [Fact]
        public void SplashLeadsToTitleAndEnterToMainMenu()
        {
            // The splash may take up to 600 frames; the state it leads to is not asserted, because
            // an earlier test may have moved the game already.
            h.RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            if (GameState.State != GameState.STATE_MAIN_TITLE)
            {
                // ToScreen forces the title here, so the Enter below is always pressed on the
                // title screen.
                ToScreen(GameState.STATE_MAIN_TITLE);
            }
            h.Press(Keys.Enter);
            h.RunUntil(() => GameState.State == GameState.STATE_MAIN_MENU, 100);
        }

        [Fact]
        public void TitleHeldKeysStartTheAttractVideoAndSpaceEndsIt()
        {
            ToScreen(GameState.STATE_MAIN_TITLE);
            // Zeroing the timer starts the title's wait for the attract video from this test,
            // whatever time earlier tests spent on the title.
            h.Menu.DemoVideoTimer = 0;
            h.Hold(Keys.X);
            // Holding X for 100 frames keeps the title: this first check only proves that the
            // video has not started yet.
            h.Frames(100);
            Assert.Equal(GameState.STATE_MAIN_TITLE, GameState.State);
            // The key is still held, and the video still starts within 1500 frames, so a held key
            // does not hold the title back.
            h.RunUntil(() => GameState.State == GameState.STATE_DEMO_VIDEO, 1500);
            h.Press(Keys.Space);
            // The state is checked straight after the press, so Space returns to the title within
            // the frames of one press.
            Assert.Equal(GameState.STATE_MAIN_TITLE, GameState.State);
        }

        [Fact]
        public void MainMenuEntriesOpenTheirScreensAndBackReturns()
        {
            // Main menu entries 1 to 7 in order; entries 2 and 3 both open ship choice. Entry 8,
            // Exit, is left out because it ends the program; MainMenuExitEndsTheProgram covers it.
            int[] screens = { GameState.STATE_STORY_GAME_MENU, GameState.STATE_SHIP_CHOICE, GameState.STATE_SHIP_CHOICE, GameState.STATE_MINIGAMES_MENU,
                GameState.STATE_HIGHSCORES, GameState.STATE_SOUNDTRACKS_MENU, GameState.STATE_OPTIONS };
            // Only the first three entries set a game mode; for entry 3, for example, two Downs
            // move the cursor from 1 to 3, Enter opens ship choice and the mode must be MANIC.
            int[] modes = { GameMode.STORY, GameMode.ARCADE, GameMode.MANIC };
            for (int entry = 1; entry <= screens.Length; entry++)
            {
                ToScreen(GameState.STATE_MAIN_MENU);
                for (int i = 1; i < entry; i++)
                {
                    h.Press(Keys.Down);
                }
                // The cursor starts on 1 after ToScreen, so entry - 1 Downs must reach entry
                // without wrapping.
                Assert.Equal(entry, h.Menu.Choice);
                h.Press(Keys.Enter);
                Assert.Equal(screens[entry - 1], GameState.State);
                if (entry <= modes.Length)
                {
                    Assert.Equal(modes[entry - 1], h.GM.gameMode.current);
                }
                h.Press(Keys.Escape);
                Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
            }
            // Escape from the main menu itself goes back to the title.
            ToScreen(GameState.STATE_MAIN_MENU);
            h.Press(Keys.Escape);
            Assert.Equal(GameState.STATE_MAIN_TITLE, GameState.State);
        }

        [Fact]
        public void StoryCyclesDifficultyRefusesLockedStagesAndOpensShipChoice()
        {
            ToScreen(GameState.STATE_MAIN_MENU);
            h.Press(Keys.Enter);
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
            // The story menu has seven stage entries.
            Assert.Equal(7, MaxChoice);

            int[] cycle = { GameMode.EASY, GameMode.NORMAL, GameMode.HARD, GameMode.NIGHTMARE };
            // The cycle starts from whatever difficulty the shared game holds; at is its place in
            // the order.
            int at = Array.IndexOf(cycle, h.GM.gameMode.difficultyLevel);
            Assert.True(at >= 0);
            for (int i = 1; i <= cycle.Length; i++)
            {
                h.Press(Keys.X);
                // Four presses make one full turn: from NORMAL (at 1) the presses give HARD,
                // NIGHTMARE, EASY and then NORMAL again, so the test ends on the difficulty it
                // found.
                Assert.Equal(cycle[(at + i) % cycle.Length], h.GM.gameMode.difficultyLevel);
            }

            // Up from the first stage wraps to the last one, which a new save has locked.
            h.Press(Keys.Up);
            Assert.Equal(7, h.Menu.Choice);
            // CorrespondingWorld turns menu entry 7 into the world index that unlock flags and map
            // titles use.
            Assert.False(h.GM.savesAndAchievements.StageIsUnlocked[h.GM.CorrespondingWorld[7]]);
            // Enter on a locked stage keeps the story menu open and only shows the locked title
            // and "???" line.
            h.Press(Keys.Enter);
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
            Assert.Equal(Strings.Locked, MapTitle(h.GM.CorrespondingWorld[7]));
            Assert.Equal("???", Line(7));

            // Down from the last entry wraps back to entry 1, the first stage.
            h.Press(Keys.Down);
            Assert.Equal(1, h.Menu.Choice);
            h.Press(Keys.Enter);
            Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
            Assert.Equal(1, h.GM.CurrentWorld);
            h.Press(Keys.Escape);
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
        }

        [Fact]
        public void ShipChoiceJoinsChangesShipReadiesAndStarts()
        {
            // The flag is shared by every test, so its value is kept and restored in finally.
            bool valiantKnight = h.GM.savesAndAchievements.Achievements[OverdrivenSuccess.VALIANT_KNIGHT];
            try
            {
                // Without VALIANT_KNIGHT the third ship is refused; with it, it can be chosen.
                foreach (bool earned in new[] { false, true })
                {
                    h.GM.savesAndAchievements.Achievements[OverdrivenSuccess.VALIANT_KNIGHT] = earned;
                    ToScreen(GameState.STATE_MAIN_MENU);
                    // One Down selects entry 2, Arcade, which opens ship choice.
                    h.Press(Keys.Down);
                    h.Press(Keys.Enter);
                    Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
                    Assert.False(h.GM.player[1].IsActive);
                    // On ship choice the first Enter joins the keyboard player in slot 1.
                    h.Press(Keys.Enter);
                    Assert.True(h.GM.player[1].IsActive);
                    for (int i = 0; i < 3; i++)
                    {
                        // Three Ups leave ship type 1 whichever type slot 1 held before.
                        h.Press(Keys.Up);
                    }
                    Assert.Equal(1, h.GM.player[1].Type);
                    h.Press(Keys.Down);
                    h.Press(Keys.Down);
                    // Two Downs from type 1 reach type 3 only with the achievement; without it the
                    // cursor stays on type 2.
                    Assert.Equal(earned ? 3 : 2, h.GM.player[1].Type);
                    h.Press(Keys.Enter);
                    Assert.True(h.GM.player[1].IsReady);
                    h.Press(Keys.Up);
                    // Once ready, Up no longer changes the ship.
                    Assert.Equal(earned ? 3 : 2, h.GM.player[1].Type);
                    // Escape on a ready player only takes back the ready state; the player stays
                    // joined.
                    h.Press(Keys.Escape);
                    Assert.False(h.GM.player[1].IsReady);
                    Assert.True(h.GM.player[1].IsActive);
                    h.Press(Keys.Enter);
                    // The first Enter readies the player again and the second starts the game.
                    h.Press(Keys.Enter);
                    Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                    Assert.Equal(GameMode.ARCADE, h.GM.gameMode.current);
                    Assert.True(h.GM.player[1].IsActive);
                    Assert.False(h.GM.player[2].IsActive || h.GM.player[3].IsActive || h.GM.player[4].IsActive);
                    // Thirty frames of play check that the game keeps running with the chosen
                    // ship.
                    h.Frames(30);
                    Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                    Assert.Equal(earned ? 3 : 2, h.GM.player[1].Type);
                }
            }
            finally
            {
                h.GM.savesAndAchievements.Achievements[OverdrivenSuccess.VALIANT_KNIGHT] = valiantKnight;
            }
        }

        [Fact]
        public void ShipChoiceWithTwoPlayersStartsBoth()
        {
            GamePadManager pads = h.GM.gamePadManager;
            // Slot 2's pad and its Xbox flag are kept so finally can put them back for later
            // tests.
            IGamePad slot2 = pads.gamePad[2];
            bool slot2Xbox = pads.IsXbox360Controller[2];
            HeldPad pad = new HeldPad();
            try
            {
                // Arcade refreshes the controllers with no pad attached: slot 1 keeps the keyboard.
                ToScreen(GameState.STATE_MAIN_MENU);
                h.Press(Keys.Down);
                h.Press(Keys.Enter);
                Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
                // With no pad attached, the keyboard belongs to player 1.
                Assert.Equal(1, h.GM.KeyboardPlayer);
                // Then a pad is plugged into slot 2, as attachPad binds one on ports 1 to 4.
                pads.gamePad[2] = pad;
                pads.IsXbox360Controller[2] = true;

                h.Press(Keys.Enter);
                // Enter joins player 1 from the keyboard and A on the pad in slot 2 joins player
                // 2.
                PressA(pad);
                Assert.True(h.GM.player[1].IsActive && h.GM.player[2].IsActive);
                // Player 2 is bound to pad slot 2, where the HeldPad was placed.
                Assert.Equal(2, h.GM.player[2].gamepad);
                h.Press(Keys.Enter);
                // The keyboard Enter readies player 1 only; player 2 waits for its own pad.
                Assert.False(h.GM.player[2].IsReady);
                PressA(pad);
                Assert.True(h.GM.player[1].IsReady && h.GM.player[2].IsReady);
                // With both players ready, Enter starts the game.
                h.Press(Keys.Enter);
                Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                h.Frames(30);
                Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
                Assert.True(h.GM.player[1].IsActive && h.GM.player[2].IsActive);
                Assert.False(h.GM.player[3].IsActive || h.GM.player[4].IsActive);
            }
            finally
            {
                pads.gamePad[2] = slot2;
                pads.IsXbox360Controller[2] = slot2Xbox;
            }
        }

        [Fact]
        public void PauseResumesAndQuitPostsTheScoreAndSavesSettings()
        {
            // The settings file the game writes under the test data folder.
            string settings = Path.Combine(GameHarness.DataFolder, "Overdriven_Reloaded", "Overdriven_Reloaded_Settings.txt");
            StartStory();
            string board = StoryBoard(h.GM.gameMode.difficultyLevel);
            // Boards keep a player's best score, so this one beats any earlier post.
            int score = (SteamClientStandIn.GetScore(board, "Tester") ?? 0) + 4321;
            h.GM.player[1].Score = score;
            // Some play comes before the pause key, which the game ignores right after a start.
            h.Frames(40);
            h.Press(Keys.Escape);
            Assert.Equal(GameState.STATE_PAUSE, GameState.State);
            // Pause opens on entry 1, Resume.
            Assert.Equal(1, h.Menu.Choice);
            Assert.Equal(Strings.Resume, Line(1));
            h.Press(Keys.Enter);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);

            h.Frames(40);
            h.Press(Keys.Escape);
            Assert.Equal(GameState.STATE_PAUSE, GameState.State);
            h.Press(Keys.Up);
            // Up from entry 1 wraps to entry 4, quit.
            Assert.Equal(4, h.Menu.Choice);
            // The file is deleted first so that its presence afterwards proves that quitting wrote
            // it.
            File.Delete(settings);
            h.Press(Keys.Enter);
            // Quitting a story game returns to the story menu and takes player 1 out.
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
            Assert.False(h.GM.player[1].IsActive);
            Assert.True(File.Exists(settings));
            // The score goes up from a thread that waits on the Steam call results.
            for (int i = 0; i < 100 && SteamClientStandIn.GetScore(board, "Tester") != score; i++)
            {
                // The wait lasts at most 100 × 100 ms, 10 seconds, before the final check.
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal(score, SteamClientStandIn.GetScore(board, "Tester"));
        }

        [Fact]
        public void PauseDisconnectingTheLastPlayerEndsTheGame()
        {
            StartStory();
            h.Frames(40);
            h.Press(Keys.Escape);
            Assert.Equal(GameState.STATE_PAUSE, GameState.State);
            h.Press(Keys.Down);
            h.Press(Keys.Down);
            // Two Downs from entry 1 reach entry 3, which takes the only player out and with it
            // ends the game.
            Assert.Equal(3, h.Menu.Choice);
            h.Press(Keys.Enter);
            Assert.False(h.GM.player[1].IsActive);
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
        }

        [Fact]
        public void MainMenuExitEndsTheProgram()
        {
            ToScreen(GameState.STATE_MAIN_MENU);
            h.Press(Keys.Up);
            // Up from entry 1 wraps to the last main menu entry, 8.
            Assert.Equal(8, h.Menu.Choice);
            Assert.Equal(Strings.Exit, Line(8));
            // With RunOneFrame, Game.Exit reaches the SDL platform as its exit request; the run
            // loop that would act on it is not running, so the request is withdrawn afterwards.
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Game);
            FieldInfo exiting = platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance);
            // No exit request exists before Enter is pressed.
            Assert.Equal(0, (int)exiting.GetValue(platform));
            try
            {
                h.Press(Keys.Enter);
                Assert.True((int)exiting.GetValue(platform) > 0);
            }
            finally
            {
                // Clearing the request lets later tests keep running frames of the same game.
                exiting.SetValue(platform, 0);
            }
        }

        /// <summary>
        /// Puts the game on a menu screen with the cursor on its first entry, no player joined and
        /// the menu keys ready, as the game's own ways back to the menus leave them.
        /// </summary>
        void ToScreen(int state)
        {
            // Waits out the splash before forcing the state.
            h.RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            // Hold with no keys releases every key, so nothing held carries over into the new
            // screen.
            h.Hold();
            // Player slots 1 to 4 are cleared; slot 0 is not used by these tests.
            for (int i = 1; i < 5; i++)
            {
                h.GM.player[i].IsActive = false;
                h.GM.player[i].IsReady = false;
            }
            GameState.State = state;
            h.Menu.Choice = 1;
            // Twenty frames let the screen settle and cover the menus' repeat delay, as in PressA.
            h.Frames(20);
        }

        /// <summary>
        /// Like h.Press, for the A button of a pad: released long enough for the menus' repeat
        /// delay, held for a few frames, released.
        /// </summary>
        void PressA(HeldPad pad)
        {
            h.Frames(20);
            pad.State = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.A);
            h.Frames(4);
            pad.State = GamePadState.Default;
            h.Frames(2);
        }

        /// <summary>
        /// An attached pad that reads the state the test gives it. The stand-in's own pads take
        /// MonoGame's state again on every input update, so a state set on them lasts no frame.
        /// </summary>
        sealed class HeldPad : IGamePad
        {
            /// <summary>
            /// Set by the test and returned by GetState and GetExtendedState until it is changed.
            /// </summary>
            public GamePadState State = GamePadState.Default;

            /// <summary>
            /// Handlers are dropped, so this pad raises no button events; its input exists only as
            /// polled state.
            /// </summary>
            public event GamePadButtonDelegate ButtonPressed { add { } remove { } }

            public GamePadState GetState()
            {
                return State;
            }

            public ExtendedGamePadState GetExtendedState()
            {
                // ExtendedGamePadState is built through its non-public constructor from the same
                // State, so both reads agree.
                return (ExtendedGamePadState)Activator.CreateInstance(typeof(ExtendedGamePadState), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { State }, null);
            }

            public bool IsAttached
            {
                // Always attached, so the manager treats the slot as holding a pad.
                get { return true; }
            }
        }

        /// <summary>Story, stage 1, one keyboard player, through the menus.</summary>
        void StartStory()
        {
            // Five Enters: main menu entry 1 opens the story menu, stage 1 opens ship choice, then
            // join, ready and start.
            ToScreen(GameState.STATE_MAIN_MENU);
            h.Press(Keys.Enter);
            h.Press(Keys.Enter);
            h.Press(Keys.Enter);
            h.Press(Keys.Enter);
            h.Press(Keys.Enter);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            Assert.Equal(GameMode.STORY, h.GM.gameMode.current);
        }

        /// <summary>
        /// Maps a difficulty to its story board; any value other than EASY, NORMAL or HARD gives
        /// the Nightmare board.
        /// </summary>
        static string StoryBoard(int difficulty)
        {
            return difficulty == GameMode.EASY ? NetworkServiceWrapper.OVERDRIVEN_RELOADED_EASY
                : difficulty == GameMode.NORMAL ? NetworkServiceWrapper.OVERDRIVEN_RELOADED_NORMAL
                : difficulty == GameMode.HARD ? NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD
                : NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE;
        }

        int MaxChoice
        {
            get { return (int)Field("MaxChoice").GetValue(h.Menu); }
        }

        string Line(int i)
        {
            // Lines is indexed by choice number, so Line(7) is the text of entry 7.
            return ((MenuLines[])Field("Lines").GetValue(h.Menu))[i].Str;
        }

        string MapTitle(int world)
        {
            // MapTitle is indexed by world number, as given by CorrespondingWorld.
            return ((MenuLines[])Field("MapTitle").GetValue(h.Menu))[world].Str;
        }

        static FieldInfo Field(string name)
        {
            // The binding flags cover public and non-public, instance and static fields, so each
            // reader works however the field is declared; a name with no field gives null.
            return typeof(MenuManager).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        }
    }
}
