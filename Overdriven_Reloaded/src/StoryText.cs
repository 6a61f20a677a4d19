/*
 * Shows a timed message overlay with black bars at the top and bottom of the screen, a character
 * portrait and centred text, plus a blinking button prompt for some tutorial tags. PrintText
 * starts a message with a duration. Update advances the prompt ring's rotation and the timer, and
 * clears the active flag once the timer reaches its limit. Draw renders only while that flag is
 * set, and it opens and closes its own SpriteBatch. SetFirstControllerType chooses which loaded
 * set of button textures and ring tints the gamepad prompts use. Reset hides the message at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Nuclex.Input;

namespace Overdriven_Reloaded
{
    public class StoryText
    {
        /// <summary>
        /// These four are the textures Draw actually uses for gamepad prompts. They are only
        /// aliases to one of the three loaded sets below, and SetFirstControllerType reassigns
        /// them. They start on the X360Buttons set.
        /// </summary>
        public Texture2D A_Button_Tutorial;
        public Texture2D X_Button_Tutorial;
        public Texture2D B_Button_Tutorial;
        public Texture2D Y_Button_Tutorial;

        /// <summary>
        /// Glyphs from the X360Buttons folder, used when gamepad index 1 reports as an Xbox 360
        /// controller.
        /// </summary>
        public Texture2D t2d_A_Button_Tutorial;
        public Texture2D t2d_X_Button_Tutorial;
        public Texture2D t2d_B_Button_Tutorial;
        public Texture2D t2d_Y_Button_Tutorial;

        /// <summary>
        /// Glyphs from the StandardButtons folder, assigned in order to the A, X, B and Y slots
        /// when the pad is neither Xbox nor PS layout.
        /// </summary>
        public Texture2D t1_Button_Tutorial;
        public Texture2D t2_Button_Tutorial;
        public Texture2D t3_Button_Tutorial;
        public Texture2D t4_Button_Tutorial;

        /// <summary>
        /// PS glyphs assigned to the A, X, B and Y slots, in that order.
        /// </summary>
        public Texture2D PS_CROIX_Button_Tutorial;
        public Texture2D PS_CARRE_Button_Tutorial;
        public Texture2D PS_ROND_Button_Tutorial;
        public Texture2D PS_TRIANGLE_Button_Tutorial;

        /// <summary>
        /// Keyboard prompt backgrounds. The first three load the same asset, and the key letter is
        /// drawn over it at draw time.
        /// </summary>
        public Texture2D K_C_Button_Tutorial;
        public Texture2D J_X_Button_Tutorial;
        public Texture2D L_V_Buttton_Tutorial;
        public Texture2D SPACE_Buttton_Tutorial;

        /// <summary>
        /// Ring drawn behind gamepad glyphs at three times scale. It is tinted per button and spun
        /// by fContourRotation.
        /// </summary>
        public Texture2D t2dcontour;

        public Texture2D MessageBar;
        public Texture2D MessageBarIdentified;

        /// <summary>
        /// Portraits; Character picks which one Draw shows.
        /// </summary>
        public Texture2D Terri;
        public Texture2D Poulp;
        public Texture2D Emperor;

        /// <summary>
        /// 1 = Terri, 2 = Poulp, 3 = Emperor. Any other value draws no portrait.
        /// </summary>
        public int Character = 1; // 1 = Terri
        Color color = new Color(0, 0, 0, 0);
        /// <summary>
        /// Used as the draw origin for portraits, so GirlPlace is their top-left corner.
        /// </summary>
        Vector2 zero = new Vector2(0, 0);

        /// <summary>
        /// Ring tints per button, set by the constructor and by SetFirstControllerType.
        /// </summary>
        private Color A_Color;
        private Color B_Color;
        private Color X_Color;
        private Color Y_Color;
        /// <summary>
        /// Text anchor fixed by PrintText: horizontal centre and 128 px above the bottom. Draw
        /// centres lines at iY+52, +72 and +92. With GameHeight 720 these are 664, 684 and 704, all
        /// inside the bottom bar spanning 624 to 720.
        /// </summary>
        int iX, iY;
        /// <summary>
        /// Accumulates the elapsed values passed to Update, in whatever unit the caller uses, and
        /// ends the message at fTimerMax.
        /// </summary>
        public float fTimer;
        public float fTimerMax;
        /// <summary>
        /// Gates both Update and Draw.
        /// </summary>
        bool bActive;
        /// <summary>
        /// Either a tag ("RB", "X", "A", "B", "Left-Stick") that Draw maps to localized prompts, or
        /// arbitrary text drawn as is.
        /// </summary>
        public string Str;
        /// <summary>
        /// Degrees, stepped by one per Update call rather than per unit of time.
        /// </summary>
        float fContourRotation = 0;

        /// <summary>
        /// True only when gamepad index 1 is an Xbox 360 controller at the last
        /// SetFirstControllerType call.
        /// </summary>
        public bool IsXboxContoller;

        /// <summary>
        /// Loads every texture up front and defaults to the Xbox glyphs and tints. It then derives
        /// the initial bar and portrait geometry from Terri's size and the GameState dimensions.
        /// </summary>
        public StoryText(Game game, GamePadManager gamePadManager)
        {
            ContentManager theContent = game.Content;
            
            A_Color = Color.Green;
            B_Color = Color.Red;
            X_Color = Color.Blue;
            Y_Color = Color.Yellow;

            t2d_A_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\A_Button_QTE");
            t2d_X_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\X_Button_QTE");
            t2d_B_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\B_Button_QTE");
            t2d_Y_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\Y_Button_QTE");

            t1_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\StandardButtons\A_Button_QTE");
            t2_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\StandardButtons\X_Button_QTE");
            t3_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\StandardButtons\B_Button_QTE");
            t4_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\StandardButtons\Y_Button_QTE");

            
            PS_CROIX_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\PS_Buttons\A_Button_QTE");
            PS_CARRE_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\PS_Buttons\X_Button_QTE");
            PS_ROND_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\PS_Buttons\B_Button_QTE");
            PS_TRIANGLE_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\PS_Buttons\Y_Button_QTE");
            
            // Default until SetFirstControllerType runs.
            A_Button_Tutorial = t2d_A_Button_Tutorial;
            X_Button_Tutorial = t2d_X_Button_Tutorial;
            B_Button_Tutorial = t2d_B_Button_Tutorial;
            Y_Button_Tutorial = t2d_Y_Button_Tutorial;

            K_C_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\ComputerKey_QTE");
            J_X_Button_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\ComputerKey_QTE");
            L_V_Buttton_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\ComputerKey_QTE");
            SPACE_Buttton_Tutorial = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\ComputerSpaceKey");


            t2dcontour = theContent.Load<Texture2D>(@"Textures\UI\X360Buttons\Contour");
            

            MessageBar = theContent.Load<Texture2D>(@"Textures\UI\MessagesBar");
            MessageBarIdentified = theContent.Load<Texture2D>(@"Textures\UI\MessagesBarIdentified");

            Terri = theContent.Load<Texture2D>(@"Textures\UI\Terri-mini");
            Poulp = theContent.Load<Texture2D>(@"Textures\UI\Poulpy");
            Emperor = theContent.Load<Texture2D>(@"Textures\UI\Emperor-mini");
            // Bottom-aligns the portrait. Draw recomputes this, and the bar position, every frame.
            GirlPlace = new Vector2(128, GameState.GameHeight - Terri.Height);
            BlackBarsPlace = new Vector2(0, GameState.GameHeight - 96);
            // Passed as the source rectangle on the white pixel texture, so it sets each bar's
            // size: full width, 96 px high.
            blackBarRect = new Rectangle(0, 0, GameState.GameWidth, 96);
            // Covers all of Terri. Poulp and Emperor use their own Bounds instead.
            girlRect = new Rectangle(0, 0, Terri.Width, Terri.Height);
        }


        Vector2 GirlPlace;
        Vector2 BlackBarsPlace;
        Rectangle blackBarRect;
        Rectangle girlRect;

        /// <summary>
        /// Portrait X: 32 when GameState.ForceQuatreTiers is set, otherwise 128.
        /// </summary>
        public int girl_X()
        {
            
            if (GameState.ForceQuatreTiers) return 32;

            return 128;

        }

        /// <summary>
        /// Three outcomes. An Xbox 360 pad at index 1 gets the X360 glyphs with green, red, blue
        /// and yellow rings. Otherwise, the PS layout flag selects the PS glyphs tinted blue, red,
        /// pink and green. Failing both, the standard glyphs are used with all-gray rings. Keyboard
        /// prompts use neither these aliases nor these tints.
        /// </summary>
        public void SetFirstControllerType(GamePadManager gamePadManager)
        {
            if (gamePadManager.IsXbox360Controller[1])
            {
                IsXboxContoller = true;

                A_Button_Tutorial = t2d_A_Button_Tutorial;
                X_Button_Tutorial = t2d_X_Button_Tutorial;
                B_Button_Tutorial = t2d_B_Button_Tutorial;
                Y_Button_Tutorial = t2d_Y_Button_Tutorial;

                A_Color = Color.Green;
                B_Color = Color.Red;
                X_Color = Color.Blue;
                Y_Color = Color.Yellow;

            }
            else
            {
                IsXboxContoller = false;

                if (gamePadManager.PS_Button_Layout)
                {
                    A_Button_Tutorial = PS_CROIX_Button_Tutorial;
                    X_Button_Tutorial = PS_CARRE_Button_Tutorial;
                    B_Button_Tutorial = PS_ROND_Button_Tutorial;
                    Y_Button_Tutorial = PS_TRIANGLE_Button_Tutorial;

                    A_Color = Color.Blue;
                    B_Color = Color.Red;
                    X_Color = Color.Pink;
                    Y_Color = Color.Green;
                }
                else
                {
                    A_Button_Tutorial = t1_Button_Tutorial;
                    X_Button_Tutorial = t2_Button_Tutorial;
                    B_Button_Tutorial = t3_Button_Tutorial;
                    Y_Button_Tutorial = t4_Button_Tutorial;

                    A_Color = Color.Gray;
                    B_Color = Color.Gray;
                    X_Color = Color.Gray;
                    Y_Color = Color.Gray;
                }
            }
        }
        /// <summary>
        /// Replaces any current message and restarts its timer, so calling it while a message is
        /// shown extends or shortens the display. The anchor is taken from GameState size now and
        /// is not refreshed by Draw. A timerMax of zero or less ends the message on the next
        /// Update.
        /// </summary>
        public void PrintText(string sStr, float timerMax)
        {
            Str = sStr;
            bActive = true;
            iX = GameState.GameWidth / 2;
            iY = GameState.GameHeight - 128;
            fTimer = 0;
            fTimerMax = timerMax;
        }


        /// <summary>
        /// Blink test: Milliseconds is already 0–999, so the glyph is visible for the first 333 ms
        /// of each second and hidden for the rest. The ring is drawn at 3x scale, rotated about its
        /// centre, then the glyph at 1x on top. Both are centred on the screen.
        /// </summary>
        public void drawCenterButton_Flick(SpriteBatch spriteBatch, Texture2D tex, GameTime gameTime, int GameWidth, int GameHeight, Color ButtonColor)
        {
            

            if (gameTime.TotalGameTime.Milliseconds % 1000 < 333)
            {
                spriteBatch.Draw(t2dcontour, new Vector2(GameWidth / 2, GameHeight / 2), new Rectangle?(t2dcontour.Bounds), ButtonColor, MathHelper.ToRadians(fContourRotation), new Vector2(t2dcontour.Width / 2, t2dcontour.Height / 2), 3f, SpriteEffects.None, 0.0f);
                spriteBatch.Draw(tex, new Vector2(GameWidth / 2, GameHeight / 2), new Rectangle?(tex.Bounds), Color.White, MathHelper.ToRadians(0), new Vector2(tex.Width / 2, tex.Height / 2), 1f, SpriteEffects.None, 0.0f);
            }
        }

        /// <summary>
        /// Same blink and centring, but with no ring. The label is drawn in the small font in gray;
        /// Draw uses this for the "space" key.
        /// </summary>
        public void drawCenterButton_FlickWithoutContour(SpriteBatch spriteBatch, string Letter, Texture2D tex, GameTime gameTime, int GameWidth, int GameHeight, Color ButtonColor)
        {


            if (gameTime.TotalGameTime.Milliseconds % 1000 < 333)
            {
                spriteBatch.Draw(tex, new Vector2(GameWidth / 2, GameHeight / 2), new Rectangle?(tex.Bounds), Color.White, MathHelper.ToRadians(0), new Vector2(tex.Width / 2, tex.Height / 2), 1f, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(Overdriven.spriteFontLittle, Letter, new Vector2(GameWidth / 2 - Overdriven.spriteFontLittle.MeasureString(Letter).X / 2, GameHeight / 2 - Overdriven.spriteFontLittle.MeasureString(Letter).Y / 2), Color.Gray);
            }
        }

        /// <summary>
        /// Same as above, but the label uses the warning font. Draw uses this for the single
        /// letters K, J and L.
        /// </summary>
        public void drawCenterButton_FlickWithLetter(SpriteBatch spriteBatch, string Letter, Texture2D tex, GameTime gameTime, int GameWidth, int GameHeight, Color ButtonColor)
        {


            if (gameTime.TotalGameTime.Milliseconds % 1000 < 333)
            {
                spriteBatch.Draw(tex, new Vector2(GameWidth / 2, GameHeight / 2), new Rectangle?(tex.Bounds), Color.White, MathHelper.ToRadians(0), new Vector2(tex.Width / 2, tex.Height / 2), 1f, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(Overdriven.spriteFontWarning, Letter, new Vector2(GameWidth / 2 - Overdriven.spriteFontWarning.MeasureString(Letter).X / 2, GameHeight / 2 - Overdriven.spriteFontWarning.MeasureString(Letter).Y / 2), Color.Gray);
            }
        }

        
        
        /// <summary>
        /// Calls Begin and End itself, so the caller must not be inside a SpriteBatch Begin/End
        /// pair. It refreshes the portrait and bar positions from GameState each frame, draws both
        /// bars, then the portrait, then the text and prompt chosen by Str.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, bool IsKeyboard)
        {
            if (bActive)
            {
                GirlPlace.Y = GameState.GameHeight - Terri.Height;
                GirlPlace.X = girl_X();
                
                BlackBarsPlace.Y = GameState.GameHeight - 96;

                blackBarRect.Width = GameState.GameWidth;
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                // One position field serves both bars: it is moved to the top, then set back to
                // the bottom for the second draw.
                BlackBarsPlace.Y = 0;
                spriteBatch.Draw(Overdriven.t2dWhitePixel, BlackBarsPlace, blackBarRect, Color.Black);
                
                BlackBarsPlace.Y = GameState.GameHeight - 96;
                spriteBatch.Draw(Overdriven.t2dWhitePixel, BlackBarsPlace, blackBarRect, Color.Black);


                if (Character == 1)
                {
                    spriteBatch.Draw(Terri, GirlPlace, new Rectangle?(girlRect), Color.White, 0, zero, 1f, SpriteEffects.None, 0.0f);
                }
                else if (Character == 2)
                {
                    spriteBatch.Draw(Poulp, GirlPlace, new Rectangle?(Poulp.Bounds), Color.White, 0, zero, 1f, SpriteEffects.None, 0.0f);
                }
                else if (Character == 3)
                {
                    spriteBatch.Draw(Emperor, GirlPlace, new Rectangle?(Emperor.Bounds), Color.White, 0, zero, 1f, SpriteEffects.None, 0.0f);
                }


                // Case-sensitive string match against the tags. Every branch centres text by
                // subtracting half the measured width and height, truncated to int.
                if (Str == "RB")
                {
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Make_A_Line_Of_3, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Make_A_Line_Of_3).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Make_A_Line_Of_3).Y / 2)), Color.White);

                    // In the RB case the gamepad prompt uses the Y glyph and Y tint, while the
                    // keyboard prompt shows the space key.
                    if (IsKeyboard)
                    {
                        drawCenterButton_FlickWithoutContour(spriteBatch, "space", SPACE_Buttton_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, Color.Gray);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_Space_To_Change_The_Color_Of_Your_Ship, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Space_To_Change_The_Color_Of_Your_Ship).X / 2), 52 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Space_To_Change_The_Color_Of_Your_Ship).Y / 2)), Color.White);
                    }
                    else
                    {
                        drawCenterButton_Flick(spriteBatch, Y_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, Y_Color);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_LB_RB_Y_To_Change_The_Color_Of_Your_Ship, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_LB_RB_Y_To_Change_The_Color_Of_Your_Ship).X / 2), 52 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_LB_RB_Y_To_Change_The_Color_Of_Your_Ship).Y / 2)), Color.White);
                    }
                }
                else if (Str == "X")
                {
                    if (IsKeyboard)
                    {
                        drawCenterButton_FlickWithLetter(spriteBatch, "K", K_C_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, Color.Gray);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_K_or_C_For_Beam_Gun, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_K_or_C_For_Beam_Gun).X / 2), 52 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_K_or_C_For_Beam_Gun).Y / 2)), Color.White);
                    }
                    else
                    {
                        drawCenterButton_Flick(spriteBatch, X_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, X_Color);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_X_For_Beam_Gun, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_X_For_Beam_Gun).X / 2), 52 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_X_For_Beam_Gun).Y / 2)), Color.White);
                    }

                    // X is the only tag with three text lines: the prompt at +52 and two more at
                    // +72 and +92.
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.It_Reduces_Life, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.It_Reduces_Life).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.It_Reduces_Life).Y / 2)), Color.White);
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Max_Life_Is, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Max_Life_Is).X / 2), 92 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Max_Life_Is).Y / 2)), Color.White);
                }
                else if (Str == "A")
                {
                    if (IsKeyboard)
                    {
                        drawCenterButton_FlickWithLetter(spriteBatch, "J", J_X_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, Color.Gray);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_J_Or_X, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_J_Or_X).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_J_Or_X).Y / 2)), Color.White);
                    }
                    else
                    {
                        drawCenterButton_Flick(spriteBatch, A_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, A_Color);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_A_For_Bullets, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_A_For_Bullets).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_A_For_Bullets).Y / 2)), Color.White);
                    }
                }
                else if (Str == "B")
                {
                    if (IsKeyboard)
                    {
                        drawCenterButton_FlickWithLetter(spriteBatch, "L", L_V_Buttton_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, Color.Gray);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_L_or_V_for_Bomb, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_L_or_V_for_Bomb).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_L_or_V_for_Bomb).Y / 2)), Color.White);
                    }
                    else
                    {
                        drawCenterButton_Flick(spriteBatch, B_Button_Tutorial, gameTime, GameState.GameWidth, GameState.GameHeight, B_Color);
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_B_for_Bomb, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_B_for_Bomb).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_B_for_Bomb).Y / 2)), Color.White);
                    }
                }
                else if (Str == "Left-Stick")
                {
                    // Movement help is text only, with no blinking glyph.
                    if (IsKeyboard)
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Use_Arrows_etc, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Use_Arrows_etc).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Use_Arrows_etc).Y / 2)), Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Use_Left_Stick, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Use_Left_Stick).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Use_Left_Stick).Y / 2)), Color.White);
                    }
                }
                else
                {
                    // Any non-tag text goes here, centred on the +72 line.
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Str, new Vector2(iX - (int)(Overdriven.spriteFontLittle.MeasureString(Str).X / 2), 72 + iY - (int)(Overdriven.spriteFontLittle.MeasureString(Str).Y / 2)), Color.White);
                }
                spriteBatch.End();
            }
        }

        /// <summary>
        /// Strict comparisons, so rectangles that only share an edge do not intersect. For example,
        /// A.Right = 10 and B.Left = 10 returns false.
        /// </summary>
        public bool Intersects(Rectangle rectA, Rectangle rectB)
        {
            return (rectA.Right > rectB.Left &&
                   rectA.Left < rectB.Right &&
                   rectA.Bottom > rectB.Top &&
                   rectA.Top < rectB.Bottom);
        }
        public bool isActive()
        {
            return bActive;
        }
        /// <summary>
        /// Rotation goes 0, 1, …, 360 and then resets to 0. The timer is checked after adding
        /// elapsed, and it is reset only by PrintText.
        /// </summary>
        public void Update(float elapsed)
        {
            if (bActive)
            {
                if (fContourRotation >= 360f)
                    fContourRotation = 0;
                else
                    fContourRotation++;

                fTimer += elapsed;
                if (fTimer >= fTimerMax)
                    bActive = false;
            }
        }
        /// <summary>
        /// Hides the message without touching its text or timer.
        /// </summary>
        public void Reset()
        {
            bActive = false;
        }
    }
}
