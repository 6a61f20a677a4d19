/*
 * Runs the menu side of the game loop: throttled by fGameUpdateDelay, it polls the keyboard and
 * gamepads 1 to 4 for every screen other than intro, in-game, stage clear, game over, editor and
 * splash logo. It turns each pad's input into cursor moves, page flips, settings changes, screen
 * transitions and game starts. The shared state is the static GameState.State plus Choice,
 * MaxChoice, iPage and LastState, read and written by every branch. Per-pad timers in
 * fBoardUpdateDelay debounce all of it. After the pad loop it animates the menu bar, contour,
 * backgrounds and stars, then stores the keyboard state for edge tests on the next pass.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Nuclex.Input;
using Nuclex.Input.Devices;


namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        /// <summary>
        /// Called every frame with elapsed; most decisions read the static GameState.State, while
        /// the gameState instance is only passed on to helpers such as setMenuTexts, SaveSettings
        /// and the resolution calls. The pad loop sees state changes made by earlier iterations of
        /// the same pass, so pad 1 can change the screen that pad 2 is then tested against.
        /// </summary>
        public void Update(Game game, GameTime gameTime, SoundManager soundManager, SavesAndAchievements savesAndAchievements, GameState gameState, GameManager gameManager, FlashEffect FlashBackgroundFX, GraphicsDeviceManager graphics, float elapsed)
        {
            // Accumulates frame time and does work only once the sum passes fGameUpdateInterval.
            // The sum is reset to zero rather than reduced by the interval, so leftover time is
            // dropped: with an interval of 0.02 and frames of 0.015, the body runs every second
            // frame and 0.01 is discarded each time.
            fGameUpdateDelay += elapsed;
            if (fGameUpdateDelay > fGameUpdateInterval)
            { //UPDATE REGULIER DU JEU ACTIVE MENU ET CO //

                // Outside play, the menu bar colour and the keyboard snapshot are refreshed. While
                // in game this block is skipped, so keystate keeps the last value read here.
                if (GameState.State != GameState.STATE_IN_GAME)
                {
                    // MenuBarAlpha can step past 255 before it turns around. At 260, the byte cast
                    // alone would wrap to 4, so the next test pins the alpha to 255 instead.
                    workingColor.A = (byte)MenuBarAlpha;
                    if (MenuBarAlpha > 255)
                    {
                        workingColor.A = 255;
                    }
                    // Read once per throttled pass and shared by all four pad iterations. Every
                    // iteration j sees the same keys, and the IsKeyboard tests on player j decide
                    // which slot may act on them.
                    keystate = Keyboard.GetState();
                }

                // Every menu-type screen passes this test. Input handling, leaderboard polling and
                // the menu animations further down run only here.
                if ((GameState.State != GameState.STATE_INTRO) && (GameState.State != GameState.STATE_IN_GAME) && (GameState.State != GameState.STATE_STAGE_CLEAR) && (GameState.State != GameState.STATE_GAME_OVER) && (GameState.State != GameState.STATE_EDITOR) && (GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO))
                {
                    // Called on every menu pass with the frame time, whichever menu screen is
                    // shown.
                    getLeaderBoardEntriesAterWaiting(elapsed);

                    if ((GameState.State != GameState.STATE_END_GAME) && (GameState.State != GameState.STATE_CREDITS_SOLO) && (GameState.State != GameState.STATE_CREDITS_END_GAME))
                    {
                        // The end-game and credits screens keep whatever YEndTexts value they set
                        // across passes. Any other menu puts it back to DefaultEndTextsY, so those
                        // screens start from the default when entered again.
                        YEndTexts = DefaultEndTextsY;
                    }
                    // Updates every ShiningStars entry up to UserUtilities.MaxElementsLooper on
                    // each menu pass. Stars are placed again further down when the first
                    // background is reactivated.
                    for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                    {
                        ShiningStars[i].Update(gameTime, 4, elapsed);
                    }

                    // UPDATE DES JOYSTICKS + CLAVIER//  
                    for (int j = 1; j < 5; j++)
                    {
                        // Each pass reads pads 1 to 4, stores their states in gsPad and then
                        // processes that pad's input. Slot 0 of gsPad is not refreshed by this
                        // loop.
                        gsPad[j] = gamePadManager.gamePad[j].GetState();
                        // Debounce rule: pad j's timer grows only while no confirm or back key is
                        // down and pad j has no face, Start or Back button held. Once a press
                        // arrives, the timer has already passed the interval, so the action fires
                        // and zeroes it. Holding the button keeps it at zero, which gives one
                        // action per press. Arrow keys and stick directions are not in the list,
                        // so holding them lets the timer refill and repeat each interval. The
                        // keyboard test is global, so one held key stalls all four pad timers.
                        if (((keystate.IsKeyUp(Keys.Space)) && (keystate.IsKeyUp(Keys.Enter)) && (keystate.IsKeyUp(Keys.Escape)) && (keystate.IsKeyUp(Keys.Back)) && (keystate.IsKeyUp(Keys.C)) && (keystate.IsKeyUp(Keys.X)) && (keystate.IsKeyUp(Keys.W)) && (keystate.IsKeyUp(Keys.Z)) && (keystate.IsKeyUp(Keys.S))) && ((gsPad[j].Buttons.Start == ButtonState.Released)) && ((gsPad[j].Buttons.Back == ButtonState.Released)) && ((gsPad[j].Buttons.A == ButtonState.Released)) && ((gsPad[j].Buttons.B == ButtonState.Released)) && ((gsPad[j].Buttons.X == ButtonState.Released)) && ((gsPad[j].Buttons.Y == ButtonState.Released)))
                        {
                            // fBoardUpdateDelay must have at least five entries, since other
                            // branches clear index 0 to 4.
                            fBoardUpdateDelay[j] += elapsed;
                        }
                        else
                        {
                            // While any listed key or button is held, the menu texts are rebuilt
                            // on every pass for every pad.
                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                        }
                        // GESTION DE L'INTERFACE GENERIQUE AVEC LE CHOIX DANS LES DIFFERENTES COULEURS
                        if ((GameState.State != GameState.STATE_ARTWORK_SCREEN) &&
                                (GameState.State != GameState.STATE_CREDITS_SOLO) &&
                                (GameState.State != GameState.STATE_CREDITS_END_GAME) &&
                                (GameState.State != GameState.STATE_MAIN_TITLE) &&
                                (GameState.State != GameState.STATE_HIGHSCORES) &&
                                (GameState.State != GameState.STATE_TIPS) &&
                                (GameState.State != GameState.STATE_END_GAME) &&
                                (GameState.State != GameState.STATE_DEMO_BUY_SCREEN) &&
                                (GameState.State != GameState.STATE_UNLOGGED)
                                && (GameState.State != GameState.STATE_SHIP_CHOICE))
                        {
                            // Generic vertical navigation, used by all screens not excluded above,
                            // including achievements and soundtracks. Because && binds tighter
                            // than ||, Up, Z and W count only when player j is a keyboard player,
                            // while the d-pad or a stick pushed past 0.2 counts for any pad.
                            if (((keystate.IsKeyDown(Keys.Up)) || (keystate.IsKeyDown(Keys.Z)) || (keystate.IsKeyDown(Keys.W))) && ((gameManager.player[j].IsKeyboard)) || ((gsPad[j].DPad.Up == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.Y > 0.2)))
                            {
                                // Up arrow does not stall the timer, so holding it repeats one
                                // step per interval. Z and W are in the stall list, so they give
                                // one step per press.
                                if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                {
                                    // Zeroing before acting makes the next repeat wait a full
                                    // interval.
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // Choice 2 to MaxChoice steps up by one. Choice 1 wraps, and a
                                    // Choice outside 1 to MaxChoice (such as 0) is left alone
                                    // here.
                                    if (((Choice > 1) && (Choice <= MaxChoice)))
                                    {
                                        Choice--;
                                    }
                                    else if (Choice == 1)
                                    {
                                        // On achievements, wrapping past the top also switches
                                        // page. Page 1 holds 20 entries and page 2 holds 14, so
                                        // MaxChoice is updated with the page.
                                        if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                                // Wrapping above entry 1 of page 1 lands on page 2.
                                                // MaxChoice becomes 14, so the following assignment
                                                // puts the cursor on entry 14.
                                                MaxChoice = 14;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                                MaxChoice = 20;
                                            }
                                        }

                                        // The soundtracks list also flips iPage on wrap but leaves
                                        // MaxChoice unchanged, so both pages share one entry
                                        // count.
                                        if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                            }
                                        }

                                        // Set after any page switch, so the cursor lands on the
                                        // last entry of the new page.
                                        Choice = MaxChoice;
                                    }
                                    // The same selector sound is played for every cursor move,
                                    // wrap or not.
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }
                            // Down mirrors Up: arrow Down or S for a keyboard player, or d-pad or
                            // stick below -0.2 for any pad. S is in the stall list and the Down
                            // arrow is not, so only the arrow repeats while held.
                            if (((keystate.IsKeyDown(Keys.Down)) || (keystate.IsKeyDown(Keys.S))) && ((gameManager.player[j].IsKeyboard)) || ((gsPad[j].DPad.Down == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.Y < -0.2)))
                            {
                                if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                {
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // Choice 1 to MaxChoice-1 steps down by one. At MaxChoice it
                                    // wraps to 1.
                                    if (((Choice >= 1) && (Choice < MaxChoice)))
                                    {
                                        Choice++;
                                    }
                                    else if (Choice == MaxChoice)
                                    {
                                        // Wrapping past entry 20 of achievements page 1 moves to
                                        // page 2 with 14 entries and cursor 1. Wrapping past entry
                                        // 14 of page 2 returns to page 1 with 20 entries.
                                        if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                                MaxChoice = 14;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                                MaxChoice = 20;
                                            }
                                        }

                                        if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                            }
                                        }

                                        // The wrap goes to the first entry of whatever page is now
                                        // shown.
                                        Choice = 1;
                                    }
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }
                        }

                        // GESTION DE LINTERFACE DANS LES MENUS AVEC CHOIX DES LEVELS ARCADE PAR EXEMPLE (GAUCHE A DROITE)
                        if ((GameState.State == GameState.STATE_SOUNDTRACKS_MENU) || (GameState.State == GameState.STATE_ACHIEVEMENTS))
                        {
                            // Achievements and soundtracks also take the vertical handling above,
                            // so on these screens left/right and up/down both move Choice. Here
                            // the keyboard test is bracketed, so Right needs a keyboard player,
                            // while the pad d-pad or stick above 0.2 works for any pad.
                            if (((keystate.IsKeyDown(Keys.Right)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].DPad.Right == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.X > 0.2)))
                            {
                                if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                {
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // Right advances like Down: entries 1 to MaxChoice-1 step
                                    // forward, and MaxChoice wraps to 1.
                                    if (((Choice >= 1) && (Choice < MaxChoice)))
                                    {
                                        Choice++;

                                    }
                                    else if (Choice == MaxChoice)
                                    {
                                        // Only achievements switch page on a horizontal wrap. On
                                        // the soundtracks screen, Right at the last entry just
                                        // returns the cursor to 1 on the same page.
                                        if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                                MaxChoice = 14;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                                MaxChoice = 20;
                                            }
                                        }

                                        // The wrap target is the first entry of the current,
                                        // possibly new, page.
                                        Choice = 1;
                                    }
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }
                            // Left mirrors Right, stepping back and wrapping from entry 1 to the
                            // last entry.
                            if (((keystate.IsKeyDown(Keys.Left)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].DPad.Left == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.X < -0.2)))
                            {
                                if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                {
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // Entries 2 to MaxChoice step back by one. Entry 1 wraps after
                                    // the optional page change.
                                    if (((Choice > 1) && (Choice <= MaxChoice)))
                                    {
                                        Choice--;
                                    }
                                    else if (Choice == 1)
                                    {
                                        if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                                        {
                                            if (iPage == 1)
                                            {
                                                iPage = 2;
                                                MaxChoice = 14;
                                            }
                                            else if (iPage == 2)
                                            {
                                                iPage = 1;
                                                MaxChoice = 20;
                                            }
                                        }
                                        // After a page switch to page 2, MaxChoice is 14, so the
                                        // cursor lands on entry 14.
                                        Choice = MaxChoice;
                                    }
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }
                        }
                        // GESTION DE LINTERFACE DANS LES MENUS AVEC CHOIX DES LEVELS STORY AVEC QUITTER EN RETOUR ARRIER (B)
                        if (((keystate.IsKeyDown(Keys.Back)) && ((gameManager.player[j].IsKeyboard))) || ((keystate.IsKeyDown(Keys.Escape)) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonB_IsPressed(j))))
                        {
                            // The title screen and ship choice are excluded here. Ship choice
                            // handles B and Escape itself, to step players out before leaving.
                            if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)) && (GameState.State != GameState.STATE_MAIN_TITLE) && (GameState.State != GameState.STATE_SHIP_CHOICE))
                            {
                                // Every back move lands on the first entry of the first page of
                                // the parent screen.
                                iPage = 1;
                                Choice = 1;

                                // Leaving the main menu goes to the title and clears
                                // DemoVideoTimer. The demo video countdown therefore starts again
                                // from zero.
                                if (GameState.State == GameState.STATE_MAIN_MENU)
                                {
                                    GameState.State = GameState.STATE_MAIN_TITLE;

                                    // Other branches rely on the common reset after the chain;
                                    // this one also resets the timer and texts right away.
                                    DemoVideoTimer = 0.0f;
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }
                                else if (GameState.State == GameState.STATE_START_GAME_MENU)
                                {

                                    // Both the start-game and story menus go back to the main
                                    // menu.
                                    GameState.State = GameState.STATE_MAIN_MENU;
                                }
                                else if (GameState.State == GameState.STATE_STORY_GAME_MENU)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;

                                }
                                else if (GameState.State == GameState.STATE_PAUSE)
                                {

                                    // Backing out of pause resumes play the same way as the pause
                                    // menu's first entry: restore the score target and resume
                                    // audio paused by the pause menu.
                                    GameState.State = GameState.STATE_IN_GAME;
                                    gameManager.reInitScoreToBeat();
                                    soundManager.ResumePause();

                                }
                                else if (GameState.State == GameState.STATE_OPTIONS)
                                {
                                    // Settings are saved before leaving options, so changes made
                                    // there persist even when leaving with back.
                                    savesAndAchievements.SaveSettings(gameManager, gameState);

                                    // Options can be opened from the main menu or from pause, and
                                    // LastState records which. Backing out returns there, for
                                    // example straight to STATE_PAUSE during a game.
                                    GameState.State = LastState;

                                }
                                else if (GameState.State == GameState.STATE_HIGHSCORES)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;
                                }
                                else if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;
                                }
                                else if (GameState.State == GameState.STATE_CONTROLLER_SCREEN)
                                {

                                    // The controller, credits, interface options, controls,
                                    // resolution and tips screens all return to options.
                                    GameState.State = GameState.STATE_OPTIONS;
                                }
                                else if (GameState.State == GameState.STATE_CREDITS_SOLO)
                                {

                                    GameState.State = GameState.STATE_OPTIONS;
                                }
                                else if (GameState.State == GameState.STATE_INTERFACE_OPTIONS)
                                {

                                    GameState.State = GameState.STATE_OPTIONS;
                                }
                                else if (GameState.State == GameState.STATE_CREDITS_END_GAME)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;
                                }
                                else if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;
                                }
                                else if (GameState.State == GameState.STATE_END_GAME)
                                {

                                    GameState.State = GameState.STATE_MAIN_TITLE;
                                }
                                else if (GameState.State == GameState.STATE_XBOX360_CONTROLS)
                                {

                                    GameState.State = GameState.STATE_OPTIONS;
                                }
                                else if (GameState.State == GameState.STATE_DEMO_BUY_SCREEN)
                                {

                                    GameState.State = GameState.STATE_MAIN_TITLE;
                                }
                                else if (GameState.State == GameState.STATE_SCREEN_RESOLUTIONS)
                                {

                                    GameState.State = GameState.STATE_OPTIONS;

                                }
                                else if (GameState.State == GameState.STATE_TIPS)
                                {

                                    GameState.State = GameState.STATE_OPTIONS;

                                }

                                else if (GameState.State == GameState.STATE_CHALLENGES)
                                {

                                    // Challenges are entered from the minigames menu, so back
                                    // returns there.
                                    GameState.State = GameState.STATE_MINIGAMES_MENU;

                                }

                                else if (GameState.State == GameState.STATE_UNLOGGED)
                                {

                                    // The unlogged notice returns to whatever screen sent the
                                    // player to it, as recorded in LastState.
                                    GameState.State = LastState;

                                }

                                else if (GameState.State == GameState.STATE_MINIGAMES_MENU)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;

                                }
                                else if ((GameState.State == GameState.STATE_COLOR_REFLEX_1) ||
                                    (GameState.State == GameState.STATE_COLOR_REFLEX_2) ||
                                    (GameState.State == GameState.STATE_COLOR_REFLEX_3) ||
                                    (GameState.State == GameState.STATE_COLOR_REFLEX_4) ||
                                    (GameState.State == GameState.STATE_COLOR_REFLEX_5) ||
                                    (GameState.State == GameState.STATE_COLOR_REFLEX_6))
                                {

                                    // All six colour reflex level lists go back to the minigames
                                    // menu.
                                    GameState.State = GameState.STATE_MINIGAMES_MENU;
                                }
                                else if (GameState.State == GameState.STATE_ONLINE_GAME)
                                {

                                    GameState.State = GameState.STATE_MAIN_MENU;

                                }
                                else if (GameState.State == GameState.STATE_MAIN_TITLE)
                                {

                                    game.Exit();
                                }

                                // Zeroing pad j's timer here also blocks the screen-specific
                                // branches below in this same pass. The parent screen reached by
                                // this press cannot also act on it.
                                fBoardUpdateDelay[j] = 0.0f;
                                setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                            }

                        }

                        // GESTION DES CHOIX DANS LES MENUS DANS LE MENU DE CHOIX DES LEVELS SURVIE OU STORY
                        if ((GameState.State == GameState.STATE_DEMO_VIDEO))
                        {
                            // Confirm on the demo video stops it and returns to the title, with
                            // the video timer cleared so the countdown starts over. Keyboard Space
                            // or Enter counts only for a keyboard player; button A counts for any
                            // pad.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    GameState.State = GameState.STATE_MAIN_TITLE;
                                    DemoVideoTimer = 0.0f;
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }
                            }
                        }
                        else if ((GameState.State == GameState.STATE_CHALLENGES))
                        {
                            // Confirm on the challenges list picks a world and moves to ship
                            // choice.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Entries below the last are gated by StageIsUnlocked. The
                                    // last entry is gated by an achievement instead.
                                    if (Choice < MaxChoice)
                                    {
                                        // The unlock test reads the entry after Choice, while
                                        // CurrentWorld takes the entry at Choice. For Choice 3 it
                                        // tests StageIsUnlocked[CorrespondingWorld[4]] and plays
                                        // CorrespondingWorld[3].
                                        if (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[Choice + 1]])
                                        {
                                            // CorrespondingWorld maps a list position to the world
                                            // number used by the game.
                                            gameManager.CurrentWorld = gameManager.CorrespondingWorld[Choice];
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);

                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                            // Clears all five player slots, 0 to 4, and their pad
                                            // bindings. Ship choice then starts with nobody
                                            // joined.
                                            for (int z = 0; z < 5; z++)
                                            {
                                                gameManager.player[z].IsActive = false;
                                                gameManager.player[z].IsReady = false;
                                                gameManager.player[z].setGamePad(0);
                                                gameManager.takenGamePad[z] = false;
                                            }
                                            // Sets the ship range for ship choice before the
                                            // screen is entered, since the up/down handling there
                                            // caps Type at maxShipChoice.
                                            setMaxShipChoice(savesAndAchievements);

                                            // LastState lets B or Escape with no active players on
                                            // ship choice return here.
                                            LastState = GameState.STATE_CHALLENGES;
                                            GameState.State = GameState.STATE_SHIP_CHOICE;
                                        }
                                        else
                                        {
                                            soundManager.PlaySound(soundManager.NoSound);
                                        }
                                    }
                                    else if ((savesAndAchievements.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE]) && (!DemoMode))
                                    {
                                        // The final challenge entry needs the END_OF_THE_UNIVERSE
                                        // achievement and is refused in demo mode. If accepted, it
                                        // sets up exactly like the other entries.
                                        gameManager.CurrentWorld = gameManager.CorrespondingWorld[Choice];
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        for (int z = 0; z < 5; z++)
                                        {
                                            gameManager.player[z].IsActive = false;
                                            gameManager.player[z].IsReady = false;
                                            gameManager.player[z].setGamePad(0);
                                            gameManager.takenGamePad[z] = false;
                                        }
                                        setMaxShipChoice(savesAndAchievements);

                                        LastState = GameState.STATE_CHALLENGES;
                                        GameState.State = GameState.STATE_SHIP_CHOICE;
                                    }
                                    else
                                    {
                                        // A locked entry only plays the refusal sound; the screen
                                        // does not change.
                                        soundManager.PlaySound(soundManager.NoSound);
                                    }
                                    // The timer is zeroed on both accept and refusal, so a held
                                    // button cannot retry every pass.
                                    fBoardUpdateDelay[j] = 0.0f;
                                }
                            }

                        }
                        else if ((GameState.State == GameState.STATE_OPTIONS))
                        {
                            // Entry 4 is the language row, which also reacts to left and right.
                            if (Choice == 4)
                            {
                                // Right or D from a keyboard player, or d-pad or stick right from
                                // any pad, moves to the next language. Neither D nor Q is in the
                                // stall list, so holding them repeats each interval.
                                if (((keystate.IsKeyDown(Keys.Right)) || (keystate.IsKeyDown(Keys.D))) && ((gameManager.player[j].IsKeyboard)) || ((gsPad[j].DPad.Right == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.X > 0.2)))
                                {
                                    if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                    {
                                        // The language changes first and the texts are rebuilt
                                        // afterwards, so the menu shows the new language on this
                                        // same pass.
                                        changeLanguagePlus();
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        // All five timers are zeroed, not only pad j's. No pad can
                                        // act again until a full interval has passed.
                                        fBoardUpdateDelay[0] = 0.0f;
                                        fBoardUpdateDelay[1] = 0.0f;
                                        fBoardUpdateDelay[2] = 0.0f;
                                        fBoardUpdateDelay[3] = 0.0f;
                                        fBoardUpdateDelay[4] = 0.0f;
                                    }
                                }
                                // Left or Q from a keyboard player, or d-pad or stick left from
                                // any pad, moves to the previous language.
                                if (((keystate.IsKeyDown(Keys.Left)) || (keystate.IsKeyDown(Keys.Q))) && ((gameManager.player[j].IsKeyboard)) || ((gsPad[j].DPad.Left == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.X < -0.2)))
                                {
                                    if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                    {
                                        changeLanguageMinus();
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        fBoardUpdateDelay[0] = 0.0f;
                                        fBoardUpdateDelay[1] = 0.0f;
                                        fBoardUpdateDelay[2] = 0.0f;
                                        fBoardUpdateDelay[3] = 0.0f;
                                        fBoardUpdateDelay[4] = 0.0f;
                                    }

                                }
                            }

                            // Confirm on options acts on the highlighted entry: 1 tips, 2 sound, 3
                            // dialogs, 4 language, 5 interface options, 6 credits, 7 resolution, 8
                            // pad button layout.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (Choice == 1)
                                    {
                                        GameState.State = GameState.STATE_TIPS;
                                    }
                                    else if (Choice == 2)
                                    {
                                        // Turning sound off zeroes the music and sample volumes
                                        // and the media player volume. Turning it on restores the
                                        // SoundManager defaults, using MaxSoundVolume for the
                                        // media player.
                                        if (gameManager.EnableMusic)
                                        {
                                            // EnableMusic is the single flag that decides which
                                            // way the next press goes.
                                            gameManager.EnableMusic = false;
                                            soundManager.MusicVolume = 0.0f;
                                            soundManager.SamplesVolume = 0.0f;
                                            soundManager.SetMediaVolume(0.0f);
                                        }
                                        else
                                        {
                                            // The two volume levels come from SoundManager
                                            // constants, not from any value the user saved
                                            // earlier.
                                            gameManager.EnableMusic = true;
                                            soundManager.SamplesVolume = SoundManager.DefaultSamplesVolume;
                                            soundManager.MusicVolume = SoundManager.MaxMusicVolume;
                                            soundManager.SetMediaVolume(SoundManager.MaxSoundVolume);
                                        }
                                    }
                                    else if (Choice == 3)
                                    {
                                        // Dialogs are a plain toggle; a second press restores
                                        // them.
                                        gameManager.DialogsOff = !gameManager.DialogsOff;
                                    }
                                    else if (Choice == 4)
                                    {
                                        // Confirm on the language row has the same effect as
                                        // pressing right.
                                        changeLanguagePlus();
                                    }
                                    else if (Choice == 5)
                                    {
                                        GameState.State = GameState.STATE_INTERFACE_OPTIONS;
                                    }
                                    else if (Choice == 6)
                                    {
                                        GameState.State = GameState.STATE_CREDITS_SOLO;
                                    }
                                    else if (Choice == 7)
                                    {
                                        GameState.State = GameState.STATE_SCREEN_RESOLUTIONS;
                                        // The true flag is passed only when the resolution screen
                                        // is first entered. Later calls on that screen pass false.
                                        setResolution(gameState, graphics, true, gameManager);
                                    }
                                    else if (Choice == 8)
                                    {
                                        // Flips the pad button layout flag used by gamePadManager.
                                        gamePadManager.PS_Button_Layout = !gamePadManager.PS_Button_Layout;
                                    }

                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    // Timers 1 to 4 are zeroed, which covers pad j since j runs
                                    // from 1 to 4. Index 0 is left alone here.
                                    fBoardUpdateDelay[1] = 0.0f;
                                    fBoardUpdateDelay[2] = 0.0f;
                                    fBoardUpdateDelay[3] = 0.0f;
                                    fBoardUpdateDelay[4] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }


                        }
                        else if ((GameState.State == GameState.STATE_INTERFACE_OPTIONS))
                        {
                            // Confirm on interface options cycles the highlighted setting: 1 boss
                            // health bar position, 2 score-to-beat type, 3 TV mask, 4 interlace, 5
                            // interlace level.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (Choice == 1)
                                    {
                                        // The health bar position cycles Bottom, Top, Right, Left
                                        // and back to Bottom. The value is a static on
                                        // GameManager, so it applies game-wide.
                                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
                                        {
                                            GameManager.BOSS_HEALTHBAR_PLACE = Boss_HealthBar_Place.Top;
                                        }
                                        else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Top)
                                        {
                                            GameManager.BOSS_HEALTHBAR_PLACE = Boss_HealthBar_Place.Right;
                                        }
                                        else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
                                        {
                                            GameManager.BOSS_HEALTHBAR_PLACE = Boss_HealthBar_Place.Left;
                                        }
                                        else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Left)
                                        {
                                            GameManager.BOSS_HEALTHBAR_PLACE = Boss_HealthBar_Place.Bottom;
                                        }

                                    }
                                    else if (Choice == 2)
                                    {
                                        // The score-to-beat type cycles NONE, BEST, FRIENDS, then
                                        // back to NONE.
                                        if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.NONE)
                                        {
                                            GameManager.SCORE_TO_BEAT_TYPE = ScoreToBeat.BEST;
                                        }
                                        else if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.BEST)
                                        {
                                            GameManager.SCORE_TO_BEAT_TYPE = ScoreToBeat.FRIENDS;
                                        }
                                        else if (GameManager.SCORE_TO_BEAT_TYPE == ScoreToBeat.FRIENDS)
                                        {
                                            GameManager.SCORE_TO_BEAT_TYPE = ScoreToBeat.NONE;
                                        }
                                    }
                                    else if (Choice == 3)
                                    {
                                        // Each press toggles the TV mask.
                                        gameManager.tvMask = !gameManager.tvMask;
                                    }
                                    else if (Choice == 4)
                                    {
                                        // Each press flips interlace on or off.
                                        if (gameManager.EnableInterlace)
                                        {
                                            gameManager.EnableInterlace = false;
                                        }
                                        else
                                        {
                                            gameManager.EnableInterlace = true;
                                        }
                                    }
                                    else if (Choice == 5)
                                    {
                                        // The interlace level cycles 1, 2, 3 and back to 1. Any
                                        // other value is left as it is.
                                        if (gameManager.InterlacesLevel == 1)
                                        {
                                            gameManager.InterlacesLevel = 2;
                                        }
                                        else if (gameManager.InterlacesLevel == 2)
                                        {
                                            gameManager.InterlacesLevel = 3;
                                        }
                                        else if (gameManager.InterlacesLevel == 3)
                                        {
                                            gameManager.InterlacesLevel = 1;
                                        }
                                    }

                                    // Confirming any entry here, even one outside 1 to 5, plays
                                    // the selection sound and rebuilds the texts.
                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }


                        }
                        else if ((GameState.State == GameState.STATE_UNLOGGED))
                        {
                            // Confirm on the unlogged notice dismisses it.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {

                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // Returns to the screen stored in LastState before the notice
                                    // was shown.
                                    GameState.State = LastState;
                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                }

                            }


                        }
                        else if ((GameState.State == GameState.STATE_TIPS))
                        {
                            // MaxChoice is forced to 0 on every pass. The check after the pad loop
                            // then resets any Choice above 0 to 1, so the tips pages use iPage
                            // only.
                            MaxChoice = 0;
                            // The tips page turns with Right for a keyboard player or the left
                            // stick past 0.2. The d-pad is not read on this screen.
                            if (((keystate.IsKeyDown(Keys.Right)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].ThumbSticks.Left.X > 0.2)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Pages run from 1 to 4 and wrap: Right on page 4 goes to page
                                    // 1.
                                    if (iPage < 4)
                                    {
                                        iPage++;
                                    }
                                    else
                                    {
                                        iPage = 1;
                                    }
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }
                            // Left mirrors Right with the stick below -0.2 or the Left key.
                            if (((keystate.IsKeyDown(Keys.Left)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].ThumbSticks.Left.X < -0.2)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (iPage > 1)
                                    {
                                        iPage--;
                                    }
                                    else
                                    {
                                        // Left on page 1 wraps to page 4.
                                        iPage = 4;
                                    }
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }


                        }
                        else if ((GameState.State == GameState.STATE_SCREEN_RESOLUTIONS))
                        {
                            // On the resolution screen, only row 1 browses display modes with left
                            // and right.
                            if (Choice == 1)
                            {
                                // Right moves to the next mode in supportedResolutions when one
                                // exists. The list does not wrap.
                                if (((keystate.IsKeyDown(Keys.Right)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].ThumbSticks.Left.X > 0.2)))
                                {
                                    if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                    {


                                        // SelectedResolution stays within 0 to MaxDisplayMode-1.
                                        // With 5 modes, Right stops at index 4.
                                        if (SelectedResolution < MaxDisplayMode - 1)
                                        {
                                            SelectedResolution++;
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);

                                            // setResolution is called after each step. The chosen
                                            // mode is applied only by the confirm branch below.
                                            setResolution(gameState, graphics, false, gameManager);
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }
                                    }
                                }
                                else if (((keystate.IsKeyDown(Keys.Left)) && ((gameManager.player[j].IsKeyboard))) || ((gsPad[j].ThumbSticks.Left.X < -0.2)))
                                {
                                    if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                    {
                                        // Left stops at index 0; there is no wrap to the last
                                        // mode.
                                        if (SelectedResolution > 0)
                                        {
                                            SelectedResolution--;
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);

                                            setResolution(gameState, graphics, false, gameManager);
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }
                                    }
                                }
                            }
                            // Confirm applies the highlighted row: 1 the chosen size, 2 screen
                            // change, 3 vsync, 4 format.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Any exception from the display calls is caught and the
                                    // screen is sized back to its default.
                                    try
                                    {

                                        if (Choice == 1)
                                        {
                                            // Applies the width and height of the selected mode to
                                            // the graphics device.
                                            gameState.SizeScreenResolution(graphics, supportedResolutions[SelectedResolution].Width, supportedResolutions[SelectedResolution].Height);

                                            setResolution(gameState, graphics, false, gameManager);
                                            // Of the four rows, only the size change saves
                                            // settings right away.
                                            savesAndAchievements.SaveSettings(gameManager, gameState);
                                        }
                                        if (Choice == 2)
                                        {
                                            // Row 2 calls ChangeScreen on the graphics device; the
                                            // texts are refreshed through setResolution
                                            // afterwards.
                                            gameState.ChangeScreen(graphics);
                                            setResolution(gameState, graphics, false, gameManager);
                                        }
                                        if (Choice == 3)
                                        {
                                            gameState.SwitchVsync(graphics);
                                            setResolution(gameState, graphics, false, gameManager);
                                        }
                                        if (Choice == 4)
                                        {
                                            // switchFormat is called on the GameState type itself,
                                            // not on the gameState instance.
                                            GameState.switchFormat(graphics);
                                            setResolution(gameState, graphics, false, gameManager);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        e.ToString();
                                        // Falls back to the default size whatever call failed. The
                                        // timer, texts and sound below still run afterwards.
                                        gameState.SizeScreenToDefault(graphics);
                                    }
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                }

                            }

                        }
                        else if ((GameState.State == GameState.STATE_MAIN_TITLE))
                        {
                            // Any of Start, A, B, X or Y on a pad, or Space or Enter for a
                            // keyboard player, leaves the title for the main menu.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonStart_IsPressed(j) || gamePadManager.ButtonA_IsPressed(j) || gamePadManager.ButtonB_IsPressed(j) || gamePadManager.ButtonX_IsPressed(j) || gamePadManager.ButtonY_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // The main menu opens on its first entry because Choice is
                                    // reset just after.
                                    GameState.State = GameState.STATE_MAIN_MENU;
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    Choice = 1;
                                    // The flash and the overkill sound mark the transition from
                                    // the title.
                                    FlashBackgroundFX.Activate();
                                    soundManager.PlaySound(soundManager.OverkillEffectSound);
                                    // Stopping the black hole sound is wrapped so that a failing
                                    // sound instance cannot stop the menu from opening.
                                    try
                                    {

                                        if (soundManager.BlackHoleSound.State == SoundState.Playing)
                                        {
                                            soundManager.BlackHoleSound.Stop();
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                    // Controllers are refreshed on entering the main menu, and the
                                    // controller pictures are rebuilt after them.
                                    gameManager.RefreshControllers();
                                    refreshControllersPic();

                                }

                            }


                        }

                        else if (GameState.State == GameState.STATE_MINIGAMES_MENU)
                        {
                            // The brackets here differ from the other screens: Space counts for
                            // any player, Enter needs a keyboard player, and button A counts for
                            // any pad.
                            if (((keystate.IsKeyDown(Keys.Space)) || ((keystate.IsKeyDown(Keys.Enter)) && ((gameManager.player[j].IsKeyboard))) || (gamePadManager.ButtonA_IsPressed(j))))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // All players are deactivated before any minigame or sub-menu
                                    // is chosen.
                                    gameManager.DeactivateAll();
                                    if (Choice == 1)
                                    {
                                        Choice = 1;
                                        // Entry 1 opens the challenges list and sets the game mode
                                        // to CHALLENGES.
                                        GameState.State = GameState.STATE_CHALLENGES;
                                        gameManager.gameMode.current = GameMode.CHALLENGES;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                    else if (Choice == 2)
                                    {
                                        GameState.State = GameState.STATE_IN_GAME;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                        // Entry 2 starts THE_LINE directly, skipping ship choice.
                                        // It uses the fixed world number 99.
                                        gameManager.CurrentWorld = 99;

                                        // Sets Type 2 on all five slots and clears every pad
                                        // binding.
                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].Type = 2;
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        // The break makes the loop body run once, for player 1
                                        // only. Player 1 is activated and bound to pad j, the pad
                                        // that pressed confirm.
                                        for (int i = 1; i < gameManager.player.Length; i++)
                                        {
                                            ActivatePlayer(gameManager, gameTime, i);
                                            gameManager.player[i].setGamePad(j);
                                            gameManager.takenGamePad[j] = true;
                                            break;
                                        }

                                        // The mode is stored before StartNewGame, so the pause
                                        // menu later knows to return to the minigames menu.
                                        gameManager.gameMode.current = GameMode.THE_LINE;
                                        gameManager.StartNewGame(GameMode.THE_LINE);
                                    }
                                    else if (Choice == 3)
                                    {
                                        // Entries 3 to 6 open the level lists for colour reflex
                                        // parts 1 to 4. Each sets Type 1 on all five slots and
                                        // clears their pads, then puts the cursor on the first
                                        // level.
                                        GameState.State = GameState.STATE_COLOR_REFLEX_1;
                                        gameManager.gameMode.current = GameMode.COLOR_REFLEX;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                        // Ship Type 1 is used for all colour reflex players.
                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].Type = 1;
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        // The level list opens on its first entry, which needs no
                                        // unlock.
                                        Choice = 1;
                                    }
                                    else if (Choice == 4)
                                    {
                                        GameState.State = GameState.STATE_COLOR_REFLEX_2;
                                        gameManager.gameMode.current = GameMode.COLOR_REFLEX;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].Type = 1;
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        Choice = 1;
                                    }
                                    else if (Choice == 5)
                                    {
                                        GameState.State = GameState.STATE_COLOR_REFLEX_3;
                                        gameManager.gameMode.current = GameMode.COLOR_REFLEX;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].Type = 1;
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        Choice = 1;
                                    }
                                    else if (Choice == 6)
                                    {
                                        GameState.State = GameState.STATE_COLOR_REFLEX_4;
                                        gameManager.gameMode.current = GameMode.COLOR_REFLEX;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].Type = 1;
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        Choice = 1;
                                    }
                                    else if ((Choice == 7) && (savesAndAchievements.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE]))
                                    {
                                        // Entry 7, boss rush, needs the END_OF_THE_UNIVERSE
                                        // achievement and goes through ship choice. Without the
                                        // achievement the press only zeroes the timer and rebuilds
                                        // the texts.
                                        gameManager.gameMode.current = GameMode.BOSS_RUSH;
                                        setMaxShipChoice(savesAndAchievements);
                                        GameState.State = GameState.STATE_SHIP_CHOICE;

                                        // Pads of players 1 to 4 are freed so each player can join
                                        // again on ship choice.
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        // Boss rush is always played offline.
                                        gameManager.IsOnline = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                        Choice = 1;
                                        LastState = GameState.STATE_MINIGAMES_MENU;
                                    }
                                    // LastState is set after every branch. Ship choice and later
                                    // returns therefore fall back to the minigames menu whichever
                                    // entry was taken.
                                    LastState = GameState.STATE_MINIGAMES_MENU;
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }


                        }

                        else if ((GameState.State == GameState.STATE_NOT_CONNECTED))
                        {
                            // The not-connected notice is dismissed by Space, Enter or Escape from
                            // any keyboard, or A or B on any pad.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter)) || (keystate.IsKeyDown(Keys.Escape))) || (gamePadManager.ButtonA_IsPressed(j) || gamePadManager.ButtonB_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // The notice always leads back to the title.
                                    GameState.State = GameState.STATE_MAIN_TITLE;
                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    fBoardUpdateDelay[j] = 0.0f;
                                }

                            }


                        }

                        else if ((GameState.State == GameState.STATE_SAVES_DELETED))
                        {
                            // The saves-deleted notice is dismissed the same way and also leads
                            // back to the title.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter)) || (keystate.IsKeyDown(Keys.Escape))) || (gamePadManager.ButtonA_IsPressed(j) || gamePadManager.ButtonB_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    GameState.State = GameState.STATE_MAIN_TITLE;

                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    fBoardUpdateDelay[j] = 0.0f;
                                    // Zeroes pad j's timer and pads 2 to 4. Pad 1 is also zeroed
                                    // when the press came from it.
                                    fBoardUpdateDelay[2] = 0.0f;
                                    fBoardUpdateDelay[3] = 0.0f;
                                    fBoardUpdateDelay[4] = 0.0f;
                                }

                            }


                        }

                        else if ((GameState.State == GameState.STATE_DELETE_SAVES))
                        {
                            // Confirm on the delete-saves prompt moves to the saves-deleted
                            // screen. Any keyboard or pad A counts.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter)) || (gamePadManager.ButtonA_IsPressed(j))))
                            {
                                // This prompt needs twice the usual quiet time before a press
                                // counts. With an interval of 0.2, the pad must have been idle for
                                // 0.4.
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval * 2)))
                                {
                                    // The confirmed path only changes the screen; it makes no
                                    // other calls here.
                                    GameState.State = GameState.STATE_SAVES_DELETED;

                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    fBoardUpdateDelay[1] = 0.0f;
                                    fBoardUpdateDelay[2] = 0.0f;
                                    fBoardUpdateDelay[3] = 0.0f;
                                    fBoardUpdateDelay[4] = 0.0f;
                                }

                            }

                            // Escape or pad B cancels back to options, with the same doubled
                            // delay.
                            if (((keystate.IsKeyDown(Keys.Escape)) || (gamePadManager.ButtonB_IsPressed(j))))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval * 2)))
                                {
                                    // Cancelling zeroes pad j's timer and pads 2 to 4, the same
                                    // set as the saves-deleted notice.
                                    GameState.State = GameState.STATE_OPTIONS;

                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    fBoardUpdateDelay[j] = 0.0f;
                                    fBoardUpdateDelay[2] = 0.0f;
                                    fBoardUpdateDelay[3] = 0.0f;
                                    fBoardUpdateDelay[4] = 0.0f;
                                }

                            }


                        }
                        else if ((GameState.State != GameState.STATE_CONNECTING) && (GameState.State != GameState.STATE_LOADING_SAVES) && (GameState.State == GameState.STATE_SHIP_CHOICE))
                        {
                            // Adds the millisecond part of the frame time once per pad iteration,
                            // so four times per throttled pass.
                            SessionStartTimer += gameTime.ElapsedGameTime.Milliseconds;
                            // Ship selection with a pad: player j, if joined and not yet ready,
                            // changes ship with the d-pad or stick of the pad bound to it. The
                            // timer checked is that bound pad's timer.
                            if ((!gameManager.player[j].IsReady) && ((gameManager.player[j].IsActive)))
                            {
                                // Up lowers Type, never below 1.
                                if (((gsPad[gameManager.player[j].gamepad].DPad.Up == ButtonState.Pressed) || (gsPad[gameManager.player[j].gamepad].ThumbSticks.Left.Y > 0.2)))
                                {
                                    // The timer indexed by the player's pad gives each pad its own
                                    // repeat rate when it drives a slot.
                                    if ((fBoardUpdateDelay[gameManager.player[j].gamepad] > fBoardUpdateInterval) && (gameManager.player[j].Type > 1))
                                    {
                                        gameManager.player[j].Type -= 1;

                                        fBoardUpdateDelay[gameManager.player[j].gamepad] = 0.0f;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                }
                                if (((gsPad[gameManager.player[j].gamepad].DPad.Down == ButtonState.Pressed) || (gsPad[gameManager.player[j].gamepad].ThumbSticks.Left.Y < -0.2)))
                                {
                                    // Down raises Type up to maxShipChoice, which was set by
                                    // setMaxShipChoice before this screen was entered.
                                    if ((fBoardUpdateDelay[gameManager.player[j].gamepad] > fBoardUpdateInterval) && (gameManager.player[j].Type < maxShipChoice))
                                    {
                                        gameManager.player[j].Type += 1;

                                        fBoardUpdateDelay[gameManager.player[j].gamepad] = 0.0f;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                }
                            }
                            // Button A on pad j walks players 1 up to the end of the player array
                            // and takes the first rule that applies: join, ready, or start.
                            if ((gamePadManager.ButtonA_IsPressed(j)) && (fBoardUpdateDelay[j] > fBoardUpdateInterval))
                            {
                                // Scan order matters. If pad 2 presses first, it takes player 1.
                                // If pad 1 then presses, player 1 is skipped as active and bound
                                // to pad 2, and pad 1 takes player 2.
                                for (int i = 1; i < gameManager.player.Length; i++)
                                {
                                    // Join: the first inactive player takes pad j, but only while
                                    // pad j is not already bound to a player.
                                    if (!gameManager.player[i].IsActive && (gameManager.takenGamePad[j] == false))
                                    {
                                        gameManager.player[i].IsActive = true;
                                        gameManager.player[i].setGamePad(j);
                                        gameManager.takenGamePad[j] = true;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        break;
                                    }
                                    else if (!gameManager.player[i].IsReady && (gameManager.player[i].gamepad == j) && gameManager.takenGamePad[j] == true)
                                    {
                                        // Ready: the player already bound to pad j and not ready
                                        // is marked ready. The slot is then locked, because ship
                                        // changes above need IsReady false.
                                        gameManager.player[i].IsReady = true;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        break;
                                    }
                                    else if ((gameManager.player[1].IsReady || !gameManager.player[1].IsActive) && (gameManager.player[2].IsReady || !gameManager.player[2].IsActive) && (gameManager.player[3].IsReady || !gameManager.player[3].IsActive) && (gameManager.player[4].IsReady || !gameManager.player[4].IsActive))
                                    {
                                        // Start: once players 1 to 4 are each ready or inactive,
                                        // only a press from a pad bound to one of them starts the
                                        // game. Otherwise the scan moves on to the next player.
                                        if (gameManager.takenGamePad[j] == true && gameManager.player[i].gamepad == j)
                                        {
                                            // startGame starts the pad session. The keyboard path
                                            // below starts games itself through StartNewGame.
                                            startGame(gameManager);
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                            break;
                                        }
                                    }
                                }
                            }

                            // Button B on pad j undoes one step per press: first un-ready, then
                            // leave, then exit the screen once nobody is active.
                            if (gamePadManager.ButtonB_IsPressed(j) && (fBoardUpdateDelay[j] > fBoardUpdateInterval))
                            {
                                for (int i = 1; i < gameManager.player.Length; i++)
                                {
                                    // A ready player bound to pad j goes back to choosing a ship.
                                    if (gameManager.player[i].IsReady == true && (gameManager.player[i].gamepad == j))
                                    {
                                        gameManager.player[i].IsReady = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        break;
                                    }
                                    else if (gameManager.player[i].IsActive && (gameManager.player[i].gamepad == j))
                                    {
                                        // A joined but not-ready player bound to pad j leaves and
                                        // frees the pad, so another pad or slot can take it.
                                        gameManager.player[i].IsActive = false;
                                        gameManager.takenGamePad[j] = false;
                                        gameManager.player[i].setGamePad(0);
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        break;
                                    }
                                    else if ((!gameManager.player[1].IsActive) && (!gameManager.player[2].IsActive) && (!gameManager.player[3].IsActive) && (!gameManager.player[4].IsActive))
                                    {
                                        // With players 1 to 4 all inactive, B returns to the
                                        // screen that opened ship choice, such as the main menu,
                                        // the story list or the challenges.
                                        GameState.State = LastState;

                                        // Difficulty texts are rebuilt for the screen being
                                        // returned to.
                                        setStrDifficulty_Game(gameManager);
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        break;
                                    }
                                }
                            }
                            // Keyboard players use the same join, ready and start steps with
                            // arrows, Space or Enter, and Escape or Backspace. The generic back
                            // handler skips this screen.
                            if (gameManager.player[j].IsKeyboard)
                            {
                                // The ship can be changed while not ready; IsActive is not checked
                                // for keyboard players.
                                if (!gameManager.player[j].IsReady)
                                {
                                    // Up lowers Type down to 1 and Down raises it up to
                                    // maxShipChoice. Each step zeroes the timer, and arrow keys do
                                    // not stall it, so a held arrow repeats each interval.
                                    if ((keystate.IsKeyDown(Keys.Up)) && (fBoardUpdateDelay[j] > fBoardUpdateInterval) && (gameManager.player[j].Type > 1))
                                    {
                                        gameManager.player[j].Type -= 1;

                                        fBoardUpdateDelay[j] = 0.0f;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                    if ((keystate.IsKeyDown(Keys.Down)) && (fBoardUpdateDelay[j] > fBoardUpdateInterval) && (gameManager.player[j].Type < maxShipChoice))
                                    {
                                        gameManager.player[j].Type += 1;

                                        fBoardUpdateDelay[j] = 0.0f;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                }
                                // Confirm from the keyboard. A lone keyboard player needs three
                                // presses: join, ready, then start.
                                if ((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter)))
                                {
                                    if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                    {
                                        // A keyboard player who is not yet active joins on the
                                        // first press.
                                        if (gameManager.player[j].IsActive)
                                        {
                                            // The all-ready test includes player j. A joined but
                                            // unready keyboard player fails it, so that press
                                            // marks j ready, and the next press starts the game.
                                            if ((gameManager.player[1].IsReady || !gameManager.player[1].IsActive) && (gameManager.player[2].IsReady || !gameManager.player[2].IsActive) && (gameManager.player[3].IsReady || !gameManager.player[3].IsActive) && (gameManager.player[4].IsReady || !gameManager.player[4].IsActive))
                                            {
                                                fBoardUpdateDelay[j] = 0.0f;
                                                setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                                soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                                // Player j is activated for play before the game
                                                // starts. This path starts games for each mode
                                                // listed below.
                                                ActivatePlayer(gameManager, gameTime, j);
                                                if (gameManager.gameMode.current == GameMode.CHALLENGES)
                                                {
                                                    gameManager.StartNewGame(GameMode.CHALLENGES);
                                                }
                                                else if (gameManager.gameMode.current == GameMode.STORY)
                                                {
                                                    gameManager.StartNewGame(GameMode.STORY);
                                                }
                                                else if (gameManager.gameMode.current == GameMode.ARCADE)
                                                {
                                                    // Arcade, manic and boss rush always start at world
                                                    // 1. Story and challenges keep the CurrentWorld
                                                    // chosen on their list screens.
                                                    gameManager.CurrentWorld = 1;
                                                    gameManager.StartNewGame(GameMode.ARCADE);
                                                }
                                                else if (gameManager.gameMode.current == GameMode.MANIC)
                                                {
                                                    gameManager.CurrentWorld = 1;
                                                    gameManager.StartNewGame(GameMode.MANIC);
                                                }
                                                else if (gameManager.gameMode.current == GameMode.BOSS_RUSH)
                                                {
                                                    gameManager.CurrentWorld = 1;
                                                    gameManager.StartNewGame(GameMode.BOSS_RUSH);
                                                }
                                            }
                                            else
                                            {
                                                // Marks the keyboard player ready; the next confirm
                                                // starts the game if everyone else is ready or out.
                                                gameManager.player[j].IsReady = true;
                                                soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                            }
                                        }
                                        else
                                        {
                                            // Joins the keyboard player without binding any pad.
                                            gameManager.player[j].IsActive = true;
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }
                                        fBoardUpdateDelay[j] = 0.0f;
                                    }
                                }
                                // Escape or Backspace undoes one step: un-ready, then leave, then
                                // exit the screen when players 1 to 4 are all inactive.
                                if ((keystate.IsKeyDown(Keys.Escape)) || (keystate.IsKeyDown(Keys.Back)))
                                {
                                    if (fBoardUpdateDelay[j] > fBoardUpdateInterval)
                                    {

                                        // A ready player is only un-readied, so a second press is
                                        // needed to leave.
                                        if (gameManager.player[j].IsReady)
                                        {
                                            gameManager.player[j].IsReady = false;
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }
                                        else if (gameManager.player[j].IsActive)
                                        {
                                            gameManager.player[j].IsActive = false;
                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }
                                        else if ((!gameManager.player[1].IsActive) && (!gameManager.player[2].IsActive) && (!gameManager.player[3].IsActive) && (!gameManager.player[4].IsActive))
                                        {
                                            // Returns to the screen that opened ship choice, which
                                            // LastState recorded.
                                            GameState.State = LastState;

                                            setStrDifficulty_Game(gameManager);

                                            soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        }

                                        fBoardUpdateDelay[j] = 0.0f;
                                    }
                                }
                            }
                        }




                        // Level confirm for colour reflex part 1. These four level screens use
                        // separate ifs, so each is also reached after the chain above has changed
                        // the screen. A press that already acted there has zeroed the timer, so
                        // the delay test blocks a second action.
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_1))
                        {
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Level 1 is always open. In demo mode, levels above 2 are
                                    // refused, and outside demo, level 2 and up need their
                                    // PuzzleMap flag. Part 1 reads PuzzleMap[Choice]; level 3
                                    // reads PuzzleMap[3].
                                    if (Choice > 2 && DemoMode)
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else if (Choice > 1 && !savesAndAchievements.PuzzleMap[Choice])
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else
                                    {
                                        // Any previous session's players are deactivated before
                                        // the level is set up.
                                        gameManager.DeactivateAll();
                                        // Part 1 levels are numbered from 11 upwards: level 3
                                        // becomes world 13.
                                        gameManager.CurrentWorld = Choice + 10;
                                        LastState = GameState.STATE_COLOR_REFLEX_1;
                                        GameState.State = GameState.STATE_IN_GAME;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        // The break limits the loop to player 1. Player 1 is
                                        // activated and bound to the pad that confirmed.
                                        for (int i = 1; i < gameManager.player.Length; i++)
                                        {
                                            ActivatePlayer(gameManager, gameTime, i);
                                            gameManager.player[i].setGamePad(j);
                                            gameManager.takenGamePad[j] = true;
                                            break;
                                        }
                                        // The game starts after CurrentWorld, LastState and the
                                        // player binding are in place.
                                        gameManager.StartNewGame(GameMode.COLOR_REFLEX);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                }

                            }

                        }

                        // Level confirm for colour reflex part 2, with the same locks as part 1.
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_2))
                        {
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (Choice > 2 && DemoMode)
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else if (Choice > 1 && !savesAndAchievements.PuzzleMap[Choice + 14])
                                    {
                                        // Part 2 unlocks sit 14 slots after part 1: level 3 reads
                                        // PuzzleMap[17].
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else
                                    {
                                        gameManager.DeactivateAll();

                                        // Part 2 levels start at world 25: level 3 becomes world
                                        // 27. The pause menu's return test treats mapped worlds
                                        // from 25 to 38 as part 2.
                                        gameManager.CurrentWorld = Choice + 24;

                                        LastState = GameState.STATE_COLOR_REFLEX_2;
                                        GameState.State = GameState.STATE_IN_GAME;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        for (int i = 1; i < gameManager.player.Length; i++)
                                        {
                                            ActivatePlayer(gameManager, gameTime, i);
                                            gameManager.player[i].setGamePad(j);
                                            gameManager.takenGamePad[j] = true;
                                            break;
                                        }
                                        gameManager.StartNewGame(GameMode.COLOR_REFLEX);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }

                                }

                            }


                        }

                        // Level confirm for colour reflex part 3: unlock PuzzleMap[Choice + 28].
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_3))
                        {
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (Choice > 2 && DemoMode)
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else if (Choice > 1 && !savesAndAchievements.PuzzleMap[Choice + 14 + 14])
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else
                                    {
                                        gameManager.DeactivateAll();
                                        // Part 3 levels are worlds Choice + 38, so level 1 is
                                        // world 39. That is the lower bound the pause menu uses
                                        // for part 3.
                                        gameManager.CurrentWorld = Choice + 24 + 14;

                                        LastState = GameState.STATE_COLOR_REFLEX_3;
                                        GameState.State = GameState.STATE_IN_GAME;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        for (int i = 1; i < gameManager.player.Length; i++)
                                        {
                                            ActivatePlayer(gameManager, gameTime, i);
                                            gameManager.player[i].setGamePad(j);
                                            gameManager.takenGamePad[j] = true;
                                            break;
                                        }
                                        gameManager.StartNewGame(GameMode.COLOR_REFLEX);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                }

                            }


                        }

                        // Level confirm for colour reflex part 4: unlock PuzzleMap[Choice + 42].
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_4))
                        {
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    if (Choice > 2 && DemoMode)
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else if (Choice > 1 && !savesAndAchievements.PuzzleMap[Choice + 14 + 14 + 14])
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else
                                    {
                                        gameManager.DeactivateAll();
                                        // Part 4 levels are worlds Choice + 52, starting at 53,
                                        // which matches the part 4 bound in the pause menu. The
                                        // following else-if chain hangs off this test, so the main
                                        // menu branch runs only when the state is not colour
                                        // reflex part 4.
                                        gameManager.CurrentWorld = Choice + 24 + 14 + 14;

                                        LastState = GameState.STATE_COLOR_REFLEX_4;
                                        GameState.State = GameState.STATE_IN_GAME;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        for (int i = 1; i < gameManager.player.Length; i++)
                                        {
                                            ActivatePlayer(gameManager, gameTime, i);
                                            gameManager.player[i].setGamePad(j);
                                            gameManager.takenGamePad[j] = true;
                                            break;
                                        }
                                        gameManager.StartNewGame(GameMode.COLOR_REFLEX);
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }

                                }

                            }



                        }

                        else if ((GameState.State == GameState.STATE_MAIN_MENU))
                        {
                            // Confirm on the main menu. Entries: 1 story, 2 arcade, 3 manic, 4
                            // minigames, 5 high scores, 6 soundtracks, 7 options, 8 quit.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Players are reset before every main menu choice, whichever
                                    // entry is taken.
                                    gameManager.DeactivateAll();

                                    // Deactivates players 1 to 4, zeroes their scores and zeroes
                                    // pad timers 1 to 4.
                                    for (int i = 1; i < 5; i++)
                                    {
                                        gameManager.player[i].IsActive = false;
                                        // Spreads players across the width at fifths and centres
                                        // them vertically. For a width of 1280, players 1 to 4
                                        // start at x 256, 512, 768 and 1024.
                                        gameManager.player[i].Reset(GameState.GameWidth * i / 5, GameState.GameHeight / 2);
                                        gameManager.player[i].Score = 0;

                                        fBoardUpdateDelay[i] = 0.0f;
                                    }
                                    // Controllers are refreshed after the reset so bindings start
                                    // from the current devices.
                                    gameManager.RefreshControllers();

                                    if (Choice == 1)
                                    {
                                        // Story goes to its level list rather than straight to
                                        // ship choice. The level list later sets LastState for the
                                        // ship choice return.
                                        gameManager.gameMode.current = GameMode.STORY;
                                        SetKeyCount(savesAndAchievements);
                                        GameState.State = GameState.STATE_STORY_GAME_MENU;
                                        gameManager.IsOnline = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;
                                        setStrDifficulty_Game(gameManager);

                                        LastState = GameState.STATE_MAIN_MENU;
                                    }
                                    else if (Choice == 2)
                                    {
                                        // Arcade frees pads 1 to 4 before ship choice, so each
                                        // player joins again with a press of A.
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                            fBoardUpdateDelay[i] = 0.0f;
                                        }
                                        // The mode is set before setMaxShipChoice, in case the
                                        // ship range depends on it.
                                        gameManager.gameMode.current = GameMode.ARCADE;
                                        setMaxShipChoice(savesAndAchievements);
                                        GameState.State = GameState.STATE_SHIP_CHOICE;
                                        gameManager.IsOnline = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;
                                    }
                                    else if (Choice == 3)
                                    {
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                            fBoardUpdateDelay[i] = 0.0f;
                                        }
                                        // Manic follows the same path as arcade with its own mode.
                                        gameManager.gameMode.current = GameMode.MANIC;
                                        setMaxShipChoice(savesAndAchievements);
                                        GameState.State = GameState.STATE_SHIP_CHOICE;
                                        gameManager.IsOnline = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;
                                    }
                                    else if (Choice == 4)
                                    {
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                            fBoardUpdateDelay[i] = 0.0f;
                                        }
                                        // Minigames go to their own menu; the mode is chosen
                                        // there.
                                        GameState.State = GameState.STATE_MINIGAMES_MENU;
                                        gameManager.IsOnline = false;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;
                                    }

                                    else if (Choice == 5)
                                    {

                                        // High scores open on the first entry. The leaderboard
                                        // page, entries, difficulty and manic texts are all set up
                                        // before the first draw.
                                        GameState.State = GameState.STATE_HIGHSCORES;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;


                                        // setLeaderBoardPage runs before getLeaderBoardEntries on
                                        // this screen, so entries are fetched for the page just
                                        // set.
                                        setLeaderBoardPage();
                                        getLeaderBoardEntries();
                                        setStrDifficulty_Game();
                                        setStr_Manic_ContinuesOrScores();



                                    }
                                    else if (Choice == 6 && !DemoMode)
                                    {
                                        // Soundtracks are available only outside demo mode. In
                                        // demo, entry 6 only plays the refusal sound.
                                        GameState.State = GameState.STATE_SOUNDTRACKS_MENU;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;
                                    }
                                    else if (Choice == 6 && DemoMode)
                                    {
                                        soundManager.PlaySound(soundManager.NoSound);
                                    }
                                    else if (Choice == 7)
                                    {
                                        // Options record the main menu as LastState, so backing
                                        // out of options returns here.
                                        GameState.State = GameState.STATE_OPTIONS;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                        Choice = 1;

                                        LastState = GameState.STATE_MAIN_MENU;

                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    }
                                    else if (Choice == 8)
                                    {


                                        // Entry 8 quits the game from the main menu.
                                        game.Exit();
                                    }
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }

                        }


                        else if ((GameState.State == GameState.STATE_ONLINE_GAME))
                        {
                            // Confirm on the online screen sets up an online session and goes to
                            // ship choice.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Clears earlier players before going online.
                                    gameManager.DeactivateAll();


                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);

                                    // IsOnline is set here and cleared by the arcade, manic,
                                    // story-menu, minigames and boss rush paths.
                                    gameManager.IsOnline = true;
                                    GameState.State = GameState.STATE_SHIP_CHOICE;


                                    // Pads 1 to 4 are freed, so player j has to join on ship
                                    // choice like the others.
                                    for (int i = 1; i < 5; i++)
                                    {
                                        gameManager.player[i].setGamePad(0);
                                        gameManager.takenGamePad[i] = false;
                                    }


                                    // Player j is marked local, left inactive, reset to its fifth
                                    // of the screen and given a zero score.
                                    gameManager.player[j].IsActive = false;
                                    gameManager.player[j].IsLocal = true;
                                    gameManager.player[j].Reset(GameState.GameWidth * j / 5, GameState.GameHeight / 2);
                                    gameManager.player[j].Score = 0;

                                    Choice = 1;

                                    LastState = GameState.STATE_MAIN_MENU;

                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }


                        }
                        else if ((GameState.State == GameState.STATE_STORY_GAME_MENU))
                        {

                            // The highlighted entry is copied to CurrentWorld on every pass, so
                            // the level list and CurrentWorld always agree.
                            gameManager.CurrentWorld = Choice;
                            // X or pad X cycles story difficulty: EASY, NORMAL, HARD, NIGHTMARE,
                            // then back to EASY.
                            if ((keystate.IsKeyDown(Keys.X)) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonX_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    // A difficultyLevel outside these four values is left
                                    // unchanged.
                                    if (gameManager.gameMode.difficultyLevel == GameMode.EASY)
                                    {
                                        gameManager.gameMode.difficultyLevel = GameMode.NORMAL;
                                    }
                                    else if (gameManager.gameMode.difficultyLevel == GameMode.NORMAL)
                                    {
                                        gameManager.gameMode.difficultyLevel = GameMode.HARD;
                                    }
                                    else if (gameManager.gameMode.difficultyLevel == GameMode.HARD)
                                    {
                                        gameManager.gameMode.difficultyLevel = GameMode.NIGHTMARE;
                                    }
                                    else if (gameManager.gameMode.difficultyLevel == GameMode.NIGHTMARE)
                                    {
                                        gameManager.gameMode.difficultyLevel = GameMode.EASY;
                                    }
                                    // The difficulty text is rebuilt after each change.
                                    setStrDifficulty_Game(gameManager);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }


                            // Confirm on a story level moves to ship choice when the level is
                            // open.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Level 1 is always playable, even in demo. Any other level
                                    // needs StageIsUnlocked for its mapped world and is refused in
                                    // demo mode.
                                    if (Choice == 1 || (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[Choice]] && !DemoMode))
                                    {
                                        gameManager.CurrentWorld = Choice;
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        // All five slots are made inactive and unready, so ship
                                        // choice starts empty.
                                        for (int i = 0; i < 5; i++)
                                        {
                                            gameManager.player[i].IsActive = false;
                                            gameManager.player[i].IsReady = false;
                                        }

                                        // LastState makes B with no active players on ship choice
                                        // return to this level list.
                                        LastState = GameState.STATE_STORY_GAME_MENU;
                                        GameState.State = GameState.STATE_SHIP_CHOICE;
                                        // Pads of players 1 to 4 are freed for joining on ship
                                        // choice.
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        // The ship range is set for the story mode before ship
                                        // choice draws.
                                        setMaxShipChoice(savesAndAchievements);
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                    else
                                    {
                                        // A locked level plays the refusal sound and keeps the
                                        // screen.
                                        soundManager.PlaySound(soundManager.NoSound);
                                    }
                                    fBoardUpdateDelay[j] = 0.0f;
                                }

                            }



                        }

                        else if (GameState.State == GameState.STATE_HIGHSCORES)
                        {
                            // Down shifts the leaderboard window by eight rows. Keyboard Down
                            // counts for a keyboard player; d-pad or stick counts for any pad.
                            if (((keystate.IsKeyDown(Keys.Down)) && ((gameManager.player[j].IsKeyboard)) || (gsPad[j].DPad.Down == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.Y < -0.2)))
                            {
                                // Leaderboard moves are ignored while the network thread is
                                // running, so a new request does not start before the last one
                                // ends.
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval) && (!NetworkServiceWrapper.IsThreadIsRunning)))
                                {
                                    // Start and end move together, keeping the window eight rows
                                    // wide: rows 1 to 8 become rows 9 to 16.
                                    NetworkServiceWrapper.getleaderboard_start += 8;
                                    NetworkServiceWrapper.getleaderboard_end += 8;
                                    getLeaderBoardEntries();
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }

                            // Up moves the window back by eight rows, under the same network-idle
                            // test.
                            if (((keystate.IsKeyDown(Keys.Up)) && ((gameManager.player[j].IsKeyboard)) || (gsPad[j].DPad.Up == ButtonState.Pressed) || (gsPad[j].ThumbSticks.Left.Y > 0.2)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval) && (!NetworkServiceWrapper.IsThreadIsRunning)))
                                {
                                    // Rows 9 to 16 become rows 1 to 8.
                                    NetworkServiceWrapper.getleaderboard_start -= 8;
                                    NetworkServiceWrapper.getleaderboard_end -= 8;
                                    getLeaderBoardEntries();
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }


                            // Right moves to the next leaderboard page, 1 to 5 with wrap. Pads use
                            // the stick only; the d-pad is not read for this.
                            if (((keystate.IsKeyDown(Keys.Right)) && ((gameManager.player[j].IsKeyboard)) || (gsPad[j].ThumbSticks.Left.X > 0.2)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)) && (!NetworkServiceWrapper.IsThreadIsRunning))
                                {
                                    // Page 5 plus one wraps to page 1.
                                    iPage++;
                                    if (iPage > 5)
                                    {
                                        iPage = 1;
                                    }
                                    setLeaderBoardPage();
                                    getLeaderBoardEntries();
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }
                            // Left moves to the previous page.
                            if (((keystate.IsKeyDown(Keys.Left)) && ((gameManager.player[j].IsKeyboard)) || (gsPad[j].ThumbSticks.Left.X < -0.2)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)) && (!NetworkServiceWrapper.IsThreadIsRunning))
                                {
                                    // Page 1 minus one wraps to page 5.
                                    iPage--;
                                    if (iPage <= 0)
                                    {
                                        iPage = 5;
                                    }
                                    setLeaderBoardPage();
                                    getLeaderBoardEntries();
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }
                            }

                            // Space or A switches the leaderboard method, then fetches again with
                            // the page settings.
                            if (((keystate.IsKeyDown(Keys.Space)) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j))))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval) && (!NetworkServiceWrapper.IsThreadIsRunning)))
                                {
                                    setLeaderBoardPage();
                                    // The page is set before the method changes, and entries are
                                    // fetched after both.
                                    NetworkServiceWrapper.changeLeaderBoardMethod();
                                    getLeaderBoardEntries();
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }

                            // X cycles an option that depends on the page: difficulty on page 1,
                            // continues or scores on page 4. Other pages ignore X.
                            if (((keystate.IsKeyDown(Keys.X)) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonX_IsPressed(j))))
                            {

                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval) && (!NetworkServiceWrapper.IsThreadIsRunning)))
                                {
                                    // On page 1, leaderboardDifficulty runs from 1 to 4 with wrap.
                                    if (iPage == 1)
                                    {
                                        // Stepping from 4 to 5 is caught just after and turned
                                        // back to 1, so the sequence is 1, 2, 3, 4, 1.
                                        leaderboardDifficulty++;
                                        if (leaderboardDifficulty == 5)
                                            leaderboardDifficulty = 1;
                                        setLeaderBoardPage();
                                        getLeaderBoardEntries();
                                        setStrDifficulty_Game();
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                    }
                                    else if (iPage == 4)
                                    {
                                        // On page 4, manic results toggle between continues and
                                        // scores, and the label is rebuilt before fetching.
                                        showScoresForManic = !showScoresForManic;
                                        setStr_Manic_ContinuesOrScores();

                                        setLeaderBoardPage();
                                        getLeaderBoardEntries();
                                        setStrDifficulty_Game();
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                    }
                                }

                            }

                        }
                        else if (GameState.State == GameState.STATE_PAUSE)
                        {
                            // Confirm on pause: Space held counts for any player, Enter counts on
                            // its release for a keyboard player, and A counts for any pad. Enter's
                            // release is found by comparing with previousKeystate, saved at the
                            // end of the last menu pass.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyUp(Keys.Enter) && previousKeystate.IsKeyDown(Keys.Enter)) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j))))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    // Pause entries: 1 resume, 2 options, 3 a player leaves, 4
                                    // quit to menu.
                                    if (Choice == 1)
                                    {
                                        GameState.State = GameState.STATE_IN_GAME;
                                        // Resume restores the score target and then resumes audio
                                        // paused by the pause menu.
                                        gameManager.reInitScoreToBeat();
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);

                                        soundManager.ResumePause();
                                    }
                                    else if (Choice == 2)
                                    {
                                        // Options opened from pause record STATE_PAUSE as
                                        // LastState, so backing out of options returns to pause.
                                        GameState.State = GameState.STATE_OPTIONS;
                                        // LastState is set after the state change; the back
                                        // handler reads it to leave options.
                                        LastState = GameState.STATE_PAUSE;
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        Choice = 1;
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }
                                    else if (Choice == 3)
                                    {
                                        // For pad A, the first active player bound to pad j
                                        // leaves. For the keyboard, the release of Space or Enter
                                        // makes keyboard player j leave.
                                        if (gamePadManager.ButtonA_IsPressed(j))
                                        {
                                            // Only the first active player bound to pad j is
                                            // removed, and its pad is freed.
                                            for (int i = 1; i < gameManager.player.Length; i++)
                                            {
                                                if (gameManager.player[i].IsActive && (gameManager.player[i].gamepad == j))
                                                {
                                                    gameManager.player[i].IsActive = false;
                                                    gameManager.player[i].IsReady = false;
                                                    gameManager.player[i].IsMorfling = false;
                                                    gameManager.player[i].setGamePad(0);
                                                    gameManager.takenGamePad[j] = false;
                                                    // Clears the pad's button timer and morph flag so
                                                    // the pad starts fresh if it joins again.
                                                    gamePadManager.ButtonTimer[j] = 0.0f;
                                                    soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                                    fBoardUpdateDelay[j] = 0.0f;
                                                    break;
                                                }
                                            }
                                        }
                                        else if ((keystate.IsKeyUp(Keys.Space) && previousKeystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyUp(Keys.Enter) && previousKeystate.IsKeyDown(Keys.Enter)))
                                        {
                                            // The keyboard case removes player j only when j is an
                                            // active keyboard player; it frees no pad.
                                            if (gameManager.player[j].IsKeyboard && gameManager.player[j].IsActive)
                                            {
                                                gameManager.player[j].IsActive = false;
                                                gameManager.player[j].IsReady = false;
                                                gameManager.player[j].IsMorfling = false;
                                                gamePadManager.ButtonTimer[gameManager.player[j].gamepad] = 0.0f;
                                            }
                                        }


                                        // A player counts as gone when inactive or dead. The
                                        // session ends only when players 1 to 4 are all gone;
                                        // otherwise the else branch resumes play for those left.
                                        if ((!gameManager.player[1].IsActive || gameManager.player[1].IsDead) && (!gameManager.player[2].IsActive || gameManager.player[2].IsDead) && (!gameManager.player[3].IsActive || gameManager.player[3].IsDead) && (!gameManager.player[4].IsActive || gameManager.player[4].IsDead))
                                        {
                                            // Ending: all players are deactivated and pads 1 to 4
                                            // freed before returning to the menu for the current
                                            // mode.
                                            deactivatePlayers(gameManager);
                                            for (int i = 1; i < 5; i++)
                                            {
                                                gameManager.player[i].setGamePad(0);
                                                gameManager.takenGamePad[i] = false;
                                            }
                                            fBoardUpdateDelay[j] = 0.0f;
                                            // Each mode returns to its own menu. Story, arcade,
                                            // manic and THE_LINE post the score; every mode except
                                            // colour reflex saves settings; and every mode
                                            // restarts the main theme.
                                            if (gameManager.gameMode.current == GameMode.CHALLENGES)
                                            {
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                                GameState.State = GameState.STATE_CHALLENGES;
                                                Choice = gameManager.CurrentWorld;
                                                // Restarts the menu music in place of the level
                                                // track.
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                            }
                                            else if (gameManager.gameMode.current == GameMode.THE_LINE)
                                            {
                                                // THE_LINE returns to the minigames menu and posts
                                                // its score.
                                                GameState.State = GameState.STATE_MINIGAMES_MENU;
                                                // Score posting is wrapped so that a network failure
                                                // does not stop the return to the menu; the
                                                // exception is discarded.
                                                try
                                                {
                                                    NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                                }
                                                catch (Exception)
                                                { }
                                                // This Choice is replaced by the cursor step after
                                                // the mode branches.
                                                Choice = 2;
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                            }
                                            else if (gameManager.gameMode.current == GameMode.COLOR_REFLEX)
                                            {
                                                // Picks the colour reflex part from the mapped world
                                                // in bands of 14: 25 to 38 part 2, 39 to 52 part 3,
                                                // 53 to 66 part 4, 67 to 80 part 5, 81 and up part
                                                // 6, anything lower part 1. A mapped world of 30
                                                // returns to part 2.
                                                if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (81))
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_6;
                                                }
                                                else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (67))
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_5;
                                                }
                                                else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (53))
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_4;
                                                }
                                                else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (39))
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_3;
                                                }
                                                else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (25))
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_2;
                                                }
                                                else
                                                {
                                                    GameState.State = GameState.STATE_COLOR_REFLEX_1;
                                                }
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                            }
                                            else if (gameManager.gameMode.current == GameMode.STORY)
                                            {

                                                // Story returns to its level list on the level just
                                                // played, then posts the score and saves.
                                                Choice = gameManager.CurrentWorld;
                                                GameState.State = GameState.STATE_STORY_GAME_MENU;
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                                try
                                                {
                                                    // Posts the score with the difficulty and mode. A
                                                    // failure is discarded.
                                                    NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                                }
                                                catch (Exception)
                                                { }
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                            }
                                            else if (gameManager.gameMode.current == GameMode.ARCADE)
                                            {


                                                // Arcade and manic return to the main menu after
                                                // posting the score and saving.
                                                GameState.State = GameState.STATE_MAIN_MENU;
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                                try
                                                {
                                                    NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                                }
                                                catch (Exception)
                                                { }
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                            }
                                            else if (gameManager.gameMode.current == GameMode.MANIC)
                                            {


                                                GameState.State = GameState.STATE_MAIN_MENU;
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                                try
                                                {
                                                    NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                                }
                                                catch (Exception)
                                                { }
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                            }
                                            else if (gameManager.gameMode.current == GameMode.BOSS_RUSH)
                                            {


                                                // Boss rush returns to the minigames menu and only
                                                // saves; no score is posted.
                                                GameState.State = GameState.STATE_MINIGAMES_MENU;
                                                soundManager.ReinitBackgroundMusic("MainTheme");
                                                savesAndAchievements.SaveSettings(gameManager, gameState);
                                            }


                                            // Runs after the mode branches and replaces the Choice
                                            // they set. If the mapped world is at most MAXWORLD,
                                            // the cursor lands on CurrentWorld; otherwise it goes
                                            // to entry 1.
                                            if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] < gameManager.MAXWORLD + 1)
                                            {
                                                Choice = gameManager.CurrentWorld;
                                            }
                                            else
                                            {
                                                Choice = 1;
                                            }
                                            // Looping sounds are stopped only when they are
                                            // playing. A failure on one is caught, so the screen
                                            // change still completes.
                                            try
                                            {

                                                if (soundManager.AlarmSound.State == SoundState.Playing)
                                                {
                                                    soundManager.AlarmSound.Stop();
                                                }
                                                if (soundManager.BlackHoleSound.State == SoundState.Playing)
                                                {
                                                    soundManager.BlackHoleSound.Stop();
                                                }
                                                if (soundManager.DroneSpatial.State == SoundState.Playing)
                                                {
                                                    soundManager.DroneSpatial.Stop();
                                                }
                                                if (soundManager.Ship.State == SoundState.Playing)
                                                {
                                                    soundManager.Ship.Stop();
                                                }
                                                if (soundManager.MonsterBreath.State == SoundState.Playing)
                                                {
                                                    soundManager.MonsterBreath.Stop();
                                                }
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        }
                                        else
                                        {
                                            // Someone is still playing, so the pause ends and the
                                            // game resumes with the score target restored.
                                            GameState.State = GameState.STATE_IN_GAME;
                                            gameManager.reInitScoreToBeat();
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                            soundManager.ResumePause();
                                        }

                                    }
                                    else if (Choice == 4)
                                    {
                                        // Quit from pause ends the session whatever the player
                                        // states are, then returns to the mode's menu like the
                                        // all-gone case above.
                                        deactivatePlayers(gameManager);
                                        for (int i = 1; i < 5; i++)
                                        {
                                            gameManager.player[i].setGamePad(0);
                                            gameManager.takenGamePad[i] = false;
                                        }
                                        // Each mode returns as in the all-gone case. Here, arcade
                                        // and manic post the score without calling SaveSettings.
                                        if (gameManager.gameMode.current == GameMode.CHALLENGES)
                                        {
                                            GameState.State = GameState.STATE_CHALLENGES;
                                            Choice = gameManager.CurrentWorld;
                                            savesAndAchievements.SaveSettings(gameManager, gameState);
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                        }
                                        else if (gameManager.gameMode.current == GameMode.THE_LINE)
                                        {
                                            GameState.State = GameState.STATE_MINIGAMES_MENU;
                                            try
                                            {
                                                NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                            }
                                            catch (Exception)
                                            { }
                                            Choice = 2;
                                            savesAndAchievements.SaveSettings(gameManager, gameState);
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                        }
                                        else if (gameManager.gameMode.current == GameMode.COLOR_REFLEX)
                                        {
                                            if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (81))
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_6;
                                            }
                                            else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (67))
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_5;
                                            }
                                            else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (53))
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_4;
                                            }
                                            else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (39))
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_3;
                                            }
                                            else if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] >= (25))
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_2;
                                            }
                                            else
                                            {
                                                GameState.State = GameState.STATE_COLOR_REFLEX_1;
                                            }
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                        }
                                        else if (gameManager.gameMode.current == GameMode.STORY)
                                        {

                                            GameState.State = GameState.STATE_STORY_GAME_MENU;
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                            try
                                            {
                                                NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                            }
                                            catch (Exception)
                                            { }
                                            savesAndAchievements.SaveSettings(gameManager, gameState);
                                        }
                                        else if (gameManager.gameMode.current == GameMode.ARCADE)
                                        {


                                            // Arcade returns to the main menu and posts the score;
                                            // a failed post is discarded.
                                            GameState.State = GameState.STATE_MAIN_MENU;
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                            try
                                            {
                                                NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        else if (gameManager.gameMode.current == GameMode.MANIC)
                                        {


                                            GameState.State = GameState.STATE_MAIN_MENU;
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                            try
                                            {
                                                NetworkServiceWrapper.postScore(gameManager.Score, gameManager.gameMode.difficultyLevel, gameManager.gameMode.current);
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        else if (gameManager.gameMode.current == GameMode.BOSS_RUSH)
                                        {


                                            GameState.State = GameState.STATE_MINIGAMES_MENU;
                                            soundManager.ReinitBackgroundMusic("MainTheme");
                                            savesAndAchievements.SaveSettings(gameManager, gameState);
                                        }


                                        // As above, the cursor goes back to CurrentWorld when the
                                        // mapped world is within MAXWORLD, otherwise to entry 1.
                                        if (gameManager.CorrespondingWorld[gameManager.CurrentWorld] < gameManager.MAXWORLD + 1)
                                        {
                                            Choice = gameManager.CurrentWorld;
                                        }
                                        else
                                        {
                                            Choice = 1;
                                        }
                                        // The same looping sounds are stopped, with any failure
                                        // caught.
                                        try
                                        {

                                            if (soundManager.AlarmSound.State == SoundState.Playing)
                                            {
                                                soundManager.AlarmSound.Stop();
                                            }
                                            if (soundManager.BlackHoleSound.State == SoundState.Playing)
                                            {
                                                soundManager.BlackHoleSound.Stop();
                                            }
                                            if (soundManager.DroneSpatial.State == SoundState.Playing)
                                            {
                                                soundManager.DroneSpatial.Stop();
                                            }
                                            if (soundManager.Ship.State == SoundState.Playing)
                                            {
                                                soundManager.Ship.Stop();
                                            }
                                            if (soundManager.MonsterBreath.State == SoundState.Playing)
                                            {
                                                soundManager.MonsterBreath.Stop();
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        fBoardUpdateDelay[j] = 0.0f;
                                        setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                        // The sound plays only on the quit path; the other entries
                                        // play their own sound or none.
                                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                                    }

                                    // Nested inside the confirm test and its delay test, so it is
                                    // only reached in a pass where confirm is also active. Once an
                                    // earlier branch has zeroed pad j's timer, its own delay test
                                    // lets nothing through.
                                    if (((gamePadManager.ButtonB_IsPressed(j)) && (gameManager.player[j].IsActive)))
                                    {
                                        if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                        {
                                            gameManager.player[j].IsActive = false;
                                            gamePadManager.ButtonTimer[gameManager.player[j].gamepad] = 0.0f;
                                            // Player j leaves and play resumes. Its pad's button
                                            // timer and super bomb timer are cleared.
                                            gameManager.player[j].SuperBombTimer = 0.0f;
                                            GameState.State = GameState.STATE_IN_GAME;
                                            gameManager.reInitScoreToBeat();
                                            soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                            soundManager.ResumePause();
                                        }

                                    }
                                    else if (((keystate.IsKeyDown(Keys.Back)) && ((gameManager.player[j].IsKeyboard)) && (gameManager.player[j].IsActive)))
                                    {
                                        // The keyboard counterpart: Backspace from an active
                                        // keyboard player j removes that player and resumes.
                                        if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                        {
                                            gameManager.player[j].IsActive = false;
                                            gamePadManager.ButtonTimer[gameManager.player[j].gamepad] = 0.0f;
                                            gameManager.player[j].SuperBombTimer = 0.0f;
                                            GameState.State = GameState.STATE_IN_GAME;
                                            gameManager.reInitScoreToBeat();
                                            soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                            fBoardUpdateDelay[j] = 0.0f;
                                            setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                            soundManager.ResumePause();
                                        }

                                    }
                                }

                            }


                        } // FIN STATE PAUSE

                        else if ((GameState.State == GameState.STATE_END_GAME))
                        {
                            // Confirm on the end-game screen returns to the main menu.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {
                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                    GameState.State = GameState.STATE_MAIN_MENU;

                                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                                }

                            }


                        }
                        else if ((GameState.State == GameState.STATE_SOUNDTRACKS_MENU))
                        {
                            // Confirm on the soundtracks list plays the track for entries 1 to 15
                            // in place of the background music. Any other entry only resets the
                            // timer and rebuilds the texts.
                            if (((keystate.IsKeyDown(Keys.Space)) || (keystate.IsKeyDown(Keys.Enter))) && ((gameManager.player[j].IsKeyboard)) || (gamePadManager.ButtonA_IsPressed(j)))
                            {

                                if (((fBoardUpdateDelay[j] > fBoardUpdateInterval)))
                                {

                                    // Entry numbers map to track names passed to
                                    // ReinitBackgroundMusic. Both pages share these numbers, since
                                    // iPage is not read here.
                                    if (Choice == 1)
                                    {
                                        soundManager.ReinitBackgroundMusic("MainTheme");
                                    }
                                    else if (Choice == 2)
                                    {
                                        soundManager.ReinitBackgroundMusic("TheSpaceStation");
                                    }
                                    else if (Choice == 3)
                                    {
                                        soundManager.ReinitBackgroundMusic("Conviction");
                                    }
                                    else if (Choice == 4)
                                    {
                                        soundManager.ReinitBackgroundMusic("TheHeroOfTheSituation");
                                    }
                                    else if (Choice == 5)
                                    {
                                        soundManager.ReinitBackgroundMusic("MysteriousPlace");
                                    }
                                    else if (Choice == 6)
                                    {
                                        soundManager.ReinitBackgroundMusic("RocknRollDestruction");
                                    }
                                    else if (Choice == 7)
                                    {
                                        soundManager.ReinitBackgroundMusic("ISeeTheLight");
                                    }
                                    else if (Choice == 8)
                                    {
                                        soundManager.ReinitBackgroundMusic("StressZone");
                                    }
                                    else if (Choice == 9)
                                    {
                                        soundManager.ReinitBackgroundMusic("MusicBosses");
                                    }
                                    else if (Choice == 10)
                                    {
                                        soundManager.ReinitBackgroundMusic("Racing");
                                    }
                                    else if (Choice == 11)
                                    {
                                        soundManager.ReinitBackgroundMusic("MainThemeEnd");
                                    }
                                    else if (Choice == 12)
                                    {
                                        soundManager.ReinitBackgroundMusic("MainThemeLaunched");
                                    }
                                    else if (Choice == 13)
                                    {
                                        soundManager.ReinitBackgroundMusic("ClassicalAttack01");
                                    }
                                    else if (Choice == 14)
                                    {
                                        soundManager.ReinitBackgroundMusic("BackToTheLight");
                                    }
                                    else if (Choice == 15)
                                    {
                                        soundManager.ReinitBackgroundMusic("BackToTheSea");
                                    }

                                    // The timer resets whether or not a track was started.
                                    fBoardUpdateDelay[j] = 0.0f;
                                    setMenuTexts(gameState, savesAndAchievements, soundManager, gameManager, gameTime);
                                }

                            }


                        }

                        else if ((GameState.State == GameState.STATE_DEMO_BUY_SCREEN) && (!DemoMode))
                        {
                            // Without demo mode, the buy screen is skipped at once and the main
                            // menu is shown.
                            GameState.State = GameState.STATE_MAIN_MENU;
                        }



                    }
                    // Keeps Choice inside the current list after any state change. If an options
                    // entry 7 cursor reaches a screen with 5 entries, it returns to 1. When
                    // MaxChoice is 0, any Choice above 0 becomes 1.
                    if (Choice > MaxChoice)
                    {
                        Choice = 1;
                    }
                    // The menu bar alpha pulses: it rises by 10 from 20 or below, and falls by 10
                    // from 255 or above. Starting at 20, it climbs 30, 40 up to 260, then falls.
                    if (MenuBarAlpha <= 20)
                    {
                        iMenuBarSens = 10;
                    }
                    else if (MenuBarAlpha >= 255)
                    {
                        iMenuBarSens = -10;
                    }
                    // Alpha is stepped once per menu pass, after input, so the colour set at the
                    // top uses the previous pass's value.
                    MenuBarAlpha +=iMenuBarSens;


                    // fContourRotation counts up by 1 each pass and goes back to 0 at half the
                    // game height. With a height of 720, it runs from 0 to 360.
                    if (fContourRotation >= (GameState.GameHeight / 2))
                    {
                        fContourRotation = 0.0f;
                    }
                    else
                    {
                        fContourRotation += 1.0f;
                    }

                    // The background scrolls and updates only on menu passes; the in-game screens
                    // are excluded from this block.
                    backgroundManager.UpdateScrolling(2);
                    backgroundManager.Update(gameManager);

                    // If the first space background has gone inactive, it is reactivated and
                    // inactive stars in the first half of the pool are placed again.
                    if (!backgroundManager.SpaceBackground.IsActive)
                    {
                        backgroundManager.SpaceBackground.Activate();
                        // Only the first half of ShiningStars is refilled, and only entries that
                        // are inactive.
                        for (int i = 0; i < UserUtilities.MaxElementsLooper / 2; i++)
                        {
                            if (ShiningStars[i].IsActive == false)
                            {

                                // Random.Next excludes its upper bound, so x lies from -256 up to
                                // GameWidth + 255 and y from 0 up to GameHeight - 1. Some stars
                                // therefore start off-screen.
                                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                                zY = rndGen.Next(0, GameState.GameHeight);

                                ShiningStars[i].Activate(zX, zY, ShiningStar.StartType.Simple);

                            }

                        }
                    }
                    // The second and third backgrounds are reactivated separately, with no stars
                    // added.
                    if (!backgroundManager.SpaceBackground2.IsActive)
                    {
                        backgroundManager.SpaceBackground2.Activate();
                    }
                    if (!backgroundManager.SpaceBackground3.IsActive)
                    {
                        backgroundManager.SpaceBackground3.Activate();
                    }
                    // Saved last, so the pause menu can find a key release by comparing next
                    // pass's keystate with this one.
                    previousKeystate = keystate;
                    
                }
                // The accumulator is cleared whether or not the menu block ran. In game, the only
                // work done is this reset.
                fGameUpdateDelay = 0f;
            }
        }
    }
}
