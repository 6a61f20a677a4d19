/*
 * Draws the menu's leaderboards screen and drives its network requests; it also steps through
 * display languages and reads the player's name. drawHighscores renders five mode titles and
 * highlights the one matching iPage (1 to 5). Below them it draws either eight score rows from
 * NetworkServiceWrapper.getScores(), or a blinking status message while getScores() returns null.
 * setLeaderBoardPage fixes the requested rank range, and getLeaderBoardEntries arms a timer.
 * getLeaderBoardEntriesAterWaiting, fed elapsed time on each call, pumps network callbacks and,
 * once the timer passes 1, sends the one request chosen by iPage and the related flags. The
 * language methods move chosenLanguageId through languages with wraparound, then push the culture
 * to the thread and the string resources before fonts and texts are refreshed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Overdriven_Strings;


namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        private void DrawCreditsLine(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch, Microsoft.Xna.Framework.Graphics.SpriteFont sf, string txt)
        {
            firstLineCredit += 20;
            // Centres the line horizontally: half the game width minus half the measured text
            // width; with a width of 1280 and text 200 wide, X = 640 - 100 = 540.
            this.creditsTxtPlace.X = (float)((GameState.GameWidth / 2) - (sf.MeasureString(txt).X / 2));
            this.creditsTxtPlace.Y = (float)(YEndTexts + firstLineCredit);
            spriteBatch.DrawString(sf, txt, creditsTxtPlace, Color.White);

        }

        /// <summary>
        /// Returns the small font when GameState.ForceQuatreTiers is set and the menu font
        /// otherwise; drawHighscores calls it for every title and measurement, so the choice is
        /// read again on each call.
        /// </summary>
        public SpriteFont spriteFontLeaderBoards()
        {
            if (GameState.ForceQuatreTiers)
                return Overdriven.spriteFontLittle;
            else
                return Overdriven.spriteFontMenu;
        }

        /// <summary>
        /// Opens and closes its own SpriteBatch Begin/End pair, so it must be called while no batch
        /// is begun; titles sit at ScoresTitle[0..4] in the fixed order Story, Arcade, The Line,
        /// Manic, Boss Rush, which pairs them with iPage 1 to 5.
        /// </summary>
        private void drawHighscores(SpriteBatch spriteBatch, SavesAndAchievements savesAndAchievements, GameManager gameManager, GameTime gameTime)
        {
            // For each title the origin Y is half the text height plus 32 when selected and plus
            // 24 otherwise; since the origin is subtracted from the position, the selected title
            // is drawn 8 pixels higher and in SelectedColor, the others in gray.
            spriteBatch.Begin();

            // LES TITRES

            // STORY

            if (iPage == 1)
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Story, MenuManager.ScoresTitle[0], SelectedColor, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Story).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Story).Y / 2f + 32f), 1f, SpriteEffects.None, 0f);
            else
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Story, MenuManager.ScoresTitle[0], Color.Gray, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Story).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Story).Y / 2f + 24f), 1f, SpriteEffects.None, 0f);

            // ARCADE
            if (iPage == 2)
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Arcade, MenuManager.ScoresTitle[1], SelectedColor, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Arcade).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Arcade).Y / 2f + 32f), 1f, SpriteEffects.None, 0f);
            else
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Arcade, MenuManager.ScoresTitle[1], Color.Gray, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Arcade).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Arcade).Y / 2f + 24f), 1f, SpriteEffects.None, 0f);

            // THE LINE
            if (iPage == 3)
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.The_Line, MenuManager.ScoresTitle[2], SelectedColor, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.The_Line).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.The_Line).Y / 2f + 32f), 1f, SpriteEffects.None, 0f);
            else
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.The_Line, MenuManager.ScoresTitle[2], Color.Gray, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.The_Line).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.The_Line).Y / 2f + 24f), 1f, SpriteEffects.None, 0f);

            // MANIC
            if (iPage == 4)
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Manic, MenuManager.ScoresTitle[3], SelectedColor, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Manic).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Manic).Y / 2f + 32f), 1f, SpriteEffects.None, 0f);
            else
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Manic, MenuManager.ScoresTitle[3], Color.Gray, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Manic).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Manic).Y / 2f + 24f), 1f, SpriteEffects.None, 0f);
            
            // BOSS
            if (iPage == 5)
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Boss_Rush, MenuManager.ScoresTitle[4], SelectedColor, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Boss_Rush).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Boss_Rush).Y / 2f + 32f), 1f, SpriteEffects.None, 0f);
            else
                spriteBatch.DrawString(this.spriteFontLeaderBoards(), Strings.Boss_Rush, MenuManager.ScoresTitle[4], Color.Gray, 0f, new Vector2(this.spriteFontLeaderBoards().MeasureString(Strings.Boss_Rush).X / 2f, this.spriteFontLeaderBoards().MeasureString(Strings.Boss_Rush).Y / 2f + 24f), 1f, SpriteEffects.None, 0f);



            // A non-null score list decides between the rows and the status messages; getScores()
            // is called again for every field drawn, and the fixed loop of eight get(i) calls
            // needs at least eight entries.
            if (NetworkServiceWrapper.getScores() != null)
            {
                // Picks the confirm prompt by player[1].Controls: "Keyboard" shows the space key
                // icon at 11/20 of the width, anything else shows the A button with its rotating
                // contour at 12/20; both sit at 17/20 of the height.
                if (gameManager.player[1].Controls == "Keyboard")
                {
                    // Shadow copy offset by (2, 2) in ShadowColor90, then the white copy at the
                    // exact point; both are scaled 1.5 about the texture centre.
                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(2 + GameState.GameWidth * 11 / 20, 2 + GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), this.ShadowColor90, MathHelper.ToRadians((float)0), new Vector2((float)(t2dComputerSpaceKey.Width / 2), (float)(t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(GameState.GameWidth * 11 / 20, GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians((float)0), new Vector2((float)(t2dComputerSpaceKey.Width / 2), (float)(t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0f);
                    // The space label is drawn gray over the key and centred on the point using
                    // the measured size of the text "Space".
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Space, new Vector2(GameState.GameWidth * 11 / 20, GameState.GameHeight * 17 / 20), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("Space").X / 2, Overdriven.spriteFontMenu.MeasureString("Space").Y / 2), 1, SpriteEffects.None, 0f);
                }
                else
                {
                    // Shadow pass for the gamepad prompt: the contour turns by fContourRotation
                    // degrees about its centre, and the A button uses a fixed 32 by 32 source with
                    // origin (16, 16), so the icon is taken as 32 pixels square.
                    spriteBatch.Draw(Contour, new Vector2(2 + GameState.GameWidth * 12 / 20, 2 + GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), this.ShadowColor90, MathHelper.ToRadians(this.fContourRotation), new Vector2((float)(Contour.Width / 2), (float)(Contour.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(A_Button, new Vector2(2 + GameState.GameWidth * 12 / 20, 2 + GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, 32, 32)), this.ShadowColor90, MathHelper.ToRadians((float)0), new Vector2((float)16, (float)16), 1f, SpriteEffects.None, 0f);


                    // Main pass at the unshifted point, with the contour tinted A_Contour_Color
                    // and the button left untinted.
                    spriteBatch.Draw(Contour, new Vector2(GameState.GameWidth * 12 / 20, GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), this.A_Contour_Color, MathHelper.ToRadians(this.fContourRotation), new Vector2((float)(Contour.Width / 2), (float)(Contour.Height / 2)), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(A_Button, new Vector2(GameState.GameWidth * 12 / 20, GameState.GameHeight * 17 / 20), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians((float)0), new Vector2((float)16, (float)16), 1f, SpriteEffects.None, 0f);
                }
                // The current request kind's name sits 42 pixels right of and 14 above the button
                // centre; here the shadow takes that point and the GhostWhite copy is shifted 2
                // pixels up and left, the reverse of the icon offsets.
                spriteBatch.DrawString(Overdriven.spriteFontMenu, NetworkServiceWrapper.getCurrentRequestKindName(), new Vector2(GameState.GameWidth * 12 / 20 + 42, GameState.GameHeight * 17 / 20 - 14), ShadowColor90);
                spriteBatch.DrawString(Overdriven.spriteFontMenu, NetworkServiceWrapper.getCurrentRequestKindName(), new Vector2(GameState.GameWidth * 12 / 20 + 42 - 2, GameState.GameHeight * 17 / 20 - 14 - 2), Color.GhostWhite);

                // The frame overlay is stretched over the whole game area, and skipped when
                // ForceQuatreTiers is set.
                if (GameState.ForceQuatreTiers == false)
                    spriteBatch.Draw(t2dLeaderboardsContour, new Rectangle(0, 0, GameState.GameWidth, GameState.GameHeight), Color.White);

                // Eight rows, the same count as the start 1 and end 8 range set by
                // setLeaderBoardPage; row i reads entry i and uses slot i of each position array.
                for (int i = 0; i < 8; i++)
                {
                    // cadre scores
                    spriteBatch.Draw(t2dMenuSlot, vCenterMenuText2[i], new Rectangle?(new Rectangle(0, 0, this.t2dMenuSlot.Width, this.t2dMenuSlot.Height - 20)), new Color(30, 30, 40, 60), 0f, new Vector2((float)(this.t2dMenuSlot.Width / 2), -5f), 1f, SpriteEffects.None, 0f);

                    // Both colours of Lines[i] are forced to white on every frame the scores show,
                    // so these lines show no selection colour change.
                    Lines[i].Unselected = Color.White;
                    Lines[i].Selected = Color.White;

                    // Rank is drawn shadow first, then GhostWhite; its origin X is the width of
                    // ten zeros, so the text starts that far left of vLeftMenuText[i].
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, NetworkServiceWrapper.getScores().get(i).getPlayerRank(), vLeftMenuTextShadow[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("0000000000").X, 0), 1, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, NetworkServiceWrapper.getScores().get(i).getPlayerRank(), vLeftMenuText[i], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("0000000000").X, 0), 1, SpriteEffects.None, 0f);

                    // The separator uses the same fourteen-zero origin as the score drawn next;
                    // the score's five leading spaces therefore place its digits just right of the
                    // bar.
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "|", vCenterMenuTextShadow2[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("00000000000000").X, 0), 1, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "|", vCenterMenuText2[i], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("00000000000000").X, 0), 1, SpriteEffects.None, 0f);

                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "     " + NetworkServiceWrapper.getScores().get(i).getPlayerScore(), vCenterMenuTextShadow2[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("00000000000000").X, 0), 1, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "     " + NetworkServiceWrapper.getScores().get(i).getPlayerScore(), vCenterMenuText2[i], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("00000000000000").X, 0), 1, SpriteEffects.None, 0f);
                    // Third pass over the score in a colour whose blue follows MenuBarAlpha and
                    // whose green is half of it, at alpha 90, layered on the GhostWhite text.
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "     " + NetworkServiceWrapper.getScores().get(i).getPlayerScore(), vCenterMenuText2[i], new Color(75, this.MenuBarAlpha / 2, this.MenuBarAlpha, 90), 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("00000000000000").X, 0), 1, SpriteEffects.None, 0f);

                    // The second bar's origin is twelve zeros wide and the name's is thirteen, so
                    // the name string begins one zero-width further left than the bar, and its
                    // five leading spaces push it clear.
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "|", vRightMenuTextShadow[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("000000000000").X, 0), 1, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "|", vRightMenuText[i], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("000000000000").X, 0), 1, SpriteEffects.None, 0f);

                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "     " + NetworkServiceWrapper.getScores().get(i).getPlayerName(), vRightMenuTextShadow[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("0000000000000").X, 0), 1, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, "     " + NetworkServiceWrapper.getScores().get(i).getPlayerName(), vRightMenuText[i], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("0000000000000").X, 0), 1, SpriteEffects.None, 0f);
                }

            }
            else
            { if (NetworkServiceWrapper.IsThreadIsRunning == true)
                {

                    // Blink: the Milliseconds component of TotalGameTime runs 0 to 999, so the
                    // text shows in the first half of each second; at 1.3 s it is 300 and shown,
                    // at 1.7 s it is 700 and hidden. "Connecting" shows while the network thread
                    // runs.
                    if (gameTime.TotalGameTime.Milliseconds % 1000 < 500)
                    {
                        // Status text is centred on row slot 4 (the fifth row), and the origin Y
                        // of -4 moves it 4 pixels down; shadow, then GhostWhite, then the same
                        // MenuBarAlpha tint as the scores.
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Connecting, vCenterMenuTextShadow2[4], this.ShadowColor90, 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Connecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Connecting, vCenterMenuText2[4], Color.GhostWhite, 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Connecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Connecting, vCenterMenuText2[4], new Color(75, this.MenuBarAlpha / 2, this.MenuBarAlpha, 90), 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Connecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                    }
                }
                else if (goGetLeaderboard)
                {
                     // With no thread running but a request armed by getLeaderBoardEntries and not
                     // yet sent, "Selecting" blinks the same way; when neither holds, only the
                     // titles appear.
                     if (gameTime.TotalGameTime.Milliseconds % 1000 < 500)
                     {
                         spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Selecting, vCenterMenuTextShadow2[4], this.ShadowColor90, 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Selecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                         spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Selecting, vCenterMenuText2[4],Color.GhostWhite, 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Selecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                         spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Selecting, vCenterMenuText2[4], new Color(75, this.MenuBarAlpha / 2, this.MenuBarAlpha, 90), 0f, new Vector2(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Selecting).X / 2f, -4f), 1f, SpriteEffects.None, 0f);
                     }
                }
            }
            spriteBatch.End();
        }
        /// <summary>
        /// Select the first page
        /// </summary>
        private void setLeaderBoardPage()
        {
            // Sets the requested range to start 1 and end 8, the eight rows drawHighscores reads,
            // then calls reinitScores.
            NetworkServiceWrapper.getleaderboard_start = 1;
            NetworkServiceWrapper.getleaderboard_end = 8;
            NetworkServiceWrapper.reinitScores();
        }
        /// <summary>
        /// waits a bit before asking the network for entries
        /// </summary>
        private void getLeaderBoardEntries()
        {
            // The timer is zeroed on every call, so repeated calls before it passes 1, such as
            // quick page changes, restart the wait and only the last selection is requested.
            leaderBoardGetTimer = 0;
            goGetLeaderboard = true;
        }
        /// <summary>
        /// Must run every update with the elapsed time; RunCallBacks runs first on every call, even
        /// with nothing pending. The timer grows only while armed; at 0.016 per call, 62 calls
        /// reach 0.992 and 63 reach 1.008, which sends the request.
        /// </summary>
        private void getLeaderBoardEntriesAterWaiting(float elapsed)
        {
            NetworkServiceWrapper.RunCallBacks();

            if (goGetLeaderboard == true)
                leaderBoardGetTimer = leaderBoardGetTimer + elapsed;

            // The test is strict, so a timer of exactly 1 waits one more call.
            if (leaderBoardGetTimer > 1 )
            {
                NetworkServiceWrapper.reinitScores();
                // On page 1 the board follows leaderboardDifficulty 1 to 4 (easy, normal, hard,
                // nightmare); any other value sends no request, yet the timer and flag below are
                // still cleared, so "Selecting" stops showing.
                if (iPage == 1)
                {
                    if (leaderboardDifficulty == 1)
             {
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_EASY,
                             NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                    }
                    else if (leaderboardDifficulty == 2)
                    {
                         NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NORMAL,
                             NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                    }
                    else if (leaderboardDifficulty == 3) 
                    {
                         NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD,
                             NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                    }
                    else if (leaderboardDifficulty == 4)
                    {
                         NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE,
                             NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                    }
                }
                // Pages 2 and 3 map straight to the arcade and line boards; an iPage outside 1 to
                // 5 sends nothing.
                if (iPage == 2)
                     NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_ARCADE,
                                                  NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);

                else if (iPage == 3)
                     NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_LINE,
                                                  NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);

                else if (iPage == 4) // Manic
                {
                    // On the Manic page, showScoresForManic picks the scores board when true and
                    // the continues board when false.
                    if (showScoresForManic)
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_MANIAC_SCORES,
                                                      NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                    else NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_MANIAC_CONTINUES,
                                                                  NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                }
                else if (iPage == 5) { // Boss Rush
                    // On the Boss Rush page, the static SavesAndAchievements.DLC1 flag picks the
                    // BOSS_RUSH_SE board instead of the plain one.
                    if (SavesAndAchievements.DLC1)
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_BOSS_RUSH_SE,
                                                      NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);

                    else NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_BOSS_RUSH,
                                                                  NetworkServiceWrapper.getleaderboard_start, NetworkServiceWrapper.getleaderboard_end);
                }

                // Both are cleared after sending, so each arming yields exactly one request.
                this.leaderBoardGetTimer = 0;
                this.goGetLeaderboard = false;
            }
        }
        /// <summary>
        /// Moves to the next language and wraps from the last index to 0; with three languages, id
        /// 2 becomes 0. Each branch sets CurrentCulture from the name through GetCultureInfo, which
        /// throws for an unknown culture name, copies it to the UI culture and to Strings.Culture,
        /// reloads fonts, and calls resetWorldText last so the texts it rebuilds use the new
        /// language.
        /// </summary>
        private void changeLanguagePlus()
        {
            if (chosenLanguageId < languages.Length - 1)
            {
                chosenLanguageId++;
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(languages[chosenLanguageId]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven_Strings.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven.setSpriteFont();
                resetWorldText();
            }
            else
            {
                chosenLanguageId = 0;
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(languages[chosenLanguageId]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven_Strings.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven.setSpriteFont();
                resetWorldText();

            }
        }

        /// <summary>
        /// Moves to the previous language and wraps from 0 to languages.Length - 1; languages must
        /// hold at least one name, since an empty array gives index -1.
        /// </summary>
        private void changeLanguageMinus()
        {
            if (chosenLanguageId > 0)
            {
                chosenLanguageId--;
                // Here Strings.Culture is set before the UI culture, the reverse of
                // changeLanguagePlus; both end in the same state because each is copied from
                // CurrentCulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(languages[chosenLanguageId]);
                Overdriven_Strings.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven.setSpriteFont();
                resetWorldText();
            }
            else
            {
                chosenLanguageId = languages.Length - 1;
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(languages[chosenLanguageId]);
                Overdriven_Strings.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                Overdriven.setSpriteFont();
                resetWorldText();
            }
        }

        /// <summary>
        /// Copies the network player name into the static MenuManager.playerName; any exception
        /// from getPlayerName is rethrown to the caller, and playerName keeps its previous value.
        /// </summary>
        public void setPlayerName()
        {
            try
            {
                MenuManager.playerName = NetworkServiceWrapper.getPlayerName();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
