using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        /// <summary>
        /// Called once per drawn frame and returns nothing. It works only by drawing through
        /// spriteBatch and by writing fields of this class plus GameState.State in the end-game
        /// flow. No SpriteBatch may be begun when it is called, because the first section that
        /// draws calls Begin itself and XNA throws InvalidOperationException when Begin is called
        /// twice without an End between. gameState is passed on to drawBarsAndArrows, and game to
        /// the background manager.
        /// </summary>
        public void DrawMenus(Game game, GraphicsDeviceManager graphics, SpriteBatch spriteBatch,
                              GameTime gameTime, GameState gameState, SavesAndAchievements savesAndAchievements,
                              GameManager gameManager, SoundManager soundManager)
        {
            /* Draw the menus */
            if (GameState.State != GameState.STATE_INTRO &&
                GameState.State != GameState.STATE_IN_GAME &&
                GameState.State != GameState.STATE_GAME_OVER &&
                GameState.State != GameState.STATE_STAGE_CLEAR &&
                GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO)
            {
                // Loop counters shared by every section below. Each loop sets its own counter at
                // the start, so no value carries over from one section to the next.
                int i, j, k;

                /* ---------------- Ingame menu  ---------------- */
                if (GameState.State != GameState.STATE_ARTWORK_SCREEN)
                {
                    /* Story Game Main Menu - Drawing Map */
                    if (SavesAndAchievements.DLC1 == true)
                    {
                        // The shader-deformed map backdrop is drawn only on the main title and in
                        // the story world menu, and only while SavesAndAchievements.DLC1 is set.
                        // In every other case the menus start straight from the sky layer below.
                        if ((GameState.State == GameState.STATE_MAIN_TITLE) || (GameState.State == GameState.STATE_STORY_GAME_MENU))
                        {
                            // Opens a batch that renders through boss_org_effect, with anisotropic
                            // clamped sampling and alpha blending. The DeformTexture and
                            // DeformValue parameters are assigned inside this batch before the map
                            // is drawn, and the batch is closed again before the sky layer starts.
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, GameManager.boss_org_effect, Matrix.Identity);
                            // Centre of the screen in game units, for example (960, 540) in a 1920
                            // by 1080 game. The map below uses its own centre as origin, so it
                            // lands centred on screen whatever its pixel size.
                            drawerVector.X = (GameState.GameWidth / 2);
                            drawerVector.Y = (GameState.GameHeight / 2);
                            // A full-screen rectangle for the dark veil laid over the story-menu
                            // map. drawerRectangle is a shared scratch field, so all four members
                            // are set here and no value left by an earlier frame is used.
                            drawerRectangle.X = 0;
                            drawerRectangle.Y = 0;
                            drawerRectangle.Width = GameState.GameWidth;
                            drawerRectangle.Height = GameState.GameHeight;

                            // The title always shows map slot 10 with deform texture 20. The story
                            // menu shows the map of the world under the cursor instead and then
                            // darkens it.
                            if (GameState.State == GameState.STATE_MAIN_TITLE)
                            {
                                GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                                // DeformValue follows cos(4t)·0.04 − 0.02, where t is total game
                                // seconds. It swings between −0.06 and 0.02 with a period of about
                                // 1.57 seconds; at t = 0 it is 0.02, and a quarter period later it
                                // is −0.02.
                                GameManager.boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 4f) * .04f - .02f);
                                // The whole Bounds rectangle is the source, at scale 1 with the
                                // texture centre as origin, so the map is centred on drawerVector
                                // without being stretched.
                                spriteBatch.Draw(t2WorldMiniMap[10],
                                           drawerVector,
                                           new Rectangle?(t2WorldMiniMap[10].Bounds),
                                           Color.White,
                                           0,
                                           new Vector2((float)t2WorldMiniMap[10].Bounds.Center.X, (float)t2WorldMiniMap[10].Bounds.Center.Y), 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                // CorrespondingWorld turns the highlighted row number (Choice)
                                // into a world number. World 8 uses deform texture 20, world 3
                                // texture 4, and every other world texture 19. The miniature map
                                // further down makes the same three-way choice, so the two must be
                                // kept in step when a world is added.
                                if (gameManager.CorrespondingWorld[Choice] == 8)
                                {
                                    GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                                }
                                else if (gameManager.CorrespondingWorld[Choice] == 3)
                                {
                                    GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[4]);
                                }
                                else
                                {
                                    GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[19]);
                                }
                                // Same wave as on the title, but driven by 2t, so a full swing
                                // takes about 3.14 seconds instead of 1.57.
                                GameManager.boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 2f) * .04f - .02f);
                                // The map for the highlighted world is drawn centred on screen.
                                // CorrespondingWorld[Choice] has to be a valid index into
                                // t2WorldMiniMap, or this draw throws.
                                spriteBatch.Draw(t2WorldMiniMap[gameManager.CorrespondingWorld[Choice]],
                                           drawerVector,
                                           new Rectangle?(t2WorldMiniMap[gameManager.CorrespondingWorld[Choice]].Bounds),
                                           Color.White,
                                           0,
                                           new Vector2((float)t2WorldMiniMap[gameManager.CorrespondingWorld[Choice]].Bounds.Center.X, (float)t2WorldMiniMap[gameManager.CorrespondingWorld[Choice]].Bounds.Center.Y), 1, SpriteEffects.None, 0);
                                // A black veil with alpha 234 over the whole screen. Under alpha
                                // blending it keeps 21/255 of what lies beneath, about 8 percent,
                                // so the story menu shows only a faint map while the title shows
                                // it at full strength.
                                spriteBatch.Draw(Overdriven.t2dWhitePixel,
                                           drawerRectangle,
                                           new Color(0, 0, 0, 234));
                            }
                            // Closes the effect batch so that the sky layer can open its own
                            // additive batch.
                            spriteBatch.End();
                        }
                    }

                    /* Space Background and Ships */
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    // The bright-sky layer is drawn and then updated inside its own additive
                    // batch. Because Update is called from here, that layer moves forward once per
                    // drawn frame and only while a menu is on screen.
                    gameManager.backgroundManager.BrightSkyBackground.Draw(spriteBatch);
                    gameManager.backgroundManager.BrightSkyBackground.Update();
                    spriteBatch.End();
                    // Called with no batch open, so any drawing the background manager does
                    // through spriteBatch must begin and end its own batch.
                    backgroundManager.Draw(spriteBatch, game, gameManager, gameTime, false);

                    // Additive batch for the ship art, the earth, the stars and the thunder. Under
                    // additive blending dark pixels add almost nothing, so these layers brighten
                    // what is already on screen instead of covering it.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                    // Top-left corner for the earth picture, which is drawn unscaled from x 0, y
                    // 300 in every menu except the title.
                    drawerVector.X = 0;
                    drawerVector.Y = 300;

                    // On the title the additive batch is ended and an alpha-blend batch opened, so
                    // the ship artwork covers the sky instead of adding to it. The additive batch
                    // is opened again afterwards, so the stars and thunder that follow still blend
                    // additively.
                    if (GameState.State == GameState.STATE_MAIN_TITLE)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                        // The full-screen rectangle is set again here, because the map section
                        // above only runs with DLC1 and may have left drawerRectangle holding
                        // values from another section.
                        drawerRectangle.X = 0;
                        drawerRectangle.Y = 0;
                        drawerRectangle.Width = GameState.GameWidth;
                        drawerRectangle.Height = GameState.GameHeight;

                        // ForceQuatreTiers selects which ship artwork is stretched over the full
                        // GameWidth by GameHeight rectangle. Both textures are scaled to the same
                        // size.
                        if (GameState.ForceQuatreTiers == true)
                        {
                            spriteBatch.Draw(t2dBackgroundShipsQuatreTiers, drawerRectangle, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dBackgroundShips, drawerRectangle, Color.White);
                        }
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    }
                    else
                    {
                        // Drawn with DarkGray in an additive batch, so the earth is added at
                        // reduced brightness rather than at full strength.
                        spriteBatch.Draw(t2dEarthBackground, drawerVector, Color.DarkGray);
                    }

                    // Stars are drawn only while the stars background or the space background of
                    // this class's backgroundManager is active. The loop tests every one of the
                    // MaxElementsLooper slots and draws only the active ones, always with the
                    // value 0 as second argument.
                    if ((backgroundManager.StarsBackground.IsActive == true) || (backgroundManager.SpaceBackground.IsActive == true))
                    {
                        for (k = 0; k < UserUtilities.MaxElementsLooper; k++)
                        {
                            if (ShiningStars[k].IsActive == true)
                            {
                                ShiningStars[k].Draw(spriteBatch, 0);
                            }
                        }
                    }

                    // Thunder gets the game size so that it can span the whole screen. It is drawn
                    // last in the additive batch, over the stars.
                    Thunder.Draw(spriteBatch, GameState.GameWidth, GameState.GameHeight);

                    spriteBatch.End();
                    // Called after End with no batch open, so drawBarsAndArrows has to open and
                    // close its own batch if it draws.
                    drawBarsAndArrows(spriteBatch, gameState, gameManager);
                }

                /* ---- Demo Version From Game to Buy Screen ------ */
                if (GameState.State == GameState.STATE_DEMO_VIDEO)
                {
                    // The default Begin uses deferred sorting and alpha blending. The prompt below
                    // depends on player 1's Controls field, compared with the exact string
                    // "Keyboard"; any other value, including a different case, takes the gamepad
                    // branch.
                    spriteBatch.Begin();

                    if (gameManager.player[1].Controls == "Keyboard")
                    {
                        // Shadow copy of the space key, offset 2 pixels right and down from the
                        // real one, which sits at 11/20 of the width and 17/20 of the height. In
                        // 1920 by 1080 that is (1058, 920) against (1056, 918). Multiplying before
                        // dividing keeps the integer result close, for example 1366 * 11 / 20 =
                        // 751.
                        drawerVector.X = 2 + (((GameState.GameWidth * 11) / 20));
                        drawerVector.Y = 2 + (((GameState.GameHeight * 17) / 20));
                        drawerRectangle.X = 0;
                        drawerRectangle.Y = 0;
                        // drawerRectangle and drawerVectorOrigin are scratch fields shared across
                        // the method. Every member a draw reads is set first, because values left
                        // by an earlier section would otherwise carry into this one.
                        drawerRectangle.Width = t2dComputerSpaceKey.Width;
                        drawerRectangle.Height = t2dComputerSpaceKey.Height;
                        drawerVectorOrigin.X = (t2dComputerSpaceKey.Width) / 2;
                        drawerVectorOrigin.Y = (t2dComputerSpaceKey.Height) / 2;

                        // Drawn at 1.5 scale around the key's centre, first in the shadow colour,
                        // so that the white copy drawn next sits on top of it.
                        spriteBatch.Draw(
                            t2dComputerSpaceKey,
                            drawerVector,
                            new Rectangle?(drawerRectangle), ShadowColor90, MathHelper.ToRadians(0),
                            drawerVectorOrigin,
                            1.5f,
                            SpriteEffects.None, 0);

                        // Back to the unshadowed point at 11/20 and 17/20. The same origin and
                        // source rectangle are used again, so the white key covers the shadow
                        // exactly apart from the 2-pixel offset.
                        drawerVector.X = ((GameState.GameWidth * 11) / 20);
                        drawerVector.Y = ((GameState.GameHeight * 17) / 20);

                        spriteBatch.Draw(
                            t2dComputerSpaceKey,
                            drawerVector,
                            new Rectangle?(drawerRectangle), Color.White, MathHelper.ToRadians(0),
                            drawerVectorOrigin,
                            1.5f,
                            SpriteEffects.None, 0);

                        // The label's origin is half its measured size, which centres it on the
                        // key whatever the length of the localised Space text.
                        drawerVectorOrigin.X = (Overdriven.spriteFontMenu.MeasureString(Strings.Space).X) / 2f;
                        drawerVectorOrigin.Y = (Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y) / 2f;

                        spriteBatch.DrawString(
                            Overdriven.spriteFontMenu,
                            Strings.Space,
                            drawerVector,
                            Color.Gray, 0,
                            drawerVectorOrigin,
                            1f,
                            SpriteEffects.None, 0);
                    }
                    else
                    {

                        // The gamepad prompt sits one twentieth further right than the keyboard
                        // key, at 12/20 of the width. Its shadow is 2 pixels to the right, but it
                        // uses the same Y as the real button.
                        drawerVector.X = 2 + (((GameState.GameWidth * 12) / 20));
                        drawerVector.Y = ((GameState.GameHeight * 17) / 20);

                        // The origin is at the centre of Contour, so the rotation by
                        // fContourRotation spins the ring around its middle. fContourRotation is
                        // in degrees and is converted with ToRadians.
                        drawerVectorOrigin.X = (Contour.Width) / 2;
                        drawerVectorOrigin.Y = (Contour.Height) / 2;

                        // The source rectangle starts at the texture's top-left corner. Only Width
                        // and Height are changed below for each sprite, and X and Y stay 0 for all
                        // four draws.
                        drawerRectangle.X = 0;
                        drawerRectangle.Y = 0;
                        drawerRectangle.Width = Contour.Width;
                        drawerRectangle.Height = Contour.Height;

                        spriteBatch.Draw(
                            Contour,
                            drawerVector,
                            new Rectangle?(drawerRectangle), ShadowColor90, MathHelper.ToRadians(fContourRotation),
                            drawerVectorOrigin,
                            1f,
                            SpriteEffects.None, 0);

                        // The A button is drawn on top of the spinning ring without rotation,
                        // using its own centre as origin, so a button smaller than the ring still
                        // lands in the middle.
                        drawerVectorOrigin.X = (A_Button.Width) / 2;
                        drawerVectorOrigin.Y = (A_Button.Height) / 2;

                        drawerRectangle.Width = A_Button.Width;
                        drawerRectangle.Height = A_Button.Height;

                        spriteBatch.Draw(
                            A_Button,
                            drawerVector,
                            new Rectangle?(drawerRectangle), ShadowColor90, MathHelper.ToRadians(0),
                            drawerVectorOrigin,
                            1f,
                            SpriteEffects.None, 0);

                        // Only X moves back to the unshadowed position. drawerVector.Y still holds
                        // the value set for the shadow, which had no vertical offset here.
                        drawerVector.X = ((GameState.GameWidth * 12) / 20);

                        drawerVectorOrigin.X = (Contour.Width) / 2;
                        drawerVectorOrigin.Y = (Contour.Height) / 2;

                        drawerRectangle.Width = Contour.Width;
                        drawerRectangle.Height = Contour.Height;

                        // A_Contour_Color tints the front ring, while the shadow ring used
                        // ShadowColor90; both turn by the same fContourRotation, so they stay
                        // aligned.
                        spriteBatch.Draw(
                            Contour,
                            drawerVector,
                            new Rectangle?(drawerRectangle),
                            A_Contour_Color, MathHelper.ToRadians(fContourRotation),
                            drawerVectorOrigin,
                            1f,
                            SpriteEffects.None, 0);

                        drawerVectorOrigin.X = (A_Button.Width) / 2;
                        drawerVectorOrigin.Y = (A_Button.Height) / 2;

                        drawerRectangle.Width = A_Button.Width;
                        drawerRectangle.Height = A_Button.Height;

                        spriteBatch.Draw(
                            A_Button,
                            drawerVector,
                            new Rectangle?(drawerRectangle),
                            Color.White, MathHelper.ToRadians(0),
                            drawerVectorOrigin,
                            1f,
                            SpriteEffects.None, 0);
                    }

                    // The label sits 40 pixels right of and 16 above the 12/20 point, with its
                    // shadow 2 pixels further right and down. Both control schemes use this same
                    // point, so on keyboard the text is measured from 12/20 although the key is
                    // centred at 11/20.
                    drawerVector.X = (((GameState.GameWidth * 12) / 20) + 42);
                    drawerVector.Y = (((GameState.GameHeight * 17) / 20) - 14);

                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Back_To_Main_Title,
                        drawerVector,
                        ShadowColor90);

                    drawerVector.X = (((GameState.GameWidth * 12) / 20) + 40);
                    drawerVector.Y = (((GameState.GameHeight * 17) / 20) - 16);

                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Back_To_Main_Title,
                        drawerVector,
                        Color.GhostWhite);

                    // Fills the shared Lines array with the story teaser. Index 0 and indices 6 to
                    // 8 are set to empty strings, so no text from an earlier menu stays in those
                    // slots.
                    Lines[0].Str = "";
                    Lines[1].Str = Strings.An_Unknown_Enemy_Has_Attacked;
                    Lines[2].Str = Strings.The_Human_Space_Station_On_PX735;
                    Lines[3].Str = Strings.Take_The_Overdriven_Ship;
                    Lines[4].Str = Strings.The_Ultimate_Space_Battleship;
                    Lines[5].Str = Strings.And_Become_The_Last_Human_Hope;
                    Lines[6].Str = "";
                    Lines[7].Str = "";
                    Lines[8].Str = "";

                    // Indices 0 to 7 are drawn. Each line is centred on its vLeftMenuText point,
                    // and a ShadowColor90 copy at the matching vLeftMenuTextShadow point is drawn
                    // first, so the white text lands over it; empty rows show nothing.
                    for (i = 0; i < 8; i++)
                    {
                        // Unselected is set to white for every drawn line, so colours left behind
                        // by a locked story world do not tint this screen.
                        Lines[i].Unselected = Color.White;
                        drawerVectorOrigin.X = (Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X) / 2f;
                        drawerVectorOrigin.Y = (Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y) / 2f;
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuTextShadow[i], ShadowColor90, 0, drawerVectorOrigin, 1, SpriteEffects.None, 0);
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, drawerVectorOrigin, 1, SpriteEffects.None, 0);
                    }

                    // The ship picture is drawn unscaled and untinted, with its top-left corner at
                    // the position held in zero.
                    spriteBatch.Draw(t2dShip1Right, zero, Color.White);

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_DEMO_BUY_SCREEN)
                {
                    // On the buy screen the feature list is written into Lines as literal English
                    // text on every frame and drawn like the teaser; the back prompt and the logo
                    // follow.
                    spriteBatch.Begin();

                    Lines[0].Str = "  Get The Full Version Of The Game !";
                    Lines[1].Str = "";
                    Lines[2].Str = "  7 Game-Modes : Story, Arcade, Manic,";
                    Lines[3].Str = "  The Line, Challenges, Color-Reflex ( 56 Puzzle-Maps), Boss Rush";
                    Lines[4].Str = "  4 Difficulties in Story Mode, 45 Collectible Alien Artifacts,";
                    Lines[5].Str = "  50 Achievements, leaderboards,";
                    Lines[6].Str = "  Soundtracks Available from the Menu.";
                    Lines[7].Str = "  ";
                    Lines[8].Str = "  ";

                    // Rows 0 to 7 are centred on vLeftMenuText, each with a shadow copy drawn
                    // first. Lines[8] is set above, but this loop does not reach it.
                    for (i = 0; i < 8; i++)
                    {
                        Lines[i].Unselected = Color.White;

                        if (i == 0)
                        {
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuTextShadow[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                        }
                        else
                        {
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuTextShadow[i], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                        }
                    }

                    // The back prompt sits at 16/20 of the width: the Esc key at 1.5 scale for
                    // keyboard, or the spinning ring with the B button at scale 1 for a gamepad.
                    // Each one has a ShadowColor90 copy 2 pixels right and down, drawn first.
                    if (gameManager.player[1].Controls == "Keyboard")
                    {
                        spriteBatch.Draw(t2dComputerKey, new Vector2((2 + ((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, (t2dComputerKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                        spriteBatch.Draw(t2dComputerKey, new Vector2(((GameState.GameWidth * 16) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, (t2dComputerKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                        // Esc is written in the small font and centred on the key by its half
                        // size. At 1920 by 1080 the key's centre is (1536, 918).
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Strings.Esc, new Vector2(((GameState.GameWidth * 16) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontLittle.MeasureString(Strings.Esc).X / 2, Overdriven.spriteFontLittle.MeasureString(Strings.Esc).Y / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                    {

                        spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                        // The B button is cut from a fixed 32 by 32 source with origin (16, 16),
                        // so its art must be at least that large. The ring behind it takes its
                        // full size from the Contour texture.
                        spriteBatch.Draw(B_Button, new Vector2((2 +((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                        spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 16) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), B_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                        spriteBatch.Draw(B_Button, new Vector2((((GameState.GameWidth * 16) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                    }

                    // The label is placed 40 pixels right of and 16 above the button centre, with
                    // its shadow 2 pixels further right and down. textOnBorderColor gives the
                    // colour of the front copy.
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Back, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Back, new Vector2((((GameState.GameWidth * 16) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);

                    // The batch is restarted in Immediate alpha-blend mode for the logo, so its
                    // layers are drawn strictly in call order.
                    spriteBatch.End();

                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                    // Two shadow copies, offset by 10 and 15 pixels, build a thicker drop shadow
                    // under the logo. The logo is centred at half the width and one eighth of the
                    // height.
                    spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2)) + 10), (((GameState.GameHeight / 8)) + 10)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), ShadowColor90, MathHelper.ToRadians(0),
                                           new Vector2(t2dLogo.Width / 2,
                                                       (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                    spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2)) + 15), (((GameState.GameHeight / 8)) + 15)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), ShadowColor90, MathHelper.ToRadians(0),
                                               new Vector2(t2dLogo.Width / 2,
                                                           (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);
                    spriteBatch.End();

                    // The front logo gets a batch of its own after the shadows have been flushed.
                    // Its grey level is MenuBarAlpha / 2 + 200, so 40 gives 220; from 112 upward
                    // the sum passes 255, and the Color int constructor clamps it.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                    spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2))), (((GameState.GameHeight / 8)))), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)),
                                              new Color((MenuBarAlpha / 2) + 200,
                                                                    (MenuBarAlpha / 2) + 200,
                                                                    (MenuBarAlpha / 2) + 200, 255), MathHelper.ToRadians(0),
                                           new Vector2(t2dLogo.Width / 2,
                                                       (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);
                    spriteBatch.End();
                }

                /* ---------------- Story Game Menu  ---------------- */
                if (GameState.State == GameState.STATE_STORY_GAME_MENU)
                {
                    // alphamover takes the seconds part of the total game time (0 to 59), keeps
                    // its last digit and multiplies by 255, which gives 0 to 2295; at 37 seconds
                    // it is 7 * 255 = 1785.
                    alphamover = (gameTime.TotalGameTime.Seconds % 10) * 255;

                    spriteBatch.Begin();

                    // This test reads MapTitle for the highlighted world before the assignments
                    // below refresh it, so it sees the title stored on an earlier frame. For a
                    // world that is not locked it draws keyTXT[0] at the row point
                    // vArcadeMenuText[world], indexed by world number.
                    if (MapTitle[gameManager.CorrespondingWorld[Choice]].Str != Strings.Locked)
                    {
                        // An origin X of 30 minus the width of Lines[world] moves the text to the
                        // right of the drawing point by that width less 30 pixels; a 200-pixel
                        // line puts keyTXT[0] 170 pixels to the right.
                        drawerVector.X = -StoryModeSpriteFont.MeasureString(Lines[gameManager.CorrespondingWorld[Choice]].Str).X + 30;
                        // An origin Y of half the keyTXT[0] height centres the text vertically on
                        // the row point.
                        drawerVector.Y = ((StoryModeSpriteFont.MeasureString(keyTXT[0]).Y) / 2);

                        spriteBatch.DrawString(StoryModeSpriteFont, keyTXT[0],
                                                vArcadeMenuText[gameManager.CorrespondingWorld[Choice]],
                                                Color.Gray, 0, drawerVector, 1, SpriteEffects.None, 0);
                    }

                    /* Texte choix Left */
                    if (Choice == 0)
                    {
                        // Row 0 clears the title of whatever world it maps to. The map label and
                        // the locked test then treat it as open, and the row uses the normal white
                        // and SelectedColor.
                        MapTitle[gameManager.CorrespondingWorld[Choice]].Str = "";
                        Lines[Choice].Unselected = Color.White;
                        Lines[Choice].Selected = SelectedColor;
                    }

                    // Each world number below sets both the map title and the colours of the
                    // highlighted row. World 1 is always open, while worlds 2 to 10 need
                    // StageIsUnlocked for that world and DemoMode off. A locked world gets the
                    // Locked title, gray text, and red when selected. Only Lines[Choice] is
                    // recoloured on each frame; other rows keep the colours they were last given.
                    if (gameManager.CorrespondingWorld[Choice] == 1)
                    {
                        MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.THE_SPACE_STATION;
                        Lines[Choice].Unselected = Color.White;
                        Lines[Choice].Selected = SelectedColor;
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 2)
                    {
                        // DemoMode forces the locked look even when the stage is unlocked, so in
                        // the demo only row 0 and world 1 show a real title.
                        if (savesAndAchievements.StageIsUnlocked[2] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.OVER_THE_OCEAN;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            // The Locked title is what the map label and the keyTXT[0] test
                            // compare against, so it has to be exactly Strings.Locked.
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 3)
                    {
                        if (savesAndAchievements.StageIsUnlocked[3] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.THE_FROZEN_PLANET;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 4)
                    {
                        if (savesAndAchievements.StageIsUnlocked[4] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.THE_FORGOTTEN_WORLD;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 5)
                    {
                        if (savesAndAchievements.StageIsUnlocked[5] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.ENEMY_TERRITORY;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 6)
                    {
                        if (savesAndAchievements.StageIsUnlocked[6] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.RESCUE_MISSION;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 7)
                    {
                        if (savesAndAchievements.StageIsUnlocked[7] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.THE_IRON_STAR;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 8)
                    {
                        if (savesAndAchievements.StageIsUnlocked[8] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.DLC1_TITLE;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    // World 10 is tested before world 9. All these tests are separate ifs on one
                    // value, so at most one matches and their order makes no difference.
                    if (gameManager.CorrespondingWorld[Choice] == 10)
                    {
                        if (savesAndAchievements.StageIsUnlocked[10] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.DLC2_TITLE;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    if (gameManager.CorrespondingWorld[Choice] == 9)
                    {
                        if (savesAndAchievements.StageIsUnlocked[9] && DemoMode == false)
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.DLC3_TITLE;
                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = SelectedColor;
                        }
                        else
                        {
                            MapTitle[gameManager.CorrespondingWorld[Choice]].Str = Strings.Locked;
                            Lines[Choice].Unselected = Color.Gray;
                            Lines[Choice].Selected = Color.Red;
                        }
                    }

                    /* ---------------- Story Game Main Menu  ---------------- */

                    /* Choix du menu */
                    for (i = 0; i <= MaxChoice; i++)
                    {
                        // The world rows are drawn only on page 1. Each row is centred on
                        // vArcadeMenuText[i], using half its measured size as origin.
                        if (iPage == 1)
                        {
                            drawerVectorOrigin.X = (Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).X) / 2f;
                            drawerVectorOrigin.Y = (Overdriven.spriteFontMenu.MeasureString(Lines[i].Str.ToString()).Y) / 2f;

                            /* Texte choix Left */
                            if (Choice == i)
                            {
                                // The slot's top-left corner is the row centre minus half the slot
                                // size, which centres t2dMenuSlot2 on the text. The slot is drawn
                                // before the text so that the text sits over it.
                                drawerVector.Y = vArcadeMenuText[i].Y - t2dMenuSlot2.Height / 2;
                                drawerVector.X = vArcadeMenuText[i].X - t2dMenuSlot2.Width / 2;
                                spriteBatch.Draw(t2dMenuSlot2, drawerVector, SelectedColor);
                                // The selected row pulses in scale at 1 + MenuBarAlpha / 10000, so
                                // a MenuBarAlpha of 200 gives 1.02, and it uses Lines[i].Selected
                                // as its colour.
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vArcadeMenuText[i], Lines[i].Selected, 0, drawerVectorOrigin, 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                            }
                            else if (i <= MaxChoice)
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[i].Str, vArcadeMenuText[i], Lines[i].Unselected, 0, drawerVectorOrigin, 1f, SpriteEffects.None, 0);
                            }
                        }
                    }

                    /* World Miniature Map */
                    if (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[Choice]] == true)
                    {
                        // The miniature shows the world's own map only when StageIsUnlocked is set
                        // for it; DemoMode does not enter into this test. Any locked world shows
                        // map slot 0 instead.
                        t2dWorldMini = t2WorldMiniMap[gameManager.CorrespondingWorld[Choice]];
                    }
                    else
                    {
                        t2dWorldMini = t2WorldMiniMap[0];
                    }

                    // The destination rectangle always takes its size and place from map slot 0,
                    // so every miniature is stretched to that size. Its centre is 14/20 of the
                    // width plus 42 across and half the height minus 26 down. In 1920 by 1080 with
                    // a 256 by 256 map, the top-left is (1258, 386).
                    destRectWorldMini.X = (((GameState.GameWidth * 14) / 20) - t2WorldMiniMap[0].Width / 2) + 42;
                    destRectWorldMini.Y = (((GameState.GameHeight * 10) / 20) - t2WorldMiniMap[0].Height / 2) - 26;
                    destRectWorldMini.Width = t2WorldMiniMap[0].Width;
                    destRectWorldMini.Height = t2WorldMiniMap[0].Height;

                    // Half of StripesColor, with alpha 0. Under XNA's premultiplied AlphaBlend a
                    // zero-alpha tint keeps the destination and adds the tinted colour, so this
                    // interlace layer brightens what is under it the way an additive draw would.
                    genericColor.R = (byte)((int)(StripesColor.R / 2));
                    genericColor.G = (byte)((int)(StripesColor.G / 2));
                    genericColor.B = (byte)((int)(StripesColor.B / 2));
                    genericColor.A = (byte)((int)0);

                    // The source rectangle is the same as the destination, so the interlace
                    // texture is copied one texel per pixel from the matching region instead of
                    // being stretched.
                    spriteBatch.Draw(t2dWhiteInterLace, destRectWorldMini, destRectWorldMini, genericColor);

                    // screenStraitmover moves the scan line down 4 pixels per drawn frame and goes
                    // back to 0 once it reaches the rectangle height. With a height of 256 it runs
                    // through 0, 4, ..., 256 and then resets, a cycle of 65 frames. The
                    // ship-choice screen uses the same field with its own step and limit.
                    if (screenStraitmover < destRectWorldMini.Height)
                    {
                        screenStraitmover += 4;
                    }
                    else
                    {
                        screenStraitmover = 0;
                    }

                    // For an unlocked world the default batch is ended and an effect batch begun,
                    // so the miniature wobbles like the large map. The deform texture chosen here
                    // follows the same three-way rule as the backdrop at the top of the method.
                    if (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[Choice]] == true)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, GameManager.boss_org_effect, Matrix.Identity);

                        if (gameManager.CorrespondingWorld[Choice] == 8)
                        {
                            GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                        }
                        else if (gameManager.CorrespondingWorld[Choice] == 3)
                        {
                            GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[4]);
                        }
                        else
                        {
                            GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[19]);
                        }

                        // The same 2t wave as the story-menu backdrop, read from the same
                        // gameTime, so the miniature and the large map move in step.
                        GameManager.boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 2f) * .04f - .02f);
                    }

                    // Drawn in whichever batch is open at this point: the effect batch for an
                    // unlocked world, or the plain batch for a locked one.
                    spriteBatch.Draw(t2dWorldMini, destRectWorldMini, Color.White);

                    // The same condition as the switch above restores the default batch. Nothing
                    // between the two tests changes StageIsUnlocked or the choice, so every Begin
                    // still has exactly one End.
                    if (savesAndAchievements.StageIsUnlocked[gameManager.CorrespondingWorld[Choice]] == true)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin();
                    }

                    // A dark-blue tint with alpha 60 over the interlace. Under premultiplied
                    // blending it keeps about 195/255, roughly 76 percent, of the miniature where
                    // the texture is opaque, and adds the blue-scaled stripes.
                    genericColor.R = (byte)0;
                    genericColor.G = (byte)0;
                    genericColor.B = (byte)60;
                    genericColor.A = (byte)60;

                    spriteBatch.Draw(t2dWhiteInterLace, destRectWorldMini, destRectWorldMini, genericColor);

                    // The scan line is one pixel high and as wide as the miniature, and it moves
                    // down with screenStraitmover. The contour frame is drawn last with the same
                    // tint, so it lies over both.
                    genericColor.R = (byte)0;
                    genericColor.G = (byte)0;
                    genericColor.B = (byte)125;
                    genericColor.A = (byte)60;

                    spriteBatch.Draw(Overdriven.t2dWhitePixel, new Rectangle(destRectWorldMini.X, destRectWorldMini.Y + screenStraitmover, destRectWorldMini.Width, 1), genericColor);
                    spriteBatch.Draw(t2dWorldMiniatureContour, destRectWorldMini, genericColor);

                    /* World Mini Label */

                    if (GameState.ForceQuatreTiers == true)
                    {
                        // With ForceQuatreTiers the smaller font is used for the world label.
                        // WorldSpriteFont is a field, so this choice stays in place until the
                        // section runs again.
                        WorldSpriteFont = Overdriven.spriteFontLittle;
                    }
                    else
                    {
                        WorldSpriteFont = Overdriven.spriteFontMenu;
                    }

                    // An open world shows its title and a locked one shows a key-count hint. The
                    // shadow is drawn 2 pixels right of and 10 pixels below the text, around 14/20
                    // of the width and 14/20 of the height; in 1920 by 1080 the text centre is
                    // (1384, 720).
                    if (MapTitle[gameManager.CorrespondingWorld[Choice]].Str != Strings.Locked)
                    {
                        /* Text Shadow */

                        spriteBatch.DrawString(WorldSpriteFont,
                                                       MapTitle[gameManager.CorrespondingWorld[Choice]].Str,
                                                       new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 14) / 20) - 26)),
                                                       ShadowColor90, 0, new Vector2(WorldSpriteFont.MeasureString(MapTitle[gameManager.CorrespondingWorld[Choice]].Str).X / 2, WorldSpriteFont.MeasureString(MapTitle[gameManager.CorrespondingWorld[Choice]].Str).Y / 2), 1, SpriteEffects.None, 0);

                        /* Text */
                        spriteBatch.DrawString(WorldSpriteFont,
                                              MapTitle[gameManager.CorrespondingWorld[Choice]].Str,
                                              new Vector2((((GameState.GameWidth * 14) / 20) + 40), (((GameState.GameHeight * 14) / 20) - 36)),
                                              Color.White, 0, new Vector2(WorldSpriteFont.MeasureString(MapTitle[gameManager.CorrespondingWorld[Choice]].Str).X / 2, WorldSpriteFont.MeasureString(MapTitle[gameManager.CorrespondingWorld[Choice]].Str).Y / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        // For locked worlds 4 to 7 the label is keyCountString followed by that
                        // world's keyTXT entry; every other locked world shows keyTXT alone. The
                        // joined string is measured for the origin, so the whole label stays
                        // centred.
                        if ((gameManager.CorrespondingWorld[Choice] == 4) || (gameManager.CorrespondingWorld[Choice] == 5) || (gameManager.CorrespondingWorld[Choice] == 6) || (gameManager.CorrespondingWorld[Choice] == 7))
                        {
                            /* Text Shadow */

                            spriteBatch.DrawString(WorldSpriteFont,
                                                                keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]],
                                                                new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 14) / 20) - 26)),
                                                                ShadowColor90,
                                                                0,
                                                                new Vector2(WorldSpriteFont.MeasureString(keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]]).X / 2, WorldSpriteFont.MeasureString(keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]]).Y / 2),
                                                                1,
                                                                SpriteEffects.None,
                                                                0
                                                               );

                            /* Text */
                            spriteBatch.DrawString(WorldSpriteFont,
                                                                keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]],
                                                                new Vector2((((GameState.GameWidth * 14) / 20) + 40), (((GameState.GameHeight * 14) / 20) - 36)),
                                                                Color.White,
                                                                0,
                                                                new Vector2(WorldSpriteFont.MeasureString(keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]]).X / 2, WorldSpriteFont.MeasureString(keyCountString + keyTXT[gameManager.CorrespondingWorld[Choice]]).Y / 2),
                                                                1,
                                                                SpriteEffects.None,
                                                                0
                                                              );
                        }
                        else
                        {
                            /* Text Shadow */

                            spriteBatch.DrawString(WorldSpriteFont,
                                                                keyTXT[gameManager.CorrespondingWorld[Choice]],
                                                                new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 14) / 20) - 26)),
                                                                ShadowColor90,
                                                                0,
                                                                new Vector2(WorldSpriteFont.MeasureString(keyTXT[gameManager.CorrespondingWorld[Choice]]).X / 2, WorldSpriteFont.MeasureString(keyTXT[gameManager.CorrespondingWorld[Choice]]).Y / 2),
                                                                1,
                                                                SpriteEffects.None,
                                                                0
                                                               );

                            /* Text */
                            spriteBatch.DrawString(WorldSpriteFont,
                                                                keyTXT[gameManager.CorrespondingWorld[Choice]],
                                                                new Vector2((((GameState.GameWidth * 14) / 20) + 40), (((GameState.GameHeight * 14) / 20) - 36)),
                                                                Color.White,
                                                                0,
                                                                new Vector2(WorldSpriteFont.MeasureString(keyTXT[gameManager.CorrespondingWorld[Choice]]).X / 2, WorldSpriteFont.MeasureString(keyTXT[gameManager.CorrespondingWorld[Choice]]).Y / 2),
                                                                1,
                                                                SpriteEffects.None,
                                                                0
                                                               );
                        }
                    }

                    // Ends the default batch before the additive key row. Anything drawn from here
                    // on has to wait for the next Begin.
                    spriteBatch.End();

                    // l1 to l5 are the five WorldKey indices for the highlighted world: world w
                    // reads 5w − 4 to 5w. World 3 therefore reads keys 11 to 15, and world 10
                    // reads 46 to 50. A world number outside 1 to 10 leaves all five at 0, so the
                    // row would show WorldKey[0] five times.
                    int l1, l2, l3, l4, l5;                    
                    l1 = 0;
                    l2 = 0;
                    l3 = 0;
                    l4 = 0;
                    l5 = 0;

                    if (gameManager.CorrespondingWorld[Choice] == 1)
                    {
                        l1 = 1;
                        l2 = 2;
                        l3 = 3;
                        l4 = 4;
                        l5 = 5;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 2)
                    {
                        l1 = 6;
                        l2 = 7;
                        l3 = 8;
                        l4 = 9;
                        l5 = 10;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 3)
                    {
                        l1 = 11;
                        l2 = 12;
                        l3 = 13;
                        l4 = 14;
                        l5 = 15;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 4)
                    {
                        l1 = 16;
                        l2 = 17;
                        l3 = 18;
                        l4 = 19;
                        l5 = 20;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 5)
                    {
                        l1 = 21;
                        l2 = 22;
                        l3 = 23;
                        l4 = 24;
                        l5 = 25;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 6)
                    {
                        l1 = 26;
                        l2 = 27;
                        l3 = 28;
                        l4 = 29;
                        l5 = 30;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 7)
                    {
                        l1 = 31;
                        l2 = 32;
                        l3 = 33;
                        l4 = 34;
                        l5 = 35;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 8)
                    {
                        l1 = 36;
                        l2 = 37;
                        l3 = 38;
                        l4 = 39;
                        l5 = 40;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 9)
                    {
                        l1 = 41;
                        l2 = 42;
                        l3 = 43;
                        l4 = 44;
                        l5 = 45;
                    }
                    if (gameManager.CorrespondingWorld[Choice] == 10)
                    {
                        l1 = 46;
                        l2 = 47;
                        l3 = 48;
                        l4 = 49;
                        l5 = 50;
                    }

                    // Additive batch for the key row and the cow and achievement markers, so their
                    // pulsing tints brighten the scene instead of covering it.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                    /* Story Keys */
                    if (savesAndAchievements.WorldKey[l1] == true)
                    {
                        // A collected key draws its slot with red and blue lowered by MenuBarAlpha
                        // / 2 and green kept at 255, and then the key icon; a missing key shows
                        // only a dark-grey slot. The five slots sit one twentieth apart from 11/20
                        // to 15/20 of the width, at 15/20 of the height minus 26; in 1920 by 1080
                        // the first is at (1098, 784).
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 11) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width,
                                                                                                       t2dKeySlot.Height)), new Color(255 - (MenuBarAlpha / 2),
                                                                                                                                      255,
                                                                                                                                      255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                                               SpriteEffects.None, 0);

                        // The source is the leftmost seventh of t2dKey, and the origin is half of
                        // that slice, so the slice is centred on the slot; a 448-pixel-wide
                        // texture gives a 64-pixel slice with origin X 32. Alpha is MenuBarAlpha /
                        // 4, so the key stays fainter than its slot.
                        spriteBatch.Draw(t2dKey, new Vector2((((GameState.GameWidth * 11) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height)), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }
                    else
                    {
                        // An uncollected slot is solid dark grey, with no key icon on it.
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 11) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }

                    // Second key, l2, centred at 12/20 of the width plus 42, which is x 1194 at
                    // 1920 wide.
                    if (savesAndAchievements.WorldKey[l2] == true)
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width,
                                                                                       t2dKeySlot.Height)), new Color(255 - (MenuBarAlpha / 2),
                                                                                                                                      255,
                                                                                                                                      255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);

                        spriteBatch.Draw(t2dKey, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height)), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }

                    // Third key, l3, at 13/20 plus 42, which is x 1290 at 1920 wide.
                    if (savesAndAchievements.WorldKey[l3] == true)
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 13) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width,
                                                                                   t2dKeySlot.Height)), new Color(255 - (MenuBarAlpha / 2),
                                                                                                                                  255,
                                                                                                                                  255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);

                        spriteBatch.Draw(t2dKey, new Vector2((((GameState.GameWidth * 13) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height)), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 13) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }

                    // Fourth key, l4, at 14/20 plus 42, which is x 1386 at 1920 wide and lines up
                    // under the miniature's centre.
                    if (savesAndAchievements.WorldKey[l4] == true)
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width,
                                                                                   t2dKeySlot.Height)), new Color(255 - (MenuBarAlpha / 2),
                                                                                                                                  255,
                                                                                                                                  255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);

                        spriteBatch.Draw(t2dKey, new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height)), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 14) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }

                    // Fifth key, l5, at 15/20 plus 42, which is x 1482 at 1920 wide.
                    if (savesAndAchievements.WorldKey[l5] == true)
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 15) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width,
                                                                                   t2dKeySlot.Height)), new Color(255 - (MenuBarAlpha / 2),
                                                                                                                                  255,
                                                                                                                                  255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);

                        spriteBatch.Draw(t2dKey, new Vector2((((GameState.GameWidth * 15) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                               new Rectangle?(new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height)), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dKeySlot, new Vector2((((GameState.GameWidth * 15) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0),
                                               new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1f,
                                               SpriteEffects.None, 0);
                    }

                    // The cow marker at 16/20 reads WorldCows by world number. When it is set, the
                    // letter fades out as MenuBarAlpha rises (alpha 255 − MenuBarAlpha) while the
                    // OK mark fades in (alpha MenuBarAlpha), so the two trade places as the value
                    // moves; at 1920 wide the marker is at x 1578.
                    if (savesAndAchievements.WorldCows[gameManager.CorrespondingWorld[Choice]] == true)
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.COW_First_Letter, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                                new Color(60, 60, 60, 255 - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.COW_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.COW_First_Letter).Y / 2), 1f,
                                                SpriteEffects.None, 0);
                        spriteBatch.Draw(t2dOK, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dOK.Width, t2dOK.Height)), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, (t2dOK.Height / 2)), 1f,
                                                SpriteEffects.None, 0);
                    }
                    else
                    {
                        // When the cow has not been collected, the letter and the NotOK mark are
                        // both drawn in opaque dark grey.
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.COW_First_Letter, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.COW_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.COW_First_Letter).Y / 2),
                                                1f,
                                                SpriteEffects.None, 0);
                        spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                1f,
                                                SpriteEffects.None, 0);
                    }

                    /* Hardcore Achievement */

                    if (savesAndAchievements.Achievements[OverdrivenSuccess.HARDCORE_GAMER_DEGREE_1 + (Choice - 1)] == true)
                    {
                        // The hardcore marker at 17/20 reads the achievement at
                        // HARDCORE_GAMER_DEGREE_1 + (Choice − 1), so it follows the row number and
                        // not the world number. Choice 3 reads HARDCORE_GAMER_DEGREE_1 + 2, and
                        // Choice 0 would read the index just before it. When the achievement is
                        // earned, the letter and the OK mark cross-fade like the cow marker.
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.HARD_First_Letter, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                                new Color(60, 60, 60, 255 - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.HARD_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.HARD_First_Letter).Y / 2), 1f, SpriteEffects.None, 0);
                        // While the current difficulty is HARD, a NotOK mark tinted yellowish is
                        // added at the same spot (MenuBarAlpha in red and green, 60 in blue). When
                        // the achievement is earned this mark goes under the OK mark; when it is
                        // not earned it is drawn last and sits on top.
                        if (gameManager.gameMode.difficultyLevel == GameMode.HARD)
                        {
                            spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(MenuBarAlpha, MenuBarAlpha, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                    1f,
                                                    SpriteEffects.None, 0);
                        }
                        // The earned OK mark is drawn last in this branch, in a fixed mid grey
                        // with alpha MenuBarAlpha.
                        spriteBatch.Draw(t2dOK, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dOK.Width, t2dOK.Height)), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, (t2dOK.Height / 2)), 1f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.HARD_First_Letter, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.HARD_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.HARD_First_Letter).Y / 2),
                                                1f, SpriteEffects.None, 0);
                        // Not earned: the letter and the NotOK mark in dark grey, then the
                        // difficulty highlight on top when HARD is active.
                        spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                1f,
                                                SpriteEffects.None, 0);
                        if (gameManager.gameMode.difficultyLevel == GameMode.HARD)
                        {
                            spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 17) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(MenuBarAlpha, MenuBarAlpha, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                   1f,
                                                   SpriteEffects.None, 0);
                        }
                    }

                    /* Nightmare Achievement */

                    if (savesAndAchievements.Achievements[OverdrivenSuccess.NIGHTMARE_1 + (Choice - 1)] == true)
                    {
                        // The nightmare marker at 18/20 (x 1770 at 1920 wide) follows the same
                        // scheme, using NIGHTMARE_1 + (Choice − 1) and the NIGHTMARE difficulty.
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.NIGHTMARE_First_Letter, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)),
                                                new Color(60, 60, 60, 255 - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.NIGHTMARE_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.NIGHTMARE_First_Letter).Y / 2), 1f, SpriteEffects.None, 0);

                        if (gameManager.gameMode.difficultyLevel == GameMode.NIGHTMARE)
                        {
                            spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(MenuBarAlpha, MenuBarAlpha, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                    1f,
                                                    SpriteEffects.None, 0);
                        }
                        spriteBatch.Draw(t2dOK, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dOK.Width, t2dOK.Height)), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, (t2dOK.Height / 2)), 1f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.NIGHTMARE_First_Letter, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.NIGHTMARE_First_Letter).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.NIGHTMARE_First_Letter).Y / 2),
                                                1f, SpriteEffects.None, 0);
                        spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                1f,
                                                SpriteEffects.None, 0);
                        if (gameManager.gameMode.difficultyLevel == GameMode.NIGHTMARE)
                        {
                            spriteBatch.Draw(t2dNotOK, new Vector2((((GameState.GameWidth * 18) / 20) + 42), (((GameState.GameHeight * 15) / 20) - 26)), new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(MenuBarAlpha, MenuBarAlpha, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, (t2dNotOK.Height / 2)),
                                                   1f,
                                                   SpriteEffects.None, 0);
                        }
                    }

                    // Called while the additive batch is still open, so MenuBarDrawStoryMenu draws
                    // into that batch. It must not call Begin or End itself, or the End that
                    // follows would fail.
                    MenuBarDrawStoryMenu(spriteBatch);

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_NOT_CONNECTED)
                {
                    spriteBatch.Begin();

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_CONNECTING)
                {
                    spriteBatch.Begin();

                    // The status text is centred by taking half its measured size away from the
                    // screen centre. Alpha is MenuBarAlpha / 2 + 100, so 0 gives 100, 200 gives
                    // 200, and anything above 310 clamps at 255.
                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Connecting,
                        new Vector2((GameState.GameWidth / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Connecting).X / 2),
                                    (GameState.GameHeight / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Connecting).Y / 2)),
                                    new Color(255, 255, 255, (MenuBarAlpha / 2) + 100));

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_LOADING_SAVES)
                {
                    spriteBatch.Begin();

                    // The loading message is placed the same way as the connecting one: centred,
                    // with the same alpha.
                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Loading,
                        new Vector2((GameState.GameWidth / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Loading).X / 2),
                                    (GameState.GameHeight / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Loading).Y / 2)),
                                    new Color(255, 255, 255, (MenuBarAlpha / 2) + 100));

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_DELETE_SAVES)
                {
                    spriteBatch.Begin();

                    // The delete-saves message is centred in the same way.
                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Delete_Saves,
                        new Vector2((GameState.GameWidth / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Delete_Saves).X / 2),
                                    (GameState.GameHeight / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Delete_Saves).Y / 2)),
                                    new Color(255, 255, 255, (MenuBarAlpha / 2) + 100));

                    spriteBatch.End();
                }

                if (GameState.State == GameState.STATE_SAVES_DELETED)
                {
                    spriteBatch.Begin();

                    // The saves-deleted message is centred in the same way.
                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        Strings.Saves_Deleted,
                        new Vector2((GameState.GameWidth / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Saves_Deleted).X / 2),
                                    (GameState.GameHeight / 2) - (Overdriven.spriteFontMenu.MeasureString(Strings.Saves_Deleted).Y / 2)),
                                    new Color(255, 255, 255, (MenuBarAlpha / 2) + 100));

                    spriteBatch.End();
                }

                /* ---- Ship Choice Menu - Title ------ */

                if (GameState.State == GameState.STATE_SHIP_CHOICE)
                {
                    // On the ship choice screen the shared scan-line offset climbs 2 pixels per
                    // drawn frame and goes back to 0 at 200. Each column's line therefore sweeps
                    // from 100 above to 100 below the screen centre, and a full sweep takes 101
                    // frames.
                    if (screenStraitmover < 200)
                    {
                        screenStraitmover += 2;
                    }
                    else
                    {
                        screenStraitmover = 0;
                    }

                    // str1 holds the Join prompt shown under the input icon of every column that
                    // has no active player.
                    string str1 = Strings.Join;

                    // ForceQuatreTiers decides which block texture is copied into
                    // t2dShipChoiceBlock, the texture used by all four columns.
                    if (GameState.ForceQuatreTiers == true)
                    {
                        t2dShipChoiceBlock = t2dShipChoiceBlockQuatreTiers;
                    }
                    else
                    {
                        t2dShipChoiceBlock = t2dShipChoiceBlockSeizeNeuf;
                    }

                    // Columns are drawn from player 4 down to player 1. Column j is centred at j/5
                    // of the width, so at 1920 wide the centres are 384, 768, 1152 and 1536,
                    // evenly spaced. gameManager.player has to hold entries 1 to 4, and each
                    // player's PlayerColor has to hold index j.
                    for (j = 4; j > 0; j--)
                    {
                        /* ---- Back Layer ------ */

                        if (gameManager.player[j].IsActive == true && gameManager.player[j].IsReady == true)
                        {
                            // Options that are not chosen turn black once the player is active and
                            // ready, and stay gray otherwise.
                            unselectedColor = Color.Black;
                        }
                        else
                        {
                            unselectedColor = Color.Gray;
                        }

                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                        // An active, ready player gets the block drawn an extra time in the
                        // player's colour, so under alpha blending it looks more solid. The draw
                        // that follows runs for every column.
                        if (gameManager.player[j].IsActive == true && gameManager.player[j].IsReady == true)
                        {
                            spriteBatch.Draw(
                                t2dShipChoiceBlock,
                                new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                new Rectangle?(new Rectangle(0, 0, t2dShipChoiceBlock.Width, t2dShipChoiceBlock.Height)), gameManager.player[j].PlayerColor[j], 0,
                                new Vector2((float)(t2dShipChoiceBlock.Width / 2), (float)(t2dShipChoiceBlock.Height / 2)),
                                1f, SpriteEffects.None, 0);
                        }

                        spriteBatch.Draw(
                            t2dShipChoiceBlock,
                            new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                            new Rectangle?(new Rectangle(0, 0, t2dShipChoiceBlock.Width, t2dShipChoiceBlock.Height)), gameManager.player[j].PlayerColor[j], 0,
                            new Vector2((float)(t2dShipChoiceBlock.Width / 2), (float)(t2dShipChoiceBlock.Height / 2)),
                            1f, SpriteEffects.None, 0);

                        spriteBatch.End();

                        // Active players get arrows, gamer tag, ship options and preview. Inactive
                        // columns show how to join instead.
                        if (gameManager.player[j].IsActive == true)
                        {
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                            // The arrows sit 166 pixels (154 + 12) below and above the column
                            // centre. The upper one reuses the same 64 by 64 cell, flipped
                            // vertically, with origin (32, 32).
                            spriteBatch.Draw(
                                t2dArrowMenuChoice,
                                new Vector2((float)((GameState.GameWidth * j) / 5), (float)((GameState.GameHeight / 2) + 154 + 12)),
                                new Rectangle?(new Rectangle(0, 0, 64, 64)), gameManager.player[j].PlayerColor[j], 0,
                                new Vector2(32f, 32f),
                                1f, SpriteEffects.None, 0);

                            spriteBatch.Draw(
                                t2dArrowMenuChoice,
                                new Vector2((float)((GameState.GameWidth * j) / 5), (float)((GameState.GameHeight / 2) - 154 - 12)),
                                new Rectangle?(new Rectangle(0, 0, 64, 64)), gameManager.player[j].PlayerColor[j], 0,
                                new Vector2(32f, 32f),
                                1f, SpriteEffects.FlipVertically, 0);

                            // The gamer tag for slot j is fetched twice, once to draw and once to
                            // measure for centring, and it is drawn 260 pixels above the bottom
                            // edge.
                            spriteBatch.DrawString(
                                Overdriven.spriteFontMenu,
                                SavesAndAchievements.GetGamerTagInt(j),
                                new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(SavesAndAchievements.GetGamerTagInt(j)).X / 2), ((float)(GameState.GameHeight - 260))),
                                new Color(255, 255, 255, (MenuBarAlpha / 2) + 100));

                            spriteBatch.End();

                            // Ready is drawn twice in an additive batch at the same spot, 235
                            // pixels above the bottom: first white with alpha 150, then in the
                            // player's colour. The two add up to a brighter label than either one
                            // alone.
                            if (gameManager.player[j].IsReady == true)
                            {
                                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Ready,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(Strings.Ready).X / 2), ((float)(GameState.GameHeight - 235))),
                                    new Color(255, 255, 255, 150));

                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Ready,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(Strings.Ready).X / 2), ((float)(GameState.GameHeight - 235))),
                                    gameManager.player[j].PlayerColor[j]);

                                spriteBatch.End();
                            }

                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                            // Three option rows sit 50 pixels left of the column centre, at −96, 0
                            // and +96 from the screen's middle, drawn from t2dProto2, t2dProto1
                            // and t2dProto3. Type 1 draws the −96 row in white, type 2 the middle
                            // row and type 3 the +96 row; the others use unselectedColor. Every
                            // row uses the leftmost ninth of the t2dProto1 texture's width as its
                            // source and origin.
                            if (gameManager.player[j].Type == 1)
                            {
                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Prototype_2,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(Strings.Prototype_2).X / 2), ((float)((GameState.GameHeight / 2) - 159 - 55))),
                                    Color.White);

                                spriteBatch.Draw(gameManager.t2dProto1[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    unselectedColor, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(gameManager.t2dProto2[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) - 96)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    Color.White, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                // The third row shows for types 1 and 2 only when maxShipChoice is
                                // at least 3; type 3 always draws it.
                                if (maxShipChoice >= 3)
                                {
                                    spriteBatch.Draw(gameManager.t2dProto3[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) + 96)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                        unselectedColor, 0,
                                        new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                            }
                            else if (gameManager.player[j].Type == 2)
                            {
                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Prototype_1,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(Strings.Prototype_1).X / 2), ((float)((GameState.GameHeight / 2) - 159 - 55))),
                                    Color.White);

                                spriteBatch.Draw(gameManager.t2dProto2[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) - 96)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    unselectedColor, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(gameManager.t2dProto1[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    Color.White, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                if (maxShipChoice >= 3)
                                {
                                    spriteBatch.Draw(gameManager.t2dProto3[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) + 96)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                        unselectedColor, 0,
                                        new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                            }
                            else if (gameManager.player[j].Type == 3)
                            {
                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Prototype_3,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(Strings.Prototype_3).X / 2), ((float)((GameState.GameHeight / 2) - 159 - 55))),
                                    Color.White);

                                spriteBatch.Draw(gameManager.t2dProto3[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) + 96)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    Color.White, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(gameManager.t2dProto2[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)((GameState.GameHeight / 2) - 96)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    unselectedColor, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(gameManager.t2dProto1[j],
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - 50, (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, gameManager.t2dProto1[j].Width / 9, gameManager.t2dProto1[j].Height)),
                                    unselectedColor, 0,
                                    new Vector2((float)((gameManager.t2dProto1[j].Width / 9) / 2), (float)(gameManager.t2dProto1[j].Height / 2)),
                                    1f, SpriteEffects.None, 0);
                            }

                            /* ---- Icons ------ */

                            if (gameManager.player[j].IsReady == true)
                            {
                                // The preview sits 50 pixels right of the column centre: the
                                // t2dShipBack plate in the player's colour, then the ship texture
                                // for the current Type in white. A Type outside 1 to 3 shows the
                                // plate alone.
                                spriteBatch.Draw(
                                    t2dShipBack,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, t2dShipBack.Width, t2dShipBack.Height)), gameManager.player[j].PlayerColor[j], 0,
                                    new Vector2((float)(t2dShipBack.Width / 2), (float)(t2dShipBack.Height / 2)),
                                    1f, SpriteEffects.None, 0);

                                if (gameManager.player[j].Type == 1)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip1[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip1[j].Width, gameManager.t2dShip1[j].Height)), Color.White, 0,
                                        new Vector2((float)(gameManager.t2dShip1[j].Width / 2), (float)(gameManager.t2dShip1[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else if (gameManager.player[j].Type == 2)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip2[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip2[j].Width, gameManager.t2dShip2[j].Height)), Color.White, 0,
                                        new Vector2((float)(gameManager.t2dShip2[j].Width / 2), (float)(gameManager.t2dShip2[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else if (gameManager.player[j].Type == 3)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip3[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip2[j].Width, gameManager.t2dShip2[j].Height)), Color.White, 0,
                                        new Vector2((float)(gameManager.t2dShip2[j].Width / 2), (float)(gameManager.t2dShip2[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                            }
                            else
                            {
                                // A player still choosing gets the same plate with the ship in
                                // gray, so the preview looks dimmed until Ready is given.
                                spriteBatch.Draw(
                                    t2dShipBack,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, t2dShipBack.Width, t2dShipBack.Height)), gameManager.player[j].PlayerColor[j], 0,
                                    new Vector2((float)(t2dShipBack.Width / 2), (float)(t2dShipBack.Height / 2)),
                                    1f, SpriteEffects.None, 0);


                                if (gameManager.player[j].Type == 1)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip1[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip1[j].Width, gameManager.t2dShip1[j].Height)), Color.Gray, 0,
                                        new Vector2((float)(gameManager.t2dShip1[j].Width / 2), (float)(gameManager.t2dShip1[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else if (gameManager.player[j].Type == 2)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip2[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip2[j].Width, gameManager.t2dShip2[j].Height)), Color.Gray, 0,
                                        new Vector2((float)(gameManager.t2dShip2[j].Width / 2), (float)(gameManager.t2dShip2[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else if (gameManager.player[j].Type == 3)
                                {
                                    spriteBatch.Draw(
                                        gameManager.t2dShip3[j],
                                        new Vector2((float)((GameState.GameWidth * j) / 5) + 50, (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, gameManager.t2dShip2[j].Width, gameManager.t2dShip2[j].Height)), Color.Gray, 0,
                                        new Vector2((float)(gameManager.t2dShip2[j].Width / 2), (float)(gameManager.t2dShip2[j].Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }

                                // Only a player still choosing gets the sweeping one-pixel line,
                                // 264 pixels wide and centred on the column, in the player's
                                // colour.
                                spriteBatch.Draw(Overdriven.t2dWhitePixel, new Rectangle((((GameState.GameWidth * j) / 5) - 132), (GameState.GameHeight / 2) - 100 + screenStraitmover, 264, 1), gameManager.player[j].PlayerColor[j]);
                            }
                            spriteBatch.End();
                        }
                        else
                        {
                            // Inactive column: a keyboard player sees the space key with Join
                            // below it, a connected gamepad a ring coloured by layout with the
                            // matching button, and an empty slot the words Not and Connected at
                            // 0.8 scale.
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                            if (gameManager.player[j].IsKeyboard == true)
                            {
                                spriteBatch.Draw(
                                    t2dComputerSpaceKey,
                                    new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                    new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, 0,
                                    new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2),
                                    1f, SpriteEffects.None, 0);

                                spriteBatch.DrawString(
                                    Overdriven.spriteFontLittle,
                                    Strings.Space,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontLittle.MeasureString(Strings.Space).X / 2), (GameState.GameHeight / 2) - (Overdriven.spriteFontLittle.MeasureString(Strings.Space).Y / 2)),
                                    Color.DarkGray);

                                // Join is placed below the icon by half the A button height, plus
                                // half the text height, plus 8 pixels. The keyboard icon uses
                                // A_Button's height for this too.
                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    str1,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(str1).X / 2), (GameState.GameHeight / 2) + (A_Button.Height / 2) + (Overdriven.spriteFontMenu.MeasureString(str1).Y / 2) + 8),
                                    Color.White);
                            }
                            else if (gamePadManager.GamePadIsConnected(j) == true)
                            {
                                // The gamepad layout picks the tint and the button art: an Xbox
                                // 360 pad gets a green ring with A, the PS layout a blue ring with
                                // t2d_Croix_Button, and any other pad a gray ring with
                                // t2d1_Button. The last two are cut and centred using A_Button's
                                // size.
                                if (gamePadManager.IsXbox360Controller[j] == true)
                                {
                                    spriteBatch.Draw(
                                        Contour,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), Color.Green, MathHelper.ToRadians(fContourRotation),
                                        new Vector2((float)(Contour.Width / 2), (float)(Contour.Height / 2)),
                                        1f, SpriteEffects.None, 0);

                                    spriteBatch.Draw(
                                       A_Button,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, A_Button.Width, A_Button.Height)), Color.White, 0,
                                        new Vector2((float)(A_Button.Width / 2), (float)(A_Button.Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else if (gamePadManager.PS_Button_Layout == true)
                                {
                                    spriteBatch.Draw(
                                        Contour,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), Color.Blue, MathHelper.ToRadians(fContourRotation),
                                        new Vector2((float)(Contour.Width / 2), (float)(Contour.Height / 2)),
                                        1f, SpriteEffects.None, 0);

                                    spriteBatch.Draw(
                                        t2d_Croix_Button,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, A_Button.Width, A_Button.Height)), Color.White, 0,
                                        new Vector2((float)(A_Button.Width / 2), (float)(A_Button.Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.Draw(
                                        Contour,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), Color.Gray, MathHelper.ToRadians(fContourRotation),
                                        new Vector2((float)(Contour.Width / 2), (float)(Contour.Height / 2)),
                                        1f, SpriteEffects.None, 0);

                                    spriteBatch.Draw(
                                            t2d1_Button,
                                        new Vector2((float)((GameState.GameWidth * j) / 5), (float)(GameState.GameHeight / 2)),
                                        new Rectangle?(new Rectangle(0, 0, A_Button.Width, A_Button.Height)), Color.White, 0,
                                        new Vector2((float)(A_Button.Width / 2), (float)(A_Button.Height / 2)),
                                        1f, SpriteEffects.None, 0);
                                }

                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    str1,
                                    new Vector2((float)((GameState.GameWidth * j) / 5) - (Overdriven.spriteFontMenu.MeasureString(str1).X / 2), (GameState.GameHeight / 2) + (A_Button.Height / 2) + (Overdriven.spriteFontMenu.MeasureString(str1).Y / 2) + 8),
                                    Color.White);
                            }
                            else
                            {
                                // With neither keyboard nor a connected pad, the two words are
                                // stacked 20 pixels apart, each centred on the column at 0.8 scale
                                // in dark grey.
                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Not,
                                    new Vector2((float)((GameState.GameWidth * j) / 5), (GameState.GameHeight / 2)),
                                    Color.DarkGray, 0,
                                    new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Not).X / 2,
                                                Overdriven.spriteFontMenu.MeasureString(Strings.Not).Y / 2),
                                                0.8f, SpriteEffects.None, 0);

                                spriteBatch.DrawString(
                                    Overdriven.spriteFontMenu,
                                    Strings.Connected,
                                    new Vector2((float)((GameState.GameWidth * j) / 5), (GameState.GameHeight / 2) + 20),
                                    Color.DarkGray, 0,
                                    new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Connected).X / 2,
                                                Overdriven.spriteFontMenu.MeasureString(Strings.Connected).Y / 2),
                                                0.8f, SpriteEffects.None, 0);
                            }

                            /* ---- Back Layer ------ */

                            spriteBatch.Draw(Overdriven.t2dWhitePixel, new Rectangle((((GameState.GameWidth * j) / 5) - 132), (GameState.GameHeight / 2) - 100 + screenStraitmover, 264, 1), gameManager.player[j].PlayerColor[j]);

                            spriteBatch.End();
                        }
                    }
                }
                /* ------- Footers ---------- */
                if (GameState.State != GameState.STATE_INTRO &&
                    GameState.State != GameState.STATE_IN_GAME &&
                    GameState.State != GameState.STATE_EDITOR &&
                    GameState.State != GameState.STATE_GAME_OVER &&
                    GameState.State != GameState.STATE_STAGE_CLEAR &&
                    GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO)
                {
                    /* Bandeaux de bord */
                    if ((GameState.State != GameState.STATE_MAIN_TITLE) &&
                        (GameState.State != GameState.STATE_END_GAME) &&
                        (GameState.State != GameState.STATE_CREDITS_SOLO) &&
                        (GameState.State != GameState.STATE_CREDITS_END_GAME) &&
                        (GameState.State != GameState.STATE_SHOP) &&
                        (GameState.State != GameState.STATE_ARTWORK_SCREEN) &&
                        (GameState.State != GameState.STATE_NOT_CONNECTED) &&
                        (GameState.State != GameState.STATE_CONNECTING) &&
                        (GameState.State != GameState.STATE_LOADING_SAVES) &&
                        (GameState.State != GameState.STATE_DELETE_SAVES) &&
                        (GameState.State != GameState.STATE_SAVES_DELETED) &&
                        (GameState.State != GameState.STATE_HIGHSCORES) &&
                        (GameState.State != GameState.STATE_ACHIEVEMENTS) &&
                        (GameState.State != GameState.STATE_TIPS) &&
                        (GameState.State != GameState.STATE_WORLD_CREATOR_MENU) &&
                        (GameState.State != GameState.STATE_SOUNDTRACKS_MENU) &&
                        (GameState.State != GameState.STATE_STORY_GAME_MENU) &&
                        (GameState.State != GameState.STATE_UNLOGGED) &&
                        (GameState.State != GameState.STATE_SHIP_CHOICE) &&
                        (GameState.State != GameState.STATE_NOT_CONNECTED) &&
                        (GameState.State != GameState.STATE_CONNECTING) &&
                        (GameState.State != GameState.STATE_SAVES_DELETED) &&
                        (GameState.State != GameState.STATE_DELETE_SAVES))
                    {
                        // The menu bar shows only for states missing from the exclusion list
                        // above. Colour-reflex states use the resolution variant and challenges
                        // their own; everything else uses the standard bar, all inside one
                        // additive batch that is ended straight after.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_1) || (GameState.State == GameState.STATE_COLOR_REFLEX_2) || (GameState.State == GameState.STATE_COLOR_REFLEX_3) || (GameState.State == GameState.STATE_COLOR_REFLEX_4) || (GameState.State == GameState.STATE_COLOR_REFLEX_5) || (GameState.State == GameState.STATE_COLOR_REFLEX_6))
                        {
                            MenuBarDrawResolution(spriteBatch);
                        }
                        else if (GameState.State == GameState.STATE_CHALLENGES)
                        {
                            MenuBarDrawChallenges(spriteBatch);
                        }
                        else
                        {
                            MenuBarDraw(spriteBatch);
                        }
                        spriteBatch.End();
                    }

                    // Button hints along the bottom. The confirm hint on the left depends on the
                    // state, and the Back hint at 16/20 of the width follows for every state that
                    // passes this test.
                    if ((GameState.State != GameState.STATE_MAIN_TITLE) && (GameState.State != GameState.STATE_END_GAME) && (GameState.State != GameState.STATE_UNLOGGED) && (GameState.State != GameState.STATE_NOT_CONNECTED) && (GameState.State != GameState.STATE_CONNECTING) && (GameState.State != GameState.STATE_LOADING_SAVES))
                    {
                        spriteBatch.Begin();
                        // States left out of this list get a plain Ok prompt. The listed states
                        // either get a label of their own in the branches below or no confirm hint
                        // at all.
                        if ((GameState.State != GameState.STATE_TIPS) &&
                            (GameState.State != GameState.STATE_CREDITS_SOLO) &&
                            (GameState.State != GameState.STATE_CREDITS_END_GAME) &&
                            (GameState.State != GameState.STATE_ACHIEVEMENTS) &&
                            (GameState.State != GameState.STATE_SOUNDTRACKS_MENU) &&
                            (GameState.State != GameState.STATE_STORY_GAME_MENU) &&
                            (GameState.State != GameState.STATE_SURVIVOR_GAME_MENU) &&
                            (GameState.State != GameState.STATE_WORLD_CREATOR_MENU) &&
                            (GameState.State != GameState.STATE_HIGHSCORES) &&
                            (GameState.State != GameState.STATE_END_GAME) &&
                            (GameState.State != GameState.STATE_SHIP_CHOICE) &&
                            (GameState.State != GameState.STATE_CONNECTING) &&
                            (GameState.State != GameState.STATE_LOADING_SAVES))
                        {
                            // Player 1's control scheme picks the icon: the space key at 11/20 of
                            // the width at 1.5 scale, or the spinning ring with the A button at
                            // 12/20. Each one has a ShadowColor90 copy 2 pixels right and down; at
                            // 1920 wide the two centres are 1056 and 1152.
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((2 + ((GameState.GameWidth * 11) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Space, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Space).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {

                                spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                // The A button uses a fixed 32 by 32 source cell centred with
                                // origin (16, 16). It is drawn over the ring, whose size comes
                                // from the Contour texture.
                                spriteBatch.Draw(A_Button, new Vector2((2 +((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), A_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                            }

                            // The label sits 40 pixels right of and 16 above the 12/20 point, with
                            // its shadow 2 pixels further right and down. Keyboard uses that point
                            // too, although its key is centred one twentieth further left.
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Ok, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Ok, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);
                        }
                        else if (GameState.State == GameState.STATE_SHIP_CHOICE)
                        {

                            // The confirm hint appears only once at least one of the four players
                            // is active.
                            if (gameManager.player[1].IsActive == true || gameManager.player[2].IsActive == true || gameManager.player[3].IsActive == true || gameManager.player[4].IsActive == true)
                            {
                                if (gameManager.player[1].Controls == "Keyboard")
                                {
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((2 + ((GameState.GameWidth * 11) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Space, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Space).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y / 2), 1, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                    spriteBatch.Draw(A_Button, new Vector2((2 +((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                    spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), A_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                    spriteBatch.Draw(A_Button, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                                }

                                // Start is shown when every slot is either ready or inactive, and
                                // Ready otherwise. For example, player 1 active and ready with
                                // player 2 active but not ready gives Ready; once player 2 is
                                // ready, or leaves, it becomes Start.
                                if ((gameManager.player[1].IsReady == true || gameManager.player[1].IsActive == false) &&
                                    (gameManager.player[2].IsReady == true || gameManager.player[2].IsActive == false) &&
                                    (gameManager.player[3].IsReady == true || gameManager.player[3].IsActive == false) &&
                                    (gameManager.player[4].IsReady == true || gameManager.player[4].IsActive == false))
                                {
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Start, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Start, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                                }
                                else
                                {
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Ready, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Ready, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                                }
                            }
                        }
                        else if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
                        {
                            // Soundtracks use the same icon logic, with PLAY_MUSIC as the label.
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((2 + ((GameState.GameWidth * 11) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Space, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Space).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((2 +((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), A_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                            }

                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.PLAY_MUSIC, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.PLAY_MUSIC, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);
                        }
                        else if ((GameState.State == GameState.STATE_STORY_GAME_MENU) ||
                                 (GameState.State == GameState.STATE_SURVIVOR_GAME_MENU) || (GameState.State == GameState.STATE_SHIP_CHOICE))
                        {
                            // The story and survivor menus get the Start label here; the world
                            // creator below gets Edit.
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((2 + ((GameState.GameWidth * 11) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Space, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Space).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((2 +((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), A_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                            }

                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Start, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Start, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);
                        }
                        else if (GameState.State == GameState.STATE_WORLD_CREATOR_MENU)
                        {
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((2 + ((GameState.GameWidth * 11) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, (t2dComputerSpaceKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Space, new Vector2(((GameState.GameWidth * 11) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Strings.Space).X / 2, Overdriven.spriteFontMenu.MeasureString(Strings.Space).Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((2 +((GameState.GameWidth * 12) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), A_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(A_Button, new Vector2((((GameState.GameWidth * 12) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                            }

                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Edit, new Vector2((((GameState.GameWidth * 12) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Edit, new Vector2((((GameState.GameWidth * 12) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);
                        }

                        // Back hint: the Esc key in the small font for keyboard, otherwise the
                        // ring and the B button, both at 16/20 of the width.
                        if (gameManager.player[1].Controls == "Keyboard")
                        {
                            spriteBatch.Draw(t2dComputerKey, new Vector2((2 + ((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, (t2dComputerKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                            spriteBatch.Draw(t2dComputerKey, new Vector2(((GameState.GameWidth * 16) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, (t2dComputerKey.Height / 2)), 1.5f, SpriteEffects.None, 0);
                            spriteBatch.DrawString(Overdriven.spriteFontLittle, Strings.Esc, new Vector2(((GameState.GameWidth * 16) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontLittle.MeasureString(Strings.Esc).X / 2, Overdriven.spriteFontLittle.MeasureString(Strings.Esc).Y / 2), 1, SpriteEffects.None, 0);
                        }
                        else
                        {

                            spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                            spriteBatch.Draw(B_Button, new Vector2((2 +((GameState.GameWidth * 16) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                            spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 16) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), B_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                            spriteBatch.Draw(B_Button, new Vector2((((GameState.GameWidth * 16) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                        }

                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Back, new Vector2((((GameState.GameWidth * 16) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Strings.Back, new Vector2((((GameState.GameWidth * 16) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), textOnBorderColor);

                        spriteBatch.End();
                    }

                    /* Press Enter */
                    if ((GameState.State == GameState.STATE_MAIN_TITLE))
                    {
                        // Title screen: the logo shadows go down first, then the Press Enter or
                        // Press Any Button text, then the logo itself in a second batch so that it
                        // lands on top of both.
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                        // The two shadow copies are offset by 10 and 15 pixels from the screen
                        // centre, which gives a thicker shadow than a single copy would.
                        spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2)) + 10), (((GameState.GameHeight / 2)) + 10)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), ShadowColor90, MathHelper.ToRadians(0),
                                               new Vector2(t2dLogo.Width / 2,
                                                           (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                        spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2)) + 15), (((GameState.GameHeight / 2)) + 15)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), ShadowColor90, MathHelper.ToRadians(0),
                                                   new Vector2(t2dLogo.Width / 2,
                                                               (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                        // Keyboard users are told to press Enter and others to press any button.
                        // The text is centred at 7/10 of the height and scaled by 1 + MenuBarAlpha
                        // / 10000, with GhostWhite and LightSkyBlue as its two colours.
                        if (gameManager.player[1].IsKeyboard == true)
                        {
                            MessageText.DrawBIG_Lighting_Text(spriteBatch,
                            Overdriven.spriteFontMenu, soundManager, gameTime,
                            Strings.Press_Enter, rndGen,
                            new Vector2((((GameState.GameWidth / 2))), (((GameState.GameHeight * 7) / 10))),
                            MenuBarAlpha, Color.GhostWhite, Color.LightSkyBlue,
                            1 + (MenuBarAlpha / 10000f), false, true);
                        }
                        else
                        {
                            MessageText.DrawBIG_Lighting_Text(spriteBatch,
                            Overdriven.spriteFontMenu, soundManager, gameTime,
                            Strings.Press_Any_Button, rndGen,
                            new Vector2((((GameState.GameWidth / 2))), (((GameState.GameHeight * 7) / 10))),
                            MenuBarAlpha, Color.GhostWhite, Color.LightSkyBlue,
                            1 + (MenuBarAlpha / 10000f), false, true);
                        }

                        // With Deferred sorting nothing reaches the screen until End. Ending here
                        // pushes out the shadows and the text before the logo batch starts, which
                        // keeps the logo above them.
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                        // The logo's grey level is MenuBarAlpha / 2 + 200: 0 gives 200 and 110
                        // gives 255, and larger values clamp at 255 in the Color constructor.
                        spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2))), (((GameState.GameHeight / 2)))), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)),
                                                  new Color((MenuBarAlpha / 2) + 200,
                                                                        (MenuBarAlpha / 2) + 200,
                                                                        (MenuBarAlpha / 2) + 200, 255), MathHelper.ToRadians(0),
                                               new Vector2(t2dLogo.Width / 2,
                                                           (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                        spriteBatch.End();
                    }

                    /* Titres de menus */
                    if ((GameState.State == GameState.STATE_MAIN_MENU) ||
                        (GameState.State == GameState.STATE_MUSIC_GAME_MENU) || (GameState.State == GameState.STATE_SURVIVOR_GAME_MENU) || (GameState.State == GameState.STATE_PAUSE) ||
                        (GameState.State == GameState.STATE_OPTIONS) || (GameState.State == GameState.STATE_INTERFACE_OPTIONS) || (GameState.State == GameState.STATE_START_GAME_MENU) || (GameState.State == GameState.STATE_CONTROLLER_SCREEN) || (GameState.State == GameState.STATE_VIDEO) || (GameState.State == GameState.STATE_SCREEN_RESOLUTIONS) || (GameState.State == GameState.STATE_TIPS) || (GameState.State == GameState.STATE_AUDIO) || (GameState.State == GameState.STATE_CHALLENGES) || (GameState.State == GameState.STATE_MINIGAMES_MENU) || (GameState.State == GameState.STATE_COLOR_REFLEX_1) || (GameState.State == GameState.STATE_COLOR_REFLEX_2) || (GameState.State == GameState.STATE_COLOR_REFLEX_3) || (GameState.State == GameState.STATE_COLOR_REFLEX_4) || (GameState.State == GameState.STATE_COLOR_REFLEX_5) || (GameState.State == GameState.STATE_COLOR_REFLEX_6) ||
                        (GameState.State == GameState.STATE_ONLINE_GAME))
                    {
                        // Lists for the generic menus. Colour-reflex menus use the left column,
                        // tips show a page of control art, challenges a right-aligned list with
                        // completion marks, and every other listed state a centred column.
                        spriteBatch.Begin();
                        if ((GameState.State == GameState.STATE_COLOR_REFLEX_1) || (GameState.State == GameState.STATE_COLOR_REFLEX_2) || (GameState.State == GameState.STATE_COLOR_REFLEX_3) || (GameState.State == GameState.STATE_COLOR_REFLEX_4) || (GameState.State == GameState.STATE_COLOR_REFLEX_5) || (GameState.State == GameState.STATE_COLOR_REFLEX_6))
                        {
                            // Rows 1 to MaxChoice go in the left column. The selected row gets
                            // t2dMenuSlot2 placed 4 pixels above the shadow row's centre and
                            // pulses in scale; other rows are drawn only while k is below 20.
                            for (k = 1; k <= MaxChoice; k++)
                            {
                                /* Texte choix Left */
                                if (Choice == k)
                                {
                                    drawerVector.Y = vLeftMenuTextShadow[k].Y - t2dMenuSlot2.Height / 2 - 4;
                                    drawerVector.X = vLeftMenuText[k].X - t2dMenuSlot2.Width / 2;
                                    spriteBatch.Draw(t2dMenuSlot2, drawerVector, SelectedColor);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vLeftMenuTextShadow[k], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vLeftMenuText[k], Lines[k].Selected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                }
                                else if (k < 20)
                                {
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vLeftMenuTextShadow[k], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vLeftMenuText[k], Lines[k].Unselected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                }
                            }
                        }
                        else if (GameState.State == GameState.STATE_TIPS)
                        {
                            if (GameState.ForceQuatreTiers == true)
                            {
                                // ForceQuatreTiers switches to the mini font and moves every tip
                                // label 224 pixels left and 23 pixels up. The label coordinates
                                // below are fixed screen positions, laid out to match tip images
                                // that are centred on screen.
                                RatioTIps_X = 224;
                                RatioTIps_Y = 23;
                                tipSpriteFont = Overdriven.miniSpriteFont;
                            }
                            else
                            {
                                RatioTIps_X = 0;
                                RatioTIps_Y = 0;
                                tipSpriteFont = Overdriven.spriteFontLittle;
                            }

                            // iPage 1 to 4 picks the tip image and its labels. Any other value
                            // draws no image and no labels, only the page counter.
                            if (iPage == 1)
                            {
                                // Each tip image is centred by taking half its size away from half
                                // the game size, so a 1280 by 720 image in a 1920 by 1080 game
                                // starts at (320, 180).
                                spriteBatch.Draw(t2dTips04, new Vector2(GameState.GameWidth / 2 - t2dTips04.Width / 2, GameState.GameHeight / 2 - t2dTips04.Height / 2), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Shot_Bullets, new Vector2(530 - RatioTIps_X, 325 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Shot_Beam, new Vector2(530 - RatioTIps_X, 370 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Smartbomb, new Vector2(530 - RatioTIps_X, 415 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Move_The_Ship, new Vector2(530 - RatioTIps_X, 555 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Switch_The_Color, new Vector2(1075 - RatioTIps_X, 325 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Pause, new Vector2(1075 - RatioTIps_X, 370 - RatioTIps_Y), Color.White);
                            }
                            else if (iPage == 2)
                            {
                                spriteBatch.Draw(t2dTips01, new Vector2(GameState.GameWidth / 2 - t2dTips01.Width / 2, GameState.GameHeight / 2 - t2dTips01.Height / 2), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Shot_Bullets, new Vector2(530 - RatioTIps_X, 325 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Shot_Beam, new Vector2(530 - RatioTIps_X, 370 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Smartbomb, new Vector2(530 - RatioTIps_X, 415 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Move_The_Ship, new Vector2(530 - RatioTIps_X, 555 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Switch_The_Color, new Vector2(1075 - RatioTIps_X, 325 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Switch_The_Color, new Vector2(1075 - RatioTIps_X, 370 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Pause, new Vector2(1075 - RatioTIps_X, 415 - RatioTIps_Y), Color.White);
                            }
                            else if (iPage == 3)
                            {
                                spriteBatch.Draw(t2dTips02, new Vector2(GameState.GameWidth / 2 - t2dTips02.Width / 2, GameState.GameHeight / 2 - t2dTips02.Height / 2), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Waves_Fire, new Vector2(455 - RatioTIps_X, 300 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Quint_Fire, new Vector2(455 - RatioTIps_X, 380 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Energy, new Vector2(455 - RatioTIps_X, 450 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Smartbomb, new Vector2(455 - RatioTIps_X, 520 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Alien_Artifacts, new Vector2(925 - RatioTIps_X, 300 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Life, new Vector2(925 - RatioTIps_X, 380 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Space_Cow, new Vector2(925 - RatioTIps_X, 450 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Bonus_Star, new Vector2(925 - RatioTIps_X, 520 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Silver_Star, new Vector2(925 - RatioTIps_X, 610 - RatioTIps_Y), Color.White);
                            }
                            else if (iPage == 4)
                            {
                                spriteBatch.Draw(t2dTips03, new Vector2(GameState.GameWidth / 2 - t2dTips03.Width / 2, GameState.GameHeight / 2 - t2dTips03.Height / 2), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.This_Block_Can_Change, new Vector2(795 - RatioTIps_X, 390 - RatioTIps_Y), Color.White);
                                spriteBatch.DrawString(tipSpriteFont, Strings.This_Block_Cannot_Change, new Vector2(795 - RatioTIps_X, 540 - RatioTIps_Y), Color.White);
                            }

                            if (gameManager.player[1].IsKeyboard == true)
                            {
                                // The page counter joins Page_, iPage and "/4", drawn at 4/20 of
                                // the width and 17/20 of the height with a shadow 2 pixels right
                                // and down.
                                spriteBatch.DrawString(tipSpriteFont, Strings.Page_ + iPage.ToString() + "/4", new Vector2((((GameState.GameWidth * 4) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Page_ + iPage.ToString() + "/4", new Vector2((((GameState.GameWidth * 4) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                            }
                            else
                            {
                                spriteBatch.DrawString(tipSpriteFont, Strings.Page_ + iPage.ToString() + "/4", new Vector2((((GameState.GameWidth * 4) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                spriteBatch.DrawString(tipSpriteFont, Strings.Page_ + iPage.ToString() + "/4", new Vector2((((GameState.GameWidth * 4) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                            }
                        }
                        else if (GameState.State == GameState.STATE_CHALLENGES)
                        {
                            for (k = 1; k <= MaxChoice; k++)
                            {
                                // Challenges: rows 1 to MaxChoice, on page 1 only. An origin X of
                                // width − 280 puts each row's right edge 280 pixels right of
                                // vCenterMenuText3 at scale 1, so rows of any length end flush; a
                                // 200-pixel row starts 80 pixels right of the point.
                                if (iPage == 1)
                                {
                                    /* Texte choix Left */
                                    if (Choice == k)
                                    {
                                        // The selected row's slot is centred on the
                                        // vCenterMenuText3 point itself, not on the right-aligned
                                        // text.
                                        drawerVector.Y = vCenterMenuText3[k].Y - t2dMenuSlot3.Height / 2;
                                        drawerVector.X = vCenterMenuText3[k].X - t2dMenuSlot3.Width / 2;
                                        spriteBatch.Draw(t2dMenuSlot3, drawerVector, SelectedColor);
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[k].Str, vCenterMenuTextShadow3[k], ShadowColor90, 0, new Vector2(-280 + (Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).X), Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[k].Str, vCenterMenuText3[k], Lines[k].Selected, 0, new Vector2(-280 + (Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).X), Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                    }
                                    else if (k < 8)
                                    {
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[k].Str, vCenterMenuTextShadow3[k], ShadowColor90, 0, new Vector2(-280 + (Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).X), Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).Y / 2), 1, SpriteEffects.None, 0);
                                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[k].Str, vCenterMenuText3[k], Lines[k].Unselected, 0, new Vector2(-280 + (Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).X), Overdriven.spriteFontLittle.MeasureString(Lines[k].Str).Y / 2), 1, SpriteEffects.None, 0);
                                    }
                                    // Lines[8] is drawn at the bottom-left in sky blue, once for
                                    // every row of the loop, always at the same spot.
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[8].Str, new Vector2(((GameState.GameWidth / 40) + 2), (((GameState.GameHeight * 17) / 20) + 2)), ShadowColor90);
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Lines[8].Str, new Vector2(((GameState.GameWidth / 40)), (((GameState.GameHeight * 17) / 20))), Color.SkyBlue);

                                    // The completion mark's origin is the bottom centre of the
                                    // icon, so its base sits on vRightMenuText[k]; under
                                    // ForceQuatreTiers it is moved 32 pixels to the right.
                                    drawerVector.Y = vRightMenuText[k].Y;

                                    if (GameState.ForceQuatreTiers == true)
                                    {
                                        drawerVector.X = vRightMenuText[k].X + 32f;
                                    }
                                    else
                                    {
                                        drawerVector.X = vRightMenuText[k].X;
                                    }

                                    // Challenges[k] selects the OK mark, whose alpha follows
                                    // MenuBarAlpha, or the opaque dark NotOK mark.
                                    if (savesAndAchievements.Challenges[k] == true)
                                    {
                                        spriteBatch.Draw(t2dOK, drawerVector,
                                                     new Rectangle?(new Rectangle(0, 0, t2dOK.Width, t2dOK.Height)), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, t2dOK.Height), 1f,
                                                               SpriteEffects.None, 0);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(t2dNotOK, drawerVector,
                                                     new Rectangle?(new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height)), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, t2dNotOK.Height), 1f,
                                                               SpriteEffects.None, 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Generic centred menus: rows 1 to MaxChoice on page 1, each centred
                            // on vCenterMenuText. The selected row gets t2dMenuSlot2 centred
                            // across the screen and a scale pulse, while unselected rows are drawn
                            // only up to index 8.
                            for (k = 1; k <= MaxChoice; k++)
                            {
                                if (iPage == 1)
                                {
                                    /* Texte choix Left */
                                    if (Choice == k)
                                    {
                                        drawerVector.Y = vCenterMenuText[k].Y - t2dMenuSlot2.Height / 2;
                                        drawerVector.X = (GameState.GameWidth / 2) - t2dMenuSlot2.Width / 2;
                                        spriteBatch.Draw(t2dMenuSlot2, drawerVector, SelectedColor);
                                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vCenterMenuTextShadow[k], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vCenterMenuText[k], Lines[k].Selected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1f + (MenuBarAlpha / 10000f), SpriteEffects.None, 0);
                                    }
                                    else if (k <= 8)
                                    {
                                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vCenterMenuTextShadow[k], ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Lines[k].Str, vCenterMenuText[k], Lines[k].Unselected, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(Lines[k].Str.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                    }
                                }
                            }

                            // In the minigames menu with row 7 highlighted, a hint is shown at row
                            // 8's position until END_OF_THE_UNIVERSE has been earned.
                            if ((GameState.State == GameState.STATE_MINIGAMES_MENU) && (Choice == 7))
                            {
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.END_OF_THE_UNIVERSE])
                                {
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Strings.YOU_MUST_FINISH_THE_STORY_MODE, vCenterMenuTextShadow[8], ShadowColor90, 0, new Vector2(Overdriven.spriteFontLittle.MeasureString(Strings.YOU_MUST_FINISH_THE_STORY_MODE.ToString()).X / 2, Overdriven.spriteFontLittle.MeasureString(Strings.YOU_MUST_FINISH_THE_STORY_MODE.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Strings.YOU_MUST_FINISH_THE_STORY_MODE, vCenterMenuText[8], Color.GhostWhite, 0, new Vector2(Overdriven.spriteFontLittle.MeasureString(Strings.YOU_MUST_FINISH_THE_STORY_MODE.ToString()).X / 2, Overdriven.spriteFontLittle.MeasureString(Strings.YOU_MUST_FINISH_THE_STORY_MODE.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                                }
                            }
                        }
                        spriteBatch.End();
                    }

                    /* ---------------- Soundtracks Main Menu  ---------------- */
                    if (GameState.State == GameState.STATE_SOUNDTRACKS_MENU)
                    {
                        if (Choice == 1)
                        {
                            sAchievmentsDescription = "Main Theme";
                        }
                        else if (Choice == 2)
                        {
                            sAchievmentsDescription = "The Space Station";
                        }
                        else if (Choice == 3)
                        {
                            sAchievmentsDescription = "Conviction";
                        }
                        else if (Choice == 4)
                        {
                            sAchievmentsDescription = "The Hero Of The Situation";
                        }
                        else if (Choice == 5)
                        {
                            sAchievmentsDescription = "Mysterious Place";
                        }
                        else if (Choice == 6)
                        {
                            sAchievmentsDescription = "Rock'n'Roll Destruction";
                        }
                        else if (Choice == 7)
                        {
                            sAchievmentsDescription = "I See The Light";
                        }
                        else if (Choice == 8)
                        {
                            sAchievmentsDescription = "The Stress Zone";
                        }
                        else if (Choice == 9)
                        {
                            sAchievmentsDescription = "Bosses Theme";
                        }
                        else if (Choice == 10)
                        {
                            sAchievmentsDescription = "Asteroids Rush";
                        }
                        else if (Choice == 11)
                        {
                            sAchievmentsDescription = "Main Theme - The End";
                        }
                        else if (Choice == 12)
                        {
                            sAchievmentsDescription = "Main Theme - Stage Clear";
                        }
                        else if (Choice == 13)
                        {
                            sAchievmentsDescription = "Classical Attack 01";
                        }
                        else if (Choice == 14)
                        {
                            sAchievmentsDescription = "Back To The Light";
                        }
                        else if (Choice == 15)
                        {
                            sAchievmentsDescription = "Back To The Sea";
                        }

                        spriteBatch.Begin();

                        /* Choix du menu */
                        for (i = 1; i <= MaxChoice; i++)
                        {
                            // Every track slot gets an empty icon with a shadow, plus its number.
                            // Numbers below 10 get a leading zero, so 7 reads "07" and 12 reads
                            // "12".
                            spriteBatch.Draw(t2dIconEmpty, vIconPlaceShadow[i], new Rectangle?(new Rectangle(0, 0, t2dIconEmpty.Width, t2dIconEmpty.Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dIconEmpty.Width / 2, (t2dIconEmpty.Height / 2)), 1, SpriteEffects.None, 0);
                            spriteBatch.Draw(t2dIconEmpty, vIconPlace[i], new Rectangle?(new Rectangle(0, 0, t2dIconEmpty.Width, t2dIconEmpty.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dIconEmpty.Width / 2, (t2dIconEmpty.Height / 2)), 1, SpriteEffects.None, 0);

                            if (i < 10)
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, "0" + i.ToString(), vIconPlace[i], StringColor01, MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString("0" + i.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString("0" + i.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, i.ToString(), vIconPlace[i], StringColor01, MathHelper.ToRadians(0), new Vector2(Overdriven.spriteFontMenu.MeasureString(i.ToString()).X / 2, Overdriven.spriteFontMenu.MeasureString(i.ToString()).Y / 2), 1, SpriteEffects.None, 0);
                            }
                        }

                        // The selector frame is drawn after all the numbers, over the icon at
                        // vIconPlace[Choice], so it sits on top.
                        spriteBatch.Draw(t2dIconSelector, vIconPlace[Choice], new Rectangle?(new Rectangle(0, 0, t2dIconSelector.Width, t2dIconSelector.Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dIconSelector.Width / 2, (t2dIconSelector.Height / 2)), 1, SpriteEffects.None, 0);

                        /* Texte Achievements Descriptions */
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, sAchievmentsDescription, new Vector2(((GameState.GameWidth / 2) + 10), ((GameState.GameHeight * 4 / 10 + 10))), ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(sAchievmentsDescription).X / 2, Overdriven.spriteFontMenu.MeasureString(sAchievmentsDescription).Y / 2), 1, SpriteEffects.None, 0);
                        // The track title is centred at half the width and four tenths of the
                        // height in SelectedColor, over a shadow 10 pixels right and down.
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, sAchievmentsDescription, new Vector2(((GameState.GameWidth / 2)), ((GameState.GameHeight * 4 / 10))), SelectedColor, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(sAchievmentsDescription).X / 2, Overdriven.spriteFontMenu.MeasureString(sAchievmentsDescription).Y / 2), 1, SpriteEffects.None, 0);
                        spriteBatch.End();
                    }

                    /* ---------------- Achievements Main Menu  ---------------- */
                    if (GameState.State == GameState.STATE_ACHIEVEMENTS)
                    {
                        // Any exception raised while building or drawing the achievements page is
                        // caught and dropped, and the method goes on with the next section.
                        try
                        {
                            /* Choix du menu */
                            /* Achievements Descriptions */
                            if (iPage == 1)
                            {
                                // Titles come from Choice and iPage together: page 1 covers
                                // choices 1 to 20 and page 2 choices 1 to 14. Any other pair keeps
                                // the previous AchievementTitle.
                                if (Choice == 1)
                                {
                                    AchievementTitle = "End Of The Universe";
                                }
                                else if (Choice == 2)
                                {
                                    AchievementTitle = "Time Commander";
                                }
                                else if (Choice == 3)
                                {
                                    AchievementTitle = "Anti-Bomb Ship";
                                }
                                else if (Choice == 4)
                                {
                                    AchievementTitle = "Immortal";
                                }
                                else if (Choice == 5)
                                {
                                    AchievementTitle = "Asteroids Challenger";
                                }
                                else if (Choice == 6)
                                {
                                    AchievementTitle = "Time Master";
                                }
                                else if (Choice == 7)
                                {
                                    AchievementTitle = "valiant knight";
                                }
                                else if (Choice == 8)
                                {
                                    AchievementTitle = "Threatened Species";
                                }
                                else if (Choice == 9)
                                {
                                    AchievementTitle = "The Cowlector";
                                }
                                else if (Choice == 10)
                                {
                                    AchievementTitle = "15 Alien Artifacts";
                                }
                                else if (Choice == 11)
                                {
                                    AchievementTitle = "All The 35 Alien Artifacts";
                                }
                                else if (Choice == 12)
                                {
                                    AchievementTitle = "1st Hardcore Gamer Degree";
                                }
                                else if (Choice == 13)
                                {
                                    AchievementTitle = "2nd Hardcore Gamer Degree";
                                }
                                else if (Choice == 14)
                                {
                                    AchievementTitle = "3rd Hardcore Gamer Degree";
                                }
                                else if (Choice == 15)
                                {
                                    AchievementTitle = "4th Hardcore Gamer Degree";
                                }
                                else if (Choice == 16)
                                {
                                    AchievementTitle = "5th Hardcore Gamer Degree";
                                }
                                else if (Choice == 17)
                                {
                                    AchievementTitle = "6th Hardcore Gamer Degree";
                                }
                                else if (Choice == 18)
                                {
                                    AchievementTitle = "7th Hardcore Gamer Degree";
                                }
                                else if (Choice == 19)
                                {
                                    AchievementTitle = "Th3 H4rdC0r3 g4m3r";
                                }
                                else if (Choice == 20)
                                {
                                    AchievementTitle = "Overdriven";
                                }
                            }
                            else if (iPage == 2)
                            {
                                if (Choice == 1)
                                {
                                    AchievementTitle = "Color Reflex 1 Resolved";
                                }
                                else if (Choice == 2)
                                {
                                    AchievementTitle = "Color Reflex 2 Resolved";
                                }
                                else if (Choice == 3)
                                {
                                    AchievementTitle = "Color Reflex 3 Resolved";
                                }
                                else if (Choice == 4)
                                {
                                    AchievementTitle = "Color Reflex 4 Resolved";
                                }
                                else if (Choice == 5)
                                {
                                    AchievementTitle = "Line Scorer";
                                }
                                else if (Choice == 6)
                                {
                                    AchievementTitle = "Nightmare's Slave";
                                }
                                else if (Choice == 7)
                                {
                                    AchievementTitle = "Nightmare's Survivor";
                                }
                                else if (Choice == 8)
                                {
                                    AchievementTitle = "Nightmare's Apprentice";
                                }
                                else if (Choice == 9)
                                {
                                    AchievementTitle = "Nightmare's Soldier";
                                }
                                else if (Choice == 10)
                                {
                                    AchievementTitle = "Nightmare's Conqueror";
                                }
                                else if (Choice == 11)
                                {
                                    AchievementTitle = "Nightmare's Master";
                                }
                                else if (Choice == 12)
                                {
                                    AchievementTitle = "Nightmare's Lord";
                                }
                                else if (Choice == 13)
                                {
                                    AchievementTitle = "Nightmare's God";
                                }
                                else if (Choice == 14)
                                {
                                    AchievementTitle = "Overdriven Reloaded";
                                }
                            }

                            spriteBatch.Begin();

                            // Page 1 shows achievements 1 to 20 in icon slots 1 to 20; page 2
                            // shows 21 to 34 in slots 1 to 14 (k − 20). Every icon is drawn in
                            // ShadowColor90 at its shadow slot, and only unlocked ones get a white
                            // copy, so locked achievements show as a shadow only.
                            if (iPage == 1)
                            {
                                for (k = 1; k < 21; k++)
                                {
                                    spriteBatch.Draw(t2dAchievements[k], vIconPlaceShadow[k], new Rectangle?(new Rectangle(0, 0, t2dAchievements[k].Width, t2dAchievements[k].Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dAchievements[k].Width / 2, (t2dAchievements[k].Height / 2)), 1, SpriteEffects.None, 0);

                                    if (savesAndAchievements.Achievements[k] == true)
                                    {
                                        spriteBatch.Draw(t2dAchievements[k], vIconPlace[k], new Rectangle?(new Rectangle(0, 0, t2dAchievements[k].Width, t2dAchievements[k].Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dAchievements[k].Width / 2, (t2dAchievements[k].Height / 2)), 1, SpriteEffects.None, 0);
                                    }
                                }
                            }
                            else if (iPage == 2)
                            {
                                for (k = 21; k < 35; k++)
                                {
                                    spriteBatch.Draw(t2dAchievements[k], vIconPlaceShadow[k - 20], new Rectangle?(new Rectangle(0, 0, t2dAchievements[k].Width, t2dAchievements[k].Height)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(t2dAchievements[k].Width / 2, (t2dAchievements[k].Height / 2)), 1, SpriteEffects.None, 0);

                                    if (savesAndAchievements.Achievements[k] == true)
                                    {
                                        spriteBatch.Draw(t2dAchievements[k], vIconPlace[k - 20], new Rectangle?(new Rectangle(0, 0, t2dAchievements[k].Width, t2dAchievements[k].Height)), Color.White, MathHelper.ToRadians(0), new Vector2(t2dAchievements[k].Width / 2, (t2dAchievements[k].Height / 2)), 1, SpriteEffects.None, 0);
                                    }
                                }
                            }

                            /* Texte Achievements Descriptions */
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, "Description : ", new Vector2(((GameState.GameWidth / 20) + 10), (((GameState.GameHeight * 17) / 20) + 10)), ShadowColor90);
                            // The description label sits at 1/20 of the width and the text itself
                            // at 4/20, both at 17/20 of the height, with shadows 10 pixels right
                            // and down.
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, "Description : ", new Vector2(((GameState.GameWidth / 20)), (((GameState.GameHeight * 17) / 20))), Color.GhostWhite);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, sAchievmentsDescription, new Vector2((((GameState.GameWidth * 4) / 20) + 10), (((GameState.GameHeight * 17) / 20) + 10)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, sAchievmentsDescription, new Vector2((((GameState.GameWidth * 4) / 20)), (((GameState.GameHeight * 17) / 20))), Color.GhostWhite);

                            // The page counter reads "/2", matching the two pages drawn above.
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, "Page : " + iPage.ToString() + " /2", new Vector2(((GameState.GameWidth * 17) / 20) + 10, (((GameState.GameHeight * 5) / 20) + 10)), ShadowColor90);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, "Page : " + iPage.ToString() + " /2", new Vector2(((GameState.GameWidth * 17) / 20), (((GameState.GameHeight * 5) / 20))), Color.GhostWhite);

                            /* --- Achievements Title --- */
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, AchievementTitle, new Vector2(((GameState.GameWidth / 2) + 10), ((GameState.GameHeight * 4 / 10 + 10))), ShadowColor90, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(AchievementTitle).X / 2, Overdriven.spriteFontMenu.MeasureString(AchievementTitle).Y / 2), 1, SpriteEffects.None, 0);
                            // The title is centred at half the width and four tenths of the
                            // height, in SelectedColor, over a shadow 10 pixels right and down.
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, AchievementTitle, new Vector2(((GameState.GameWidth / 2)), ((GameState.GameHeight * 4 / 10))), SelectedColor, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString(AchievementTitle).X / 2, Overdriven.spriteFontMenu.MeasureString(AchievementTitle).Y / 2), 1, SpriteEffects.None, 0);
                            spriteBatch.End();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    /* ---------------- Scores and Challenges Achievements  ---------------- */

                    if (((GameState.State == GameState.STATE_STORY_GAME_MENU)) ||
                        ((GameState.State == GameState.STATE_HIGHSCORES) && (iPage == 1)) ||
                        ((GameState.State == GameState.STATE_HIGHSCORES) && (iPage == 4)))
                    {
                        // The story menu and highscores pages 1 and 4 get an X-button hint at 3/20
                        // of the width. Exceptions inside the try are caught and ignored, and the
                        // End after it still runs.
                        spriteBatch.Begin();

                        try
                        {
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                // The keyboard key is cut from a fixed 32 by 32 cell with origin
                                // (16, 16) at 1.5 scale, so it covers 48 by 48 pixels, with the
                                // letter X centred on it.
                                spriteBatch.Draw(t2dComputerKey, new Vector2((2 + ((GameState.GameWidth * 3) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.Draw(t2dComputerKey, new Vector2(((GameState.GameWidth * 3) / 20), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1.5f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, "X", new Vector2(((GameState.GameWidth * 3) / 20), (((GameState.GameHeight * 17) / 20))), Color.Gray, 0, new Vector2(Overdriven.spriteFontMenu.MeasureString("X").X / 2, Overdriven.spriteFontMenu.MeasureString("X").Y / 2), 1, SpriteEffects.None, 0);
                            }
                            else
                            {

                                spriteBatch.Draw(Contour, new Vector2((2 + ((GameState.GameWidth * 3) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), ShadowColor90, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(X_Button, new Vector2((2 +((GameState.GameWidth * 3) / 20)), (2 +((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), ShadowColor90, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);

                                spriteBatch.Draw(Contour, new Vector2((((GameState.GameWidth * 3) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, Contour.Width, Contour.Height)), X_Contour_Color, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, (Contour.Height / 2)), 1f, SpriteEffects.None, 0);
                                spriteBatch.Draw(X_Button, new Vector2((((GameState.GameWidth * 3) / 20)), (((GameState.GameHeight * 17) / 20))), new Rectangle?(new Rectangle(0, 0, 32, 32)), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                            }

                            // On highscores page 4 the hint label is s_Manic_ContinuesOrScores; on
                            // the other pages that reach here it is s_dfficulty.
                            if ((GameState.State == GameState.STATE_HIGHSCORES) && (iPage == 4))
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, s_Manic_ContinuesOrScores, new Vector2((((GameState.GameWidth * 3) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, s_Manic_ContinuesOrScores, new Vector2((((GameState.GameWidth * 3) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                            }
                            else
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, s_dfficulty, new Vector2((((GameState.GameWidth * 3) / 20) + 42), (((GameState.GameHeight * 17) / 20) - 14)), ShadowColor90);
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, s_dfficulty, new Vector2((((GameState.GameWidth * 3) / 20) + 40), (((GameState.GameHeight * 17) / 20) - 16)), Color.GhostWhite);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        spriteBatch.End();
                    }

                    if ((GameState.State == GameState.STATE_HIGHSCORES))
                    {
                        // drawHighscores is called with no batch open.
                        drawHighscores(spriteBatch, savesAndAchievements, gameManager, gameTime);
                    }
                    else if ((GameState.State == GameState.STATE_END_GAME) || (GameState.State == GameState.STATE_CREDITS_SOLO) || (GameState.State == GameState.STATE_CREDITS_END_GAME))
                    {
                        // End game and credits: TextsX is set to a fifth of the width, and
                        // YEndTexts drops by one per drawn frame until it reaches −2000. The
                        // scroll speed is therefore tied to the frame rate: at 60 frames per
                        // second, 200 steps take about 3.3 seconds.
                        TextsX = GameState.GameWidth / 5;

                        if (YEndTexts > -2000)
                        {
                            YEndTexts--;
                        }
                        else
                        {
                            // At the bottom of the scroll the credits wrap back to
                            // DefaultEndTextsY. The end-game state instead resets to 500 below
                            // that value, jumps to the main menu and records the title as
                            // LastState.
                            if ((GameState.State == GameState.STATE_CREDITS_SOLO) || (GameState.State == GameState.STATE_CREDITS_END_GAME))
                            {
                                YEndTexts = DefaultEndTextsY;
                            }
                            else
                            {
                                YEndTexts = DefaultEndTextsY - 500;
                                GameState.State = GameState.STATE_MAIN_MENU;
                                LastState = GameState.STATE_MAIN_TITLE;
                            }
                        }
                        // This test reads the state after the possible change above, so on the
                        // frame the end game hands over to the main menu this block no longer
                        // runs.
                        if (GameState.State == GameState.STATE_END_GAME)
                        {
                            /* 4 Last Stories Lines  */
                            gameManager.storyText.Draw(spriteBatch, gameTime, false);
                            // storyText is drawn before this Begin, with no batch open. The centre
                            // text, and the AlienText image on its single frame, go into the batch
                            // opened here.
                            spriteBatch.Begin();

                            gameManager.CenterText.Draw(spriteBatch, Overdriven.spriteFontMenu, Overdriven.spriteFontMenu, Overdriven.spriteFontMenu, Overdriven.t2dWhitePixel, gameTime);

                            // Story beats fire on exact YEndTexts values, every 200 steps from
                            // 1000 down to −600. Because the value falls by one each frame, each
                            // beat runs on exactly one frame per pass, provided the scroll started
                            // above it.
                            if (YEndTexts == 1000)
                            {
                                gameManager.StoryTelling(Strings.EndGame_Txt1);
                            }

                            if (YEndTexts == 800)
                            {
                                gameManager.StoryTelling(Strings.EndGame_Txt2);
                            }

                            if (YEndTexts == 600)
                            {
                                gameManager.StoryTelling(Strings.EndGame_Txt3);
                            }

                            if (YEndTexts == 400)
                            {
                                gameManager.StoryTelling(Strings.EndGame_Txt4);
                            }

                            if (YEndTexts == 200)
                            {
                                // At 200 a voice is played, with DialogsOff passed along, the
                                // storytelling text is cleared, and character 1's line is printed
                                // with the value 2.
                                soundManager.playVoice(40, gameManager.DialogsOff);
                                gameManager.StoryTelling("");
                                gameManager.storyText.Character = 1;
                                gameManager.PrintStoryText(Strings.EndGame_Txt5_Terri, 2f);
                            }
                            if (YEndTexts == 0)
                            {
                                // At 0 the story text is reset, a voice plays, character 3 is set
                                // with an empty line, and AlienText is drawn 32 pixels above the
                                // bottom edge; because the test is an equality, the image shows
                                // only on that frame.
                                gameManager.storyText.Reset();
                                gameManager.StoryTelling("");
                                soundManager.playVoice(45, gameManager.DialogsOff);
                                gameManager.storyText.Reset();
                                gameManager.storyText.Character = 3;
                                gameManager.PrintStoryText("", 2f);
                                spriteBatch.Draw(AlienText, new Vector2(0, GameState.GameHeight - AlienText.Height - 32),
                                                       Color.White);
                            }
                            if (YEndTexts == -200)
                            {
                                // At −200 another voice plays and character 1's second end-game
                                // line is printed.
                                soundManager.playVoice(15, gameManager.DialogsOff);

                                gameManager.StoryTelling("");
                                gameManager.storyText.Character = 1;
                                gameManager.PrintStoryText(Strings.EndGame_Txt6_Terri, 2f);
                            }
                            if (YEndTexts == -400)
                            {
                                // At −400 the story text is reset and the seventh end-game text is
                                // handed to StoryTelling.
                                gameManager.storyText.Reset();
                                gameManager.StoryTelling(Strings.EndGame_Txt7);
                            }
                            if (YEndTexts == -600)
                            {
                                /* End Texts  */
                                gameManager.storyText.Reset();
                                gameManager.StoryTelling("");
                                YEndTexts = DefaultEndTextsY;
                                GameState.State = GameState.STATE_CREDITS_END_GAME;
                            }

                            spriteBatch.End();
                        }
                        else
                        {
                            /* Credits Screen */
                            /* Draw Message Text */
                            firstLineCredit = 0;

                            // Credits: the logo sits 100 pixels above YEndTexts and the byline 100
                            // below, both centred, so they scroll up with it. firstLineCredit is
                            // reset to 0 each frame before the DrawCreditsLine calls, and the
                            // closing image is placed at YEndTexts + firstLineCredit, so its
                            // position depends on the offset those calls leave.
                            spriteBatch.Begin();

                            spriteBatch.Draw(t2dLogo, new Vector2(GameState.GameWidth / 2 - t2dLogo.Width / 2, YEndTexts - 100), Color.White);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, "A game by NORTHWIND GAMES", new Vector2(GameState.GameWidth / 2 - Overdriven.spriteFontMenu.MeasureString("A game by NORTHWIND GAMES").X / 2, YEndTexts + 100), Color.White);
                            // Each DrawCreditsLine call passes one font and one line of text in
                            // fixed order. Empty strings are passed to leave blank lines, and the
                            // menu font is used for the lines meant to stand out.
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Game Design, Level Design, Programming, 2D and 3D assets, ");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Tiles and Enemies, Visual Effects, Backgrounds, ");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Musics, Voices, Sound Design, and Original game by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontMenu, "Alex Marren");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Enhanced 3D ships, enemies, Bosses and Logo by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontMenu, "Jordan Vale");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Original Bosses and minibosses visual, Lava background,");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Market visual assets and Color Reflex Maps Level Design by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontMenu, "Robin Fallow");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "English, French and Spanish localization by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Alex Marren");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Portuguese localization by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Dana Quill");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "German localization by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Kestrel");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Morgan Reede");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Chinese localization by :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Casey Holm");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Great Thanks to :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Sam Marren");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Ellis Marren");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Thanks Friends :");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Taylor Brook");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Jamie Corde");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Chris Penhale");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Pat Lorne");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Kestrel");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "SkyRover");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Drew \"Ironwing\" Ashcombe");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Grimlatch");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "DuskRunner");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Quarkling");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Pixelmoth");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Steamworks.net library to manage steam features by Avery Stone");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Nuclex Framework and SlimDX are used for DirectInput Controllers");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Fonts used in game : Xolonium. Logo and scores : Radio Stars");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "FNA by Riley Dunmore, based on Monogame Framework, used for Mac OSX port.");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Follow Us on Facebook : https://facebook.example/NorthwindGames/ ");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Follow Us on Twitter : https://twitter.example/NorthwindGames ");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "Copyright @ Alex Marren 2011-2017");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");
                            DrawCreditsLine(spriteBatch, Overdriven.spriteFontLittle, "");

                            // t2dTOMA is centred across the screen and placed below the credit
                            // lines.
                            spriteBatch.Draw(t2dTOMA,
                                                 new Vector2((GameState.GameWidth / 2) - ((t2dTOMA.Width) / 2), YEndTexts + firstLineCredit),
                                                 Color.White);
                            spriteBatch.End();
                        }
                    }

                }

                /* Copyright */
                if ((GameState.State == GameState.STATE_MAIN_TITLE))
                {
                    sAchievmentsDescription = "Copyright 2011-2017 @ NORTHWIND GAMES";

                    spriteBatch.Begin();

                    spriteBatch.DrawString(Overdriven.spriteFontLittle, sAchievmentsDescription, new Vector2(((GameState.GameWidth / 2) + 10), ((GameState.GameHeight * 18 / 20 + 10))), ShadowColor90);
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, sAchievmentsDescription, new Vector2(((GameState.GameWidth / 2)), ((GameState.GameHeight * 18 / 20))), Color.Gray);

                    spriteBatch.End();
                }

                /* Main Logo */
                if ((GameState.State != GameState.STATE_MAIN_TITLE) && (GameState.State != GameState.STATE_CREDITS_SOLO) && (GameState.State != GameState.STATE_CREDITS_END_GAME) && (GameState.State != GameState.STATE_END_GAME))
                {
                    // Every state except the title, the credits and the end game shows the logo at
                    // top centre. Its centre is half its height plus 32 pixels below the top edge,
                    // and a single shadow copy sits 10 pixels to the right.
                    spriteBatch.Begin();
                    spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2)) + 10), ((t2dLogo.Height / 2) + 32)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), ShadowColor90, MathHelper.ToRadians(0),
                                               new Vector2(t2dLogo.Width / 2,
                                                           (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                    spriteBatch.Draw(t2dLogo, new Vector2((((GameState.GameWidth / 2))), ((t2dLogo.Height / 2) + 32)), new Rectangle?(new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height)), Color.White, MathHelper.ToRadians(0),
                                               new Vector2(t2dLogo.Width / 2,
                                                           (t2dLogo.Height / 2)), 1f, SpriteEffects.None, 0);

                    /* Name Node */
                    if (playerName != "not logged")
                    {
                        // The exact text "not logged" in playerName means no profile is signed in,
                        // and then VERSION_NAME is shown alone; otherwise VERSION_NAME,
                        // Connected_Player and the name are joined. The line sits at 1/40 of the
                        // width and 29/32 of the height, with a shadow 2 pixels right and down.
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, VERSION_NAME + Strings.Connected_Player + playerName, new Vector2((((GameState.GameWidth / 40)) + 2), (((GameState.GameHeight * 29) / 32) + 2)), ShadowColor90);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, VERSION_NAME + Strings.Connected_Player + playerName, new Vector2((((GameState.GameWidth / 40))), (((GameState.GameHeight * 29) / 32))), Color.Gray);
                    }
                    else
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, VERSION_NAME, new Vector2((((GameState.GameWidth / 40)) + 2), (((GameState.GameHeight * 29) / 32) + 2)), ShadowColor90);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, VERSION_NAME, new Vector2((((GameState.GameWidth / 40))), (((GameState.GameHeight * 29) / 32))), Color.Gray);
                    }
                    spriteBatch.End();
                }

                /* User not signed in or not connected */
                if (GameState.State == GameState.STATE_UNLOGGED)
                {
                    // Shown while no profile is signed in: three fixed English lines at x 120, on
                    // 8/20, 9/20 and 10/20 of the height.
                    spriteBatch.Begin();

                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        "No profile Signed in",
                        new Vector2(120, (GameState.GameHeight * 8) / 20),
                        Color.White);

                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        "or ",
                        new Vector2(120, (GameState.GameHeight * 9) / 20),
                        Color.White);

                    spriteBatch.DrawString(
                        Overdriven.spriteFontMenu,
                        "The profile you have signed in does not have sufficient privileges to purchase the game",
                        new Vector2(120, (GameState.GameHeight * 10) / 20),
                        Color.White);

                    spriteBatch.End();
                }
            }
        }
    }
}
