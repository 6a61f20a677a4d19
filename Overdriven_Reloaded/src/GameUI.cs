/*
 * Draws the in-game heads-up display each frame from state read off a GameManager: per-player ship
 * icons, life and AngerBar strips, status words, lives, hit counters, join and connection prompts,
 * the shared score panel, and a floating bar and name label over player slot 0. The constructor
 * takes its textures and fonts from arrays by fixed position, so the caller's array order decides
 * which image each field holds. Draw runs two sprite batches, images first and text second, so
 * text lands on top. Player slots 1 to 4 are laid out in columns centred at fifths of the screen
 * width, and the only state kept between frames is fScale, the hit-counter size per slot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Apart from fScale, everything shown is read from the GameManager passed into Draw each call.
    /// </summary>
    public class GameUI
    {
        /// <summary>
        /// Frame image drawn over the two bars in each column; its half size is the draw origin for
        /// those bars and a vertical offset for several text rows.
        /// </summary>
        Texture2D LifeMeter;
        /// <summary>
        /// Source width is cropped by Life as a percentage: with a 200 pixel wide texture and Life
        /// 35, 200 * 35 / 100 = 70 pixels are shown, truncated by the int cast.
        /// </summary>
        Texture2D HealthBar;
        /// <summary>
        /// Drawn behind the health bar with its width cropped by MaxLife as a percentage, and
        /// redrawn in yellow to flash when Life is 20 or less.
        /// </summary>
        Texture2D AngerBar;
        Texture2D BossLifeBar;

        /// <summary>
        /// Frame for the bar group that floats above slot 0; its half size is the origin for every
        /// image in that group.
        /// </summary>
        Texture2D TerriHealthMeter;

        /// <summary>
        /// Panel behind each column's ship icon; the contour copy is tinted with the player's
        /// colour and drawn one pixel higher, so a coloured rim shows above it.
        /// </summary>
        Texture2D ShipBackground;
        Texture2D ShipBackgroundContour;

        /// <summary>
        /// Key-cap image placed behind the blinking letters of the keyboard super-bomb hint.
        /// </summary>
        Texture2D t2dComputerKey;
        /// <summary>
        /// Crown drawn beside the score-to-beat text.
        /// </summary>
        Texture2D t2dCrownScores;

        /// <summary>
        /// Super-bomb hint images for gamepads; which one is drawn depends on the layout flags in
        /// gamePadManager.
        /// </summary>
        Texture2D t2dB_Button;
        Texture2D t2d2_Button;
        Texture2D t2dY_Button;
        Texture2D t2d4_Button;

        Texture2D t2d_Croix_Button;
        Texture2D t2d_Carre_Button;
        Texture2D t2d_Rond_Button;
        Texture2D t2d_Triangle_Button;

        /// <summary>
        /// The hits font draws the streak counter; the score font draws the main score and the
        /// lives count.
        /// </summary>
        SpriteFont spriteFontScore;
        SpriteFont spriteFontHits;
        /// <summary>
        /// Per-slot hit-counter scale indexed by player number; Draw uses slots 1 to 4. It starts
        /// at 2, drops by 0.1 per Draw call while above 1, and returns to 2 whenever ShowHits is
        /// off, so each new streak pops in large and settles.
        /// </summary>
        public float[] fScale = new float[5];

        /// <summary>
        /// Zero origin for the scaled lives and hits text, so they scale out from their top-left
        /// corner.
        /// </summary>
        Vector2 zero = new Vector2(0, 0);
        Vector2 vec = new Vector2(0, 0);

        /// <summary>
        /// Needs at least two fonts and seventeen textures, mapped by position: font 0 is the hits
        /// font, font 1 the score font, and textures 13 and 14 go to the Rond and Carre fields in
        /// that order.
        /// </summary>
        public GameUI(Texture2D[] gameUI_Texture, SpriteFont[] spriteFonts) {
            spriteFontHits = spriteFonts[0];
            spriteFontScore = spriteFonts[1];

            t2dB_Button = gameUI_Texture[0];
            t2d2_Button = gameUI_Texture[1];
            t2dY_Button = gameUI_Texture[2];
            t2d4_Button = gameUI_Texture[3];
            t2dComputerKey = gameUI_Texture[4];
            LifeMeter = gameUI_Texture[5];
            HealthBar = gameUI_Texture[6];
            AngerBar = gameUI_Texture[7];
            BossLifeBar = gameUI_Texture[8];
            TerriHealthMeter = gameUI_Texture[9];
            ShipBackground = gameUI_Texture[10];
            ShipBackgroundContour = gameUI_Texture[11];
            t2d_Croix_Button = gameUI_Texture[12];
            t2d_Rond_Button = gameUI_Texture[13];
            t2d_Carre_Button = gameUI_Texture[14];
            t2d_Triangle_Button = gameUI_Texture[15];
            t2dCrownScores = gameUI_Texture[16];
            
            // Every slot starts at the full pop-in size, so the first streak appears at the same
            // size as later ones.
            for (int i = 0; i < fScale.Length; i++) {
                fScale[i] = 2;
            }
        }

        public void Update() {
        }

        /// <summary>
        /// Draws text centred on column i, at x = i * GameWidth / 5 minus half the measured width,
        /// on the status row, in the player's chosen colour. With GameWidth 1280 and i = 2 the
        /// centre is x = 512.
        /// </summary>
        public void drawWithOutContour(SpriteBatch spriteBatch, string text, int i, GameManager gameManager) {
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 15 + 24), gameManager.player[i].ChosenColor);
        }

        /// <summary>
        /// Outline effect: four white copies shifted one pixel diagonally in each direction, then
        /// the coloured copy on top at the spot drawWithOutContour uses.
        /// </summary>
        public void drawWithContour(SpriteBatch spriteBatch, string text, int i, GameManager gameManager) {
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2 - 1, GameState.GameHeight / 20 - 1 + GameState.GameHeight / 15 + 24), Color.White);
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2 + 1, GameState.GameHeight / 20 + 1 + GameState.GameHeight / 15 + 24), Color.White);
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2 + 1, GameState.GameHeight / 20 - 1 + GameState.GameHeight / 15 + 24), Color.White);
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2 - 1, GameState.GameHeight / 20 + 1 + GameState.GameHeight / 15 + 24), Color.White);
            spriteBatch.DrawString(Overdriven.spriteFontLittle, text, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(text).X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 15 + 24), gameManager.player[i].ChosenColor);
        }
        /// <summary>
        /// Expects player to hold at least five entries and IsXbox360Controller to be indexable up
        /// to 4. IsManiac hides the bars and swaps the status words for a player label. cameraX is
        /// added to world X for the markers drawn beside each ship, while the slot 0 group uses X
        /// unshifted.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameManager gameManager, MenuManager menuManager, GameTime gameTime, bool IsManiac, float cameraX) {
            // First pass: images, plus the text that is tied to ships on screen.
            spriteBatch.Begin();

            for (int i = 1; i < 5; i++) {
                // Panel and ship icon show for any player that is ready or active and not dead.
                if ((gameManager.player[i].IsReady || gameManager.player[i].IsActive) && !gameManager.player[i].IsDead) {
                    // Contour at y + 6 and panel at y + 7 leave a one-pixel coloured rim on top;
                    // both sit 96 pixels left of the column centre.
                    spriteBatch.Draw(ShipBackgroundContour, new Vector2(i * GameState.GameWidth / 5 - 96 - ShipBackgroundContour.Width / 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 6), gameManager.player[i].ChosenColor);
                    spriteBatch.Draw(ShipBackground, new Vector2(i * GameState.GameWidth / 5 - 96 - ShipBackground.Width / 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 7), Color.White);

                    // Type 1 to 3 choose the ship texture set, indexed by ChosenColorNbr and
                    // squeezed into a 20 by 50 box over the panel; any other Type draws no icon.
                    if (gameManager.player[i].Type == 1)
                        spriteBatch.Draw(gameManager.t2dShip1[gameManager.player[i].ChosenColorNbr], new Rectangle(i * GameState.GameWidth / 5 - 96 - ShipBackground.Width / 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 7, 20, 50), Color.White);
                    if (gameManager.player[i].Type == 2)
                        spriteBatch.Draw(gameManager.t2dShip2[gameManager.player[i].ChosenColorNbr], new Rectangle(i * GameState.GameWidth / 5 - 96 - ShipBackground.Width / 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 7, 20, 50), Color.White);
                    if (gameManager.player[i].Type == 3)
                        spriteBatch.Draw(gameManager.t2dShip3[gameManager.player[i].ChosenColorNbr], new Rectangle(i * GameState.GameWidth / 5 - 96 - ShipBackground.Width / 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 7, 20, 50), Color.White);
                }

                // Ready but not yet active: a two-line prompt, Make_Your above Choice.
                if (gameManager.player[i].IsReady && !gameManager.player[i].IsActive && !gameManager.player[i].IsDead) {
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Make_Your, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Make_Your).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                    drawWithOutContour(spriteBatch, Overdriven_Strings.Strings.Choice, i, gameManager);
                }

                if (gameManager.player[i].IsActive && !gameManager.player[i].IsDead) {
                    // Countdown beside the ship while IsWavesFired: WavesDelayTimer minus
                    // WavesTimer / 1000, truncated. For example 5 and 2300 give 2.7, shown as 2.
                    // It is centred on X + cameraX, 46 pixels below Y, in the ship's Tint.
                    if (gameManager.player[i].IsWavesFired)
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, ((int)(gameManager.player[i].WavesDelayTimer - gameManager.player[i].WavesTimer / 1000f)).ToString(), new Vector2(((gameManager.player[i].X + cameraX) - Overdriven.spriteFontLittle.MeasureString(((int)(gameManager.player[i].WavesDelayTimer - gameManager.player[i].WavesTimer / 1000f)).ToString()).X / 2), gameManager.player[i].Y + 46), gameManager.player[i].Tint);

                    // In maniac mode no bars are drawn for the columns.
                    if (IsManiac==false) {
                        // Both bars share one anchor, column centre plus 2, and use LifeMeter's
                        // half size as origin, so they line up inside the frame drawn last at an
                        // offset of +0, +20.
                        spriteBatch.Draw(AngerBar, new Vector2(i * GameState.GameWidth / 5 + 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[i].MaxLife / 100f), AngerBar.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1f, SpriteEffects.None, 0);
                        // At 20 life or less a yellow copy covers the AngerBar during the first 50
                        // of every 100 milliseconds, giving a fast flash.
                        if (gameManager.player[i].Life <= 20)
                            if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                                spriteBatch.Draw(AngerBar, new Vector2(i * GameState.GameWidth / 5 + 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[i].MaxLife / 100f), AngerBar.Height), Color.Yellow, MathHelper.ToRadians(0f), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1f, SpriteEffects.None, 0);
                        // Drawn after the AngerBar so the current life overlays the MaxLife strip.
                        spriteBatch.Draw(HealthBar, new Vector2(i * GameState.GameWidth / 5 + 2, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(HealthBar.Width * gameManager.player[i].Life / 100f), HealthBar.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1f, SpriteEffects.None, 0);
                        // The frame goes last so it sits on top of both bars.
                        spriteBatch.Draw(LifeMeter, new Vector2(i * GameState.GameWidth / 5, GameState.GameHeight / 20 + GameState.GameHeight / 20 + 20), new Rectangle(0, 0, LifeMeter.Width, LifeMeter.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1f, SpriteEffects.None, 0);
                    }
					
                    // Super-bomb hint: with at least one bomb, a button picture blinks 64 pixels
                    // below the ship during the first third of each second, since Milliseconds
                    // runs 0 to 999.
                    if (gameManager.player[i].SuperBombs >= 1) {
                        if (gameTime.TotalGameTime.Milliseconds % 1000 < 333) {
                            // Keyboard players get a key cap whose letter switches from V to L at
                            // 166 ms, halfway through the visible window. Other players get an
                            // image picked by IsXbox360Controller first, then PS_Button_Layout,
                            // then the fallback.
                            if (gameManager.player[i].IsKeyboard) {
                                spriteBatch.Draw(t2dComputerKey, new Vector2(((gameManager.player[i].X + cameraX) - t2dB_Button.Width / 2), gameManager.player[i].Y + 64), new Color(255, 255, 255, 255));
								if (gameTime.TotalGameTime.Milliseconds % 1000 < 166) 
									spriteBatch.DrawString(Overdriven.spriteFontLittle, "V", new Vector2(((gameManager.player[i].X + cameraX) - Overdriven.spriteFontLittle.MeasureString("F").X / 2), gameManager.player[i].Y + 64), new Color(90, 90, 90, 255));
                                else
									spriteBatch.DrawString(Overdriven.spriteFontLittle, "L", new Vector2(((gameManager.player[i].X + cameraX) - Overdriven.spriteFontLittle.MeasureString("F").X / 2), gameManager.player[i].Y + 64), new Color(90, 90, 90, 255));

                            } else if (gameManager.gamePadManager.IsXbox360Controller[i])
                                spriteBatch.Draw(t2dB_Button, new Vector2(((gameManager.player[i].X + cameraX) - t2dB_Button.Width / 2), gameManager.player[i].Y + 64), new Color(255, 255, 255, 255));
                            else if (gameManager.gamePadManager.PS_Button_Layout)
                                spriteBatch.Draw(t2d_Rond_Button, new Vector2(((gameManager.player[i].X + cameraX) - t2d_Rond_Button.Width / 2), gameManager.player[i].Y + 64), new Color(255, 255, 255, 255));
                            else 
                                spriteBatch.Draw(t2d2_Button, new Vector2(((gameManager.player[i].X + cameraX) - t2d2_Button.Width / 2), gameManager.player[i].Y + 64), new Color(255, 255, 255, 255));
                        }
                    }
                }
            }

            // Slot 0 has no column: its bar group floats 64 pixels above its X and Y with
            // TerriHealthMeter as frame and origin, using the same layer order and low-life flash
            // as the columns.
            if (gameManager.player[0].IsActive && !gameManager.player[0].IsDead) {
            
                spriteBatch.Draw(AngerBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[0].MaxLife / 100f), AngerBar.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(TerriHealthMeter.Width / 2, TerriHealthMeter.Height / 2), 1f, SpriteEffects.None, 0);

                if (gameManager.player[0].Life <= 20) {
                    if (gameTime.TotalGameTime.Milliseconds % 100 < 50) {
                        spriteBatch.Draw(AngerBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[0].MaxLife / 100f), AngerBar.Height), Color.Yellow, MathHelper.ToRadians(0f), new Vector2(TerriHealthMeter.Width / 2, TerriHealthMeter.Height / 2), 1f, SpriteEffects.None, 0);
                    }
                }

                spriteBatch.Draw(HealthBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(HealthBar.Width * gameManager.player[0].Life / 100f), HealthBar.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(TerriHealthMeter.Width / 2, TerriHealthMeter.Height / 2), 1f, SpriteEffects.None, 0);
                spriteBatch.Draw(TerriHealthMeter, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, TerriHealthMeter.Width, TerriHealthMeter.Height), Color.White, MathHelper.ToRadians(0f), new Vector2(TerriHealthMeter.Width / 2, TerriHealthMeter.Height / 2), 1f, SpriteEffects.None, 0);
            }

            // Ending here flushes the images before the text pass begins.
            spriteBatch.End();

            // Second pass: text, so it draws over everything from the first pass.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            // The score panel is skipped in CHALLENGES when the current world maps to 1, 2 or 5,
            // and in COLOR_REFLEX and BOSS_RUSH.
            if (gameManager.gameMode.current != GameMode.CHALLENGES || (gameManager.CorrespondingWorld[gameManager.CurrentWorld] != 1 && gameManager.CorrespondingWorld[gameManager.CurrentWorld] != 2 && gameManager.CorrespondingWorld[gameManager.CurrentWorld] != 5)) {
                if (gameManager.gameMode.current != GameMode.COLOR_REFLEX && gameManager.gameMode.current != GameMode.BOSS_RUSH) {
                    // The score is centred at half width on row GameHeight / 20 by using half its
                    // measured size as the origin, at 0.75 scale.
                    spriteBatch.DrawString(spriteFontScore, gameManager.Score.ToString(), new Vector2(GameState.GameWidth / 2, GameState.GameHeight / 20), Color.White, MathHelper.ToRadians(0), new Vector2(spriteFontScore.MeasureString(gameManager.Score.ToString()).X / 2, spriteFontScore.MeasureString(gameManager.Score.ToString()).Y / 2), 0.75f, SpriteEffects.None, 0);
                    // Remaining continues for ARCADE and MANIC near the bottom edge; MenuBarAlpha
                    // feeds both red and green, so the colour shifts as that value changes.
                    if (gameManager.gameMode.current == GameMode.ARCADE || gameManager.gameMode.current == GameMode.MANIC)
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Credits_TwoDots + gameManager.Continues.ToString(), new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 19 / 20 + 12), new Color(gameManager.MenuBarAlpha, gameManager.MenuBarAlpha, 60, 255), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Credits_TwoDots + gameManager.Continues.ToString()).X / 2, Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Credits_TwoDots + gameManager.Continues.ToString()).Y / 2), 1f, SpriteEffects.None, 0);
                    // The target score shows only when SCORE_TO_BEAT_TYPE is non-zero and the mode
                    // is not CHALLENGES.
                    if (GameManager.SCORE_TO_BEAT_TYPE != 0 && gameManager.gameMode.current != GameMode.CHALLENGES) {
                        // The crown sits left of the target text, half the text width plus 10
                        // pixels from the screen centre.
                        spriteBatch.Draw(t2dCrownScores, new Vector2((GameState.GameWidth / 2) - Overdriven.spriteFontLittle.MeasureString(GameManager.SCORE_TO_BEAT).X / 2 - 10, GameState.GameHeight / 20 + 32), new Rectangle?(t2dCrownScores.Bounds), new Color(222, gameManager.MenuBarAlpha, 200, 255), MathHelper.ToRadians(0), new Vector2(t2dCrownScores.Width / 2, t2dCrownScores.Height / 2), 1f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, GameManager.SCORE_TO_BEAT, new Vector2(GameState.GameWidth / 2, GameState.GameHeight / 20 + 32), new Color(222, gameManager.MenuBarAlpha, 200, 255), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontLittle.MeasureString(GameManager.SCORE_TO_BEAT).X / 2, Overdriven.spriteFontLittle.MeasureString(GameManager.SCORE_TO_BEAT).Y / 2), 1f, SpriteEffects.None, 0);
                    }
                }
            }

            // Text for each column. The prompts inside need a connected gamepad or Controls set to
            // Keyboard; the not-connected notice at the end covers the opposite case.
            for (int i = 1; i < 5; i++) {
                if (gameManager.gamePadManager.GamePadIsConnected(i) || gameManager.player[i].Controls == "Keyboard") {
                    if (gameManager.player[i].IsActive && !gameManager.player[i].IsDead) {
                        // The lives count is hidden in CHALLENGES world 3 and in COLOR_REFLEX.
                        if (gameManager.gameMode.current != GameMode.CHALLENGES || gameManager.CorrespondingWorld[gameManager.CurrentWorld] != 3) {
                            if (gameManager.gameMode.current != GameMode.COLOR_REFLEX) {
                                // Drawn at 0.3 scale from a zero origin, moved 40 pixels left plus
                                // a share of its measured width.
                                spriteBatch.DrawString(spriteFontScore, "X " + gameManager.player[i].Lives.ToString(), new Vector2(i * GameState.GameWidth / 5 - 40 - (int)spriteFontScore.MeasureString("X " + gameManager.player[i].Lives.ToString()).X / 2 * 0.4f, GameState.GameHeight * 2 / 20 + 24 - LifeMeter.Height / 2), Color.Silver, 0, zero, 0.3f, SpriteEffects.None, 0);
                            }
                        }
                        if (IsManiac == false) {
                            // The status word follows life: above 60 it is Safe_Mode, otherwise
                            // OVERDRIVEN if IsOverdriven, else DANGER. Life of exactly 60 already
                            // falls to the lower states.
                            if (gameManager.player[i].Life > 60)
                                drawWithOutContour(spriteBatch, Overdriven_Strings.Strings.Safe_Mode, i, gameManager);
                            else if (gameManager.player[i].IsOverdriven == true) {
                                drawWithOutContour(spriteBatch, "OVERDRIVEN", i, gameManager);
                                // Overdraws in goldenrod for milliseconds 51 to 99 of each hundred
                                // and in black for 81 to 99, so the word cycles from player colour
                                // to gold to black.
                                if (gameTime.TotalGameTime.Milliseconds % 100 > 50)
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, "OVERDRIVEN", new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString("OVERDRIVEN").X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 15 + 24), Color.Goldenrod);
                                if (gameTime.TotalGameTime.Milliseconds % 100 > 80)
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, "OVERDRIVEN", new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString("OVERDRIVEN").X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 15 + 24), Color.Black);
                            }
                            else {
                                drawWithOutContour(spriteBatch, Overdriven_Strings.Strings.DANGER, i, gameManager);
                                // The orange overdraw covers most of each second, so the player
                                // colour shows only during milliseconds 0 to 250.
                                if (gameTime.TotalGameTime.Milliseconds % 1000 > 250)
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.DANGER, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.DANGER).X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 15 + 24), Color.Orange);
                            }
                        }
                        else {
                            // Maniac mode has no life readout, so the row shows Player plus the
                            // slot number.
                            drawWithOutContour(spriteBatch, Overdriven_Strings.Strings.Player + i.ToString(), i, gameManager);
                        }
                    }
                    // The hit counter is drawn whenever ShowHits is on, even for players who are
                    // not active.
                    if (gameManager.player[i].ShowHits == true) {
                        if (fScale[i] > 1) {
                            fScale[i] -= 0.1f;
                        }
                        // Placed below the status row and drawn at fScale * 0.6, so it starts at
                        // 1.2 and shrinks toward about 0.6.
                        spriteBatch.DrawString(spriteFontHits, "x " + gameManager.player[i].HitsCounter.ToString(), new Vector2(i * GameState.GameWidth / 5 - (int)spriteFontHits.MeasureString("x " + gameManager.player[i].HitsCounter.ToString()).X / 2, GameState.GameHeight / 20 + GameState.GameHeight / 10 + 64), Color.White, 0, zero, fScale[i] * 0.6f, SpriteEffects.None, 0);
                    }
                    else 
                        fScale[i] = 2;
                    // An idle, living slot blinks a join prompt, or X when ARCADE or MANIC have no
                    // continues left.
                    if (gameManager.player[i].IsActive == false && gameManager.player[i].IsReady == false && !gameManager.player[i].IsDead) {
                        // Milliseconds never reaches 2000, so this is visible during the first
                        // half of every second.
                        if (gameTime.TotalGameTime.Milliseconds % 2000 < 500) {
                            if ((gameManager.gameMode.current == GameMode.ARCADE || gameManager.gameMode.current == GameMode.MANIC) && gameManager.Continues <= 0) {
                                spriteBatch.DrawString(Overdriven.spriteFontLittle, "X", new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString("X").X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                            }
                            else {
                                // The prompt follows the input type: keyboard gets Press_Enter,
                                // and gamepads get the label matching IsXbox360Controller, then
                                // PS_Button_Layout, then Press_1.
                                if (gameManager.player[i].IsKeyboard == false) {
                                    if (gameManager.gamePadManager.IsXbox360Controller[i])
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_A, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_A).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                                    else if (gameManager.gamePadManager.PS_Button_Layout)
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_Cross, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Cross).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                                    else
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_1, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_1).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                                }
                                else if (gameManager.player[i].IsKeyboard == true)
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_Enter, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Enter).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                            }
                        }
                    }
                    // Dead players blink the Dead label on the join-prompt row with the same
                    // timing.
                    if (gameManager.player[i].IsDead) {
                        if (gameTime.TotalGameTime.Milliseconds % 2000 < 500) {
                            spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Dead, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Dead).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                        }
                    }
                }
                // A slot with no gamepad, not set to keyboard, idle and alive blinks Not_Connected
                // on the same row.
                if (gameManager.gamePadManager.GamePadIsConnected(i) == false && gameManager.player[i].Controls != "Keyboard" && gameManager.player[i].IsActive == false && !gameManager.player[i].IsDead) {
                    if (gameTime.TotalGameTime.Milliseconds % 2000 < 500) {
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Not_Connected, new Vector2(i * GameState.GameWidth / 5 - (int)Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Not_Connected).X / 2, 24 + GameState.GameHeight / 20 + GameState.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[i].ChosenColor);
                    }
                }
            }

            // Name label 100 pixels above slot 0: a faint white copy is drawn first, then a copy
            // in Tint over it at the same spot.
            if (gameManager.player[0].IsActive && !gameManager.player[0].IsDead) {
                spriteBatch.DrawString(Overdriven.spriteFontLittle, "Terri", new Vector2(gameManager.player[0].X - (int)Overdriven.spriteFontLittle.MeasureString("Terri").X / 2, gameManager.player[0].Y - 100 - LifeMeter.Height / 2), new Color (255,255,255,100));
                spriteBatch.DrawString(Overdriven.spriteFontLittle, "Terri", new Vector2(gameManager.player[0].X - (int)Overdriven.spriteFontLittle.MeasureString("Terri").X / 2, gameManager.player[0].Y - 100 - LifeMeter.Height / 2), gameManager.player[0].Tint);
            }

            // Closes the text pass; each Begin in Draw is matched by an End before returning.
            spriteBatch.End();
        }
	}
}
