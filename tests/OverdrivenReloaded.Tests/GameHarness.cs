using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;
using Steamworks;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// One game for the whole test run, started as Program starts it, after the test signs the
    /// Steam stand-in in. Keys are pressed the way SDL reports them to MonoGame.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "overdriven-tests-" + Environment.ProcessId);
        static readonly FieldInfo keysField = typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static);
        // The platform's run loop runs the graphics work that the loading thread queues for the
        // main thread after each tick; RunOneFrame alone does not.
        static readonly FieldInfo accumulatedTime = typeof(Game).GetField("_accumulatedElapsedTime", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo runQueued = typeof(Game).Assembly.GetType("Microsoft.Xna.Framework.Threading").GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);

        int frame;

        public Overdriven Game { get; private set; }

        public GameHarness()
        {
            SteamClientStandIn.SignIn("Tester");
            Game = new Overdriven();
            // One update per frame whatever the machine's load, so a key held for a few frames is
            // held for the same game time on every run.
            Game.MaxElapsedTime = Game.TargetElapsedTime;
            Game.InactiveSleepTime = TimeSpan.Zero;
            RunUntil(() => Loaded, 3000);
        }

        static GameHarness()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        public bool Loaded
        {
            get { return (bool)typeof(Overdriven).GetField("IsLoaded", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game); }
        }

        public GameManager GM { get { return Game.gameManager; } }

        public MenuManager Menu
        {
            get { return (MenuManager)typeof(Overdriven).GetField("menuManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game); }
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // A frame's worth of game time is already due, so the tick runs its one update at
                // once instead of sleeping until the next sixtieth of a second.
                accumulatedTime.SetValue(Game, Game.TargetElapsedTime);
                // Drawing costs more than the rest of a frame under Xvfb: one frame in four is drawn.
                if (frame++ % 4 != 0)
                {
                    Game.SuppressDraw();
                }
                Game.RunOneFrame();
                runQueued.Invoke(null, null);
            }
        }

        public void RunUntil(Func<bool> condition, int maxFrames)
        {
            // Frames run faster than real time; what other threads do (the leaderboard worker,
            // the loading thread) still gets at least maxFrames sixtieths of a second.
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 0; (i < maxFrames || clock.Elapsed.TotalSeconds < maxFrames / 60.0) && !condition(); i++)
            {
                Frames(1);
            }
            Assert.True(condition(), "condition not reached, state " + GameState.State);
        }

        /// <summary>
        /// Runs frames and returns the exceptions thrown under the given method (by default
        /// Overdriven.Draw, whose catch would otherwise drop them and the frame).
        /// </summary>
        public List<string> Errors(int frames, string under = "Overdriven.Draw")
        {
            List<string> errors = new List<string>();
            EventHandler<FirstChanceExceptionEventArgs> record = (s, e) =>
            {
                string stack = new StackTrace().ToString();
                if (stack.Contains(under))
                    errors.Add(e.Exception.GetType().Name + ": " + e.Exception.Message + "\n" + stack);
            };
            AppDomain.CurrentDomain.FirstChanceException += record;
            try
            {
                Frames(frames);
            }
            finally
            {
                AppDomain.CurrentDomain.FirstChanceException -= record;
            }
            return errors;
        }

        /// <summary>
        /// Runs frames without drawing any (drawing under Xvfb is what is slow), until the
        /// condition holds if one is given.
        /// </summary>
        public void Idle(int frames, Func<bool> until = null)
        {
            for (int i = 0; i < frames && (until == null || !until()); i++)
            {
                Game.SuppressDraw();
                Frames(1);
            }
        }

        /// <summary>
        /// Past the splash screen (and the title, with Enter) to the main menu on its first item.
        /// </summary>
        public void ToMainMenu()
        {
            RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            if (GameState.State == GameState.STATE_MAIN_TITLE)
            {
                Press(Keys.Enter);
            }
            GameState.State = GameState.STATE_MAIN_MENU;
            Menu.Choice = 1;
            Frames(2);
        }

        public void Hold(params Keys[] keys)
        {
            keysField.SetValue(null, new List<Keys>(keys));
        }

        /// <summary>
        /// Releases every key long enough for the menus' repeat delay to pass, then holds the keys
        /// for a few frames and releases them.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            Hold();
            Frames(20);
            Hold(keys);
            Frames(4);
            Hold();
            Frames(2);
        }

        public void Dispose()
        {
            Hold();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameHarness>
    {
    }
}
