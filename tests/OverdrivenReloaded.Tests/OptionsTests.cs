/*
 * Drives the running game through the harness with key taps and checks the soundtrack, Options,
 * language and display behaviour it produces. Private fields of Overdriven and MenuManager are
 * read by reflection, and menus are walked by cursor position, so each helper assumes the cursor
 * starts on item 1. The settings test snapshots twelve values as one '|'-joined string and changes
 * each of them through the menus. It then checks that leaving Options rewrote the file, and that a
 * fresh SavesAndAchievements reads the changes back. Each test that alters game state puts it back
 * in a finally block, because the harness instance is reused across the "game" collection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Overdriven_Reloaded;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// Soundtracks, Options (and the settings file they write) and the display effects that
    /// Overdriven.Draw puts over the game image.
    /// </summary>
    [Collection("game")]
    public class OptionsTests
    {
        readonly GameHarness h;

        public OptionsTests(GameHarness h)
        {
            this.h = h;
        }

        /// <summary>
        /// GetField returns null for an unknown or misspelt name, so such a name ends in a
        /// NullReferenceException here rather than a failed assertion.
        /// </summary>
        object Field(string name)
        {
            return typeof(Overdriven).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Game);
        }

        /// <summary>
        /// Same as Field, but on the menu manager held by the harness.
        /// </summary>
        object MenuField(string name)
        {
            return typeof(MenuManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Menu);
        }

        /// <summary>
        /// The field is read again on every access, so callers always see the object the game holds
        /// at that moment.
        /// </summary>
        GameState TheGameState { get { return (GameState)Field("gameState"); } }
        SoundManager TheSoundManager { get { return (SoundManager)Field("soundManager"); } }

        /// <summary>
        /// Like GameHarness.Press, with only the frames the key is held drawn, and checked for
        /// exceptions thrown under the game's code (menu actions) or the draw path.
        /// </summary>
        void Tap(Keys key)
        {
            // Holding no key for 16 frames first makes the following Hold a new press, not the
            // continuation of the previous one.
            h.Hold();
            h.Idle(16);
            h.Hold(key);
            Assert.Empty(h.Errors(2, "Overdriven_Reloaded"));
            h.Hold();
            h.Idle(1);
        }

        /// <summary>
        /// Moves down from the first item to the given one and confirms it.
        /// </summary>
        void Choose(int item)
        {
            // The cursor must already be on item 1; for example, Choose(7) taps Down six times and
            // then Enter.
            Assert.Equal(1, h.Menu.Choice);
            for (int i = 1; i < item; i++)
            {
                Tap(Keys.Down);
            }
            Assert.Equal(item, h.Menu.Choice);
            Tap(Keys.Enter);
        }

        string LineText(int i)
        {
            // The tests index this with the same numbers as Menu.Choice, for example LineText(4)
            // for the language item.
            return ((MenuLines[])MenuField("Lines"))[i].Str;
        }

        /// <summary>
        /// The values Options changes and the settings file keeps, in one line.
        /// </summary>
        string Settings()
        {
            GameManager gm = h.GM;
            GameState gs = TheGameState;
            // Restore splits on '|' and parses by position, so the order here and there must
            // match; bools print as True or False, which bool.Parse reads back.
            return string.Join("|", gm.EnableMusic, gm.DialogsOff, Overdriven_Strings.Strings.Culture.Name, GameManager.BOSS_HEALTHBAR_PLACE, GameManager.SCORE_TO_BEAT_TYPE, gm.tvMask, gm.EnableInterlace, gm.InterlacesLevel, gs.IsFullScreen, gs.VSync, GameState.ForceQuatreTiers, gm.gamePadManager.PS_Button_Layout);
        }

        [Fact]
        public void SoundtrackChoicePlaysThatTrack()
        {
            h.ToMainMenu();
            // Main menu item 6 opens the soundtracks list.
            Choose(6);
            Assert.Equal(GameState.STATE_SOUNDTRACKS_MENU, GameState.State);
            // With the music stopped first, the Playing check can only pass because of the chosen
            // track.
            TheSoundManager.StopMusic();
            Choose(3);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
            Assert.Equal("Conviction", MediaPlayer.Queue.ActiveSong.Name);
            Tap(Keys.Escape);
            Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
        }

        [Fact]
        public void OptionsHelpCreditsAndDisplayScreensOpenAndDraw()
        {
            h.ToMainMenu();
            // Main menu item 7 opens Options; inside it, item 1 is tips, item 6 credits and item 7
            // screen resolutions.
            Choose(7);
            Assert.Equal(GameState.STATE_OPTIONS, GameState.State);
            Choose(1);
            Assert.Equal(GameState.STATE_TIPS, GameState.State);
            // Tips has four pages, and Right from page 1 goes to 2, 3 and 4, then wraps back to 1.
            foreach (int page in new[] { 2, 3, 4, 1 })
            {
                Tap(Keys.Right);
                Assert.Equal(page, (int)MenuField("iPage"));
            }
            Tap(Keys.Escape);
            // Choosing straight after Escape relies on the Options cursor being back on item 1.
            Choose(6);
            Assert.Equal(GameState.STATE_CREDITS_SOLO, GameState.State);
            Tap(Keys.Escape);
            Choose(7);
            Assert.Equal(GameState.STATE_SCREEN_RESOLUTIONS, GameState.State);
            // The list is the adapter's modes, and it opens on the current size.
            Assert.Equal(System.Linq.Enumerable.Count(GraphicsAdapter.DefaultAdapter.SupportedDisplayModes), (int)MenuField("MaxDisplayMode"));
            Assert.StartsWith(TheGameState.Width + "x" + TheGameState.Height + Overdriven_Strings.Strings.Current, LineText(1));
            // Applying the chosen size goes through the fullscreen toggle pair and saves.
            Tap(Keys.Enter);
            Assert.Equal(TheGameState.Width, Overdriven.graphics.PreferredBackBufferWidth);
            Tap(Keys.Escape);
            Assert.Equal(GameState.STATE_OPTIONS, GameState.State);
        }

        [Fact]
        public void OptionsChangesAreSavedOnLeavingAndReadBackAtStart()
        {
            h.ToMainMenu();
            GameManager gm = h.GM;
            string before = Settings();
            string file = Path.Combine(GameHarness.DataFolder, "Overdriven_Reloaded", SavesAndAchievements.fileName_settings);
            // With no file, MinValue makes any later write count as newer.
            DateTime written = File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
            // Settings records only the culture name, so the language index is kept separately for
            // Restore.
            int language = MenuManager.chosenLanguageId;
            try
            {
                Choose(7);
                // Options item 2 toggles music, and the media volume follows: 0 when off,
                // MaxSoundVolume when on.
                bool music = gm.EnableMusic;
                Choose(2);
                Assert.Equal(!music, gm.EnableMusic);
                Assert.Equal(music ? 0f : SoundManager.MaxSoundVolume, MediaPlayer.Volume);
                // Enter on item 3, Right on item 4 (the language item) and Enter on item 5, which
                // must open the interface options.
                Tap(Keys.Down);
                Tap(Keys.Enter);
                Tap(Keys.Down);
                Tap(Keys.Right);
                Tap(Keys.Down);
                Tap(Keys.Enter);
                Assert.Equal(GameState.STATE_INTERFACE_OPTIONS, GameState.State);
                // Enter on each of the five interface items. Together with the three taps above,
                // the toggle at item 2 and the three screen items and item 8 below, that makes
                // twelve changes.
                Tap(Keys.Enter);
                for (int i = 2; i <= 5; i++)
                {
                    Tap(Keys.Down);
                    Tap(Keys.Enter);
                }
                Tap(Keys.Escape);
                Choose(7);
                Assert.Equal(GameState.STATE_SCREEN_RESOLUTIONS, GameState.State);
                for (int i = 2; i <= 4; i++)
                {
                    Tap(Keys.Down);
                    Tap(Keys.Enter);
                }
                // Fullscreen and vsync reach the graphics device manager at once; the render
                // target is 1152 wide with ForceQuatreTiers and 1600 without.
                Assert.Equal(TheGameState.IsFullScreen, Overdriven.graphics.IsFullScreen);
                Assert.Equal(TheGameState.VSync, Overdriven.graphics.SynchronizeWithVerticalRetrace);
                Assert.Equal(GameState.ForceQuatreTiers ? 1152 : 1600, ((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget).Width);
                Tap(Keys.Escape);
                Choose(8);
                string changed = Settings();
                // Every value above was changed once.
                string[] a = before.Split('|'), b = changed.Split('|');
                // The comparison is by position, so a value toggled twice in the steps above would
                // show as unchanged.
                for (int i = 0; i < a.Length; i++)
                {
                    Assert.True(a[i] != b[i], "setting " + i + " unchanged: " + changed);
                }

                // Leaving Options is what writes the file, so its write time must move past the
                // one taken at the start.
                Tap(Keys.Escape);
                Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
                Assert.True(File.GetLastWriteTimeUtc(file) > written, "settings file not written");

                // A new start: the loading block reads the file into the game's objects with a
                // fresh SavesAndAchievements, then applies the screen.
                Restore(before, language);
                SavesAndAchievements fresh = new SavesAndAchievements();
                fresh.LoadSettings(gm, TheGameState, TheSoundManager);
                TheGameState.SetScreen(Overdriven.graphics, fresh);
                GameState.setNewRenderTarget(Overdriven.graphics);
                Assert.Equal(changed, Settings());
                Assert.Equal(TheGameState.IsFullScreen, Overdriven.graphics.IsFullScreen);
                Assert.Equal(TheGameState.VSync, Overdriven.graphics.SynchronizeWithVerticalRetrace);
                Assert.Equal(GameState.ForceQuatreTiers ? 1152 : 1600, GameState.GameWidth);
            }
            finally
            {
                // The old values are saved over the file as well, so the changed settings don't
                // carry over into later starts.
                Restore(before, language);
                ((SavesAndAchievements)Field("savesAndAchievements")).SaveSettings(gm, TheGameState);
                // State and cursor are set directly so the next test's Choose finds item 1.
                GameState.State = GameState.STATE_MAIN_MENU;
                h.Menu.Choice = 1;
            }
        }

        /// <summary>
        /// Puts the values Settings() lists back as they were and applies them to the screen.
        /// </summary>
        void Restore(string settings, int language)
        {
            // Indexes follow the order in Settings(): v[0] is music, and so on through v[11], the
            // button layout.
            string[] v = settings.Split('|');
            GameManager gm = h.GM;
            GameState gs = TheGameState;
            gm.EnableMusic = bool.Parse(v[0]);
            // Volumes are derived from the music flag: on gives the maximum music and sound
            // volumes and the default samples volume, off gives 0 for all three.
            TheSoundManager.MusicVolume = gm.EnableMusic ? SoundManager.MaxMusicVolume : 0f;
            TheSoundManager.SamplesVolume = gm.EnableMusic ? SoundManager.DefaultSamplesVolume : 0f;
            TheSoundManager.SetMediaVolume(gm.EnableMusic ? SoundManager.MaxSoundVolume : 0f);
            gm.DialogsOff = bool.Parse(v[1]);
            MenuManager.chosenLanguageId = language;
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(v[2]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Overdriven_Strings.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Fonts and menu text are rebuilt for the restored culture.
            Overdriven.setSpriteFont();
            MenuManager.resetWorldText();
            GameManager.BOSS_HEALTHBAR_PLACE = int.Parse(v[3]);
            GameManager.SCORE_TO_BEAT_TYPE = int.Parse(v[4]);
            gm.tvMask = bool.Parse(v[5]);
            gm.EnableInterlace = bool.Parse(v[6]);
            gm.InterlacesLevel = int.Parse(v[7]);
            gs.IsFullScreen = bool.Parse(v[8]);
            gs.VSync = bool.Parse(v[9]);
            GameState.ForceQuatreTiers = bool.Parse(v[10]);
            gm.gamePadManager.PS_Button_Layout = bool.Parse(v[11]);
            // SetScreen and then setNewRenderTarget, the same order as the reload above, so the
            // back buffer and render target match the restored flags.
            gs.SetScreen(Overdriven.graphics, (SavesAndAchievements)Field("savesAndAchievements"));
            GameState.setNewRenderTarget(Overdriven.graphics);
        }

        [Fact]
        public void LanguageCycleSwitchesStringsAndFonts()
        {
            h.ToMainMenu();
            Choose(7);
            for (int i = 1; i < 4; i++)
            {
                Tap(Keys.Down);
            }
            Assert.Equal(4, h.Menu.Choice);
            int id = MenuManager.chosenLanguageId;
            int n = MenuManager.languages.Length;
            // Wrap example with n = 7: id 6 plus step 1 gives 0, and id 0 plus step -1 gives (0 -
            // 1 + 7) % 7 = 6.
            Assert.Equal(7, n);
            // Right through every language back to the first, then Left once and back.
            int[] steps = { 1, 1, 1, 1, 1, 1, 1, -1, 1 };
            foreach (int step in steps)
            {
                Tap(step > 0 ? Keys.Right : Keys.Left);
                id = (id + step + n) % n;
                string name = MenuManager.languages[id];
                Assert.Equal(name, Overdriven_Strings.Strings.Culture.Name);
                Assert.Equal(name, CultureInfo.CurrentUICulture.Name);
                // Cultures starting with "zh" must switch to the _ZH fonts, and every other
                // culture to the _US ones.
                Assert.Same(name.StartsWith("zh") ? Overdriven.spriteFontMenu_ZH : Overdriven.spriteFontMenu_US, Overdriven.spriteFontMenu);
                Assert.Same(name.StartsWith("zh") ? Overdriven.miniSpriteFont_ZH : Overdriven.miniSpriteFont_US, Overdriven.miniSpriteFont);
                Assert.EndsWith(CultureInfo.GetCultureInfo(name).EnglishName, LineText(4));
            }
            Tap(Keys.Escape);
            Assert.Equal(GameState.STATE_MAIN_MENU, GameState.State);
        }

        [Fact]
        public void GameFrameDrawsEffectsAndLetterboxFollowsTheScreen()
        {
            h.ToMainMenu();
            GameManager gm = h.GM;
            GraphicsDeviceManager g = Overdriven.graphics;
            // Main menu item 2 opens ship choice; three Enters then start the game, which has up
            // to 600 frames to reach STATE_IN_GAME.
            Choose(2);
            Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
            Tap(Keys.Enter);
            Tap(Keys.Enter);
            Tap(Keys.Enter);
            h.RunUntil(() => GameState.State == GameState.STATE_IN_GAME, 600);

            // Both flags are saved here and put back in finally.
            bool tvMask = gm.tvMask, interlace = gm.EnableInterlace;
            try
            {
                gm.tvMask = true;
                gm.EnableInterlace = true;
                gm.ActivateScreenShakeMuted();
                gm.ActivateScreenChromaticDilatation();
                bool shaken = false;
                // Each pass draws one frame; the shake only needs to move the image in one of the
                // four frames.
                for (int i = 0; i < 4; i++)
                {
                    Assert.Empty(h.Errors(1));
                    // The game image (not the menu one) moves with the shake.
                    Rectangle game = (Rectangle)Field("finalScreenSquareTarget_GAME");
                    Rectangle menu = (Rectangle)Field("finalScreenSquareTarget_MENU");
                    // Only the game rectangle takes the vertical shake offset on top of the menu
                    // rectangle.
                    Assert.Equal(menu.Y + gm.ScreenY, game.Y);
                    shaken |= gm.ScreenY != 0 || gm.ScreenX != 0;
                }
                Assert.True(shaken);
                Assert.True(gm.ChromaticGreen > 0);

                // Fullscreen scales to the back buffer, a window to its client area; both keep
                // 16:9 and centre the image (1000x1000 gives 1000x562 at y 219).
                foreach (bool fullScreen in new[] { true, false })
                {
                    g.IsFullScreen = fullScreen;
                    g.PreferredBackBufferWidth = 1000;
                    g.PreferredBackBufferHeight = 1000;
                    g.ApplyChanges();
                    Assert.Empty(h.Errors(2));
                    Assert.Equal(new Rectangle(0, 219, 1000, 562), (Rectangle)Field("finalScreenSquareTarget_MENU"));
                }
            }
            finally
            {
                gm.tvMask = tvMask;
                gm.EnableInterlace = interlace;
                // The 1000x1000 back buffer set above is replaced by the screen from the game's
                // own settings.
                TheGameState.SetScreen(g, (SavesAndAchievements)Field("savesAndAchievements"));
                // Back to the menus without quitting through pause, which would post a score.
                GameState.State = GameState.STATE_MAIN_MENU;
                h.Menu.Choice = 1;
            }
        }
    }
}
