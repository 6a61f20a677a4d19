/*
 * Adds shared static menu settings to MenuManager and defines MessageText, a reusable on-screen
 * message that fades in and out. The MenuManager part holds colors, unlock hint strings, language
 * codes, reload flags and preallocated position arrays. A MessageText becomes visible through one
 * of the Print overloads, which set its anchor, text and starting alpha and re-seed its arrows.
 * Update is then called once per frame: it steps the alpha up by one until it reaches 254, then
 * down by one until it reaches 0, where Reset deactivates it. Draw or DrawWarning render it from
 * that shared state, and the static DrawBIG_Lighting_Text draws flickering text on its own.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

using Nuclex.Input;

using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        public static float fGameUpdateInterval = 0.0125f;
        public static Color StringColor01 = Color.DarkBlue;
        public static Color SelectedColor = Color.DodgerBlue;
        /// <summary>
        /// Unlock hints looked up by index, so the array must be at least as long as the highest
        /// index used; the two leading entries are blank.
        /// </summary>
        private static string[] keyTXT = {"", "", Strings.FINISH_THE_STAGE_1_TO_UNLOCK, Strings.FINISH_THE_STAGE_2_TO_UNLOCK, Strings._4_ALIEN_ARTIFACTS_TO_UNLOCK,
             Strings._6_ALIEN_ARTIFACTS_TO_UNLOCK, Strings._8_ALIEN_ARTIFACTS_TO_UNLOCK, Strings._10_ALIEN_ARTIFACTS_TO_UNLOCK, Strings.FINISH_THE_STAGE_5_TO_UNLOCK,
             Strings.FINISH_THE_STAGE_8_TO_UNLOCK, Strings.FINISH_THE_STAGE_6_TO_UNLOCK };
        public static int DefaultEndTextsY = 1100;
        public static String VERSION_NAME = "";
        private static Texture2D[] t2WorldMiniMap = new Texture2D[11];

        public static int arrowPlaceLength = 14;

        // Languages
        public static int chosenLanguageId = 0;
        /// <summary>
        /// Both language arrays hold the same seven codes in the same order, so one index selects
        /// the matching entry in each.
        /// </summary>
        public static String[] languagesTwoLetter = { "en", "fr", "de", "es", "pt", "zh-Hans", "zh-Hant"};
        public static String[] languages = { "en", "fr", "de", "es", "pt", "zh-Hans", "zh-Hant" };

        // Menu Text Positions
        public static Vector2[] vCenterMenuText = new Vector2[12];
        public static Vector2[] vCenterMenuTextShadow = new Vector2[12];
        public static Vector2[] vCenterMenuText2 = new Vector2[12];
        public static Vector2[] vCenterMenuTextShadow2 = new Vector2[12];
        public static Vector2[] vCenterMenuText3 = new Vector2[12];
        public static Vector2[] vCenterMenuTextShadow3 = new Vector2[12];

        public static Vector2[] vLeftMenuText = new Vector2[20];
        public static Vector2[] vLeftMenuTextShadow = new Vector2[20];
        public static Vector2[] vLeftSelectedMenuText = new Vector2[20];
        public static Vector2[] vLeftSelectedMenuTextShadow = new Vector2[20];

        public static Vector2[] vRightMenuText = new Vector2[10];
        public static Vector2[] vRightMenuTextShadow = new Vector2[10];
        public static Vector2[] vRightSelectedMenuText = new Vector2[10];
        public static Vector2[] vRightSelectedMenuTextShadow = new Vector2[10];

        public static Vector2[] vArcadeMenuText = new Vector2[11];
        public static Vector2[] vArcadeMenuTextOrig = new Vector2[11];
        public static Vector2[] vArcadeMenuTextDLC = new Vector2[11];

        public static Vector2[] vIconPlace = new Vector2[21];
        public static Vector2[] vIconPlaceShadow = new Vector2[21];

        public static Vector2[] ScoresTitle = new Vector2[5];

        public static Color TraitColor = new Color(10, 80, 200, 125);
        public static Color StripesColor = new Color(10, 80, 200, 60);
        /// <summary>
        /// Both arrays have 14 slots, matching arrowPlaceLength; MessageText keeps its own separate
        /// 13-slot array.
        /// </summary>
        public static Vector2[] arrowPlaces = new Vector2[14];
        public static Vector2[] arrowPlacesReversed = new Vector2[14];

        public static bool MustReloadSaves = false;
        public static bool MustReloadText = false;
    }

    public class MessageText
    {
        /// <summary>
        /// Its length sets the arrow spacing in setArrows and how many arrow pairs DrawWarning
        /// draws.
        /// </summary>
        Vector2[] arrowPlaces = new Vector2[13];

        public int X;
        public int Y;
        int iCurrentFrame = 0;
        int iFrameHeight = 40;
        int iFrameWidth = 40;
        int iScore;
        /// <summary>
        /// Text and bar opacity, stepped by one per Update; it rises from its start value until 254
        /// and falls until 0, where Reset runs.
        /// </summary>
        int Alphapercent = 255;
        string Str;
        string subTitle;
        bool bActive;
        bool bWarning = false;
        bool bTitle = false;
        /// <summary>
        /// Fade direction: true while fading in, false once Alphapercent has reached 254.
        /// </summary>
        bool Poping;
        bool bStoryTelling = false;
        float fElapsed;
        /// <summary>
        /// Anchor used by DrawWarning; only the four-argument Print sets it, so other overloads
        /// leave the warning text where it was.
        /// </summary>
        Vector2 warningPlace = new Vector2(0, 0);
        /// <summary>
        /// Scratch color reused by DrawWarning; its RGB is overwritten before each group of strings
        /// is drawn.
        /// </summary>
        Color currentColor = new Color(255, 255, 255, 255);

        // Properties
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public bool IsWarning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public bool IsTitle
        {
            get { return bTitle; }
            set { bTitle = value; }
        }

        public bool IsStoryTelling
        {
            get { return bStoryTelling; }
            set { bStoryTelling = value; }
        }
        // End Properties

        public void Print(int x, int y, int Score)
        {
            // Score variant: shows at full opacity and does not touch Poping or Str, so the fade
            // direction is whatever the last Print or Reset left.
            iCurrentFrame = 0;
            X = x;
            Y = y;
            iScore = Score; 
            bActive = true;
            Alphapercent = 255;
            setArrows();
        }

        public void Print(int x, int y, string StrToPrint, string subTitle)
        {
            iCurrentFrame = 0;
            X = x;
            Y = y;
            warningPlace.X = x;
            warningPlace.Y = y;
            Str = StrToPrint;
            this.subTitle = subTitle;
            bActive = true;
            Poping = true;
            // The starting alpha depends on the flags, and the warning check comes last so it
            // wins: normal starts at 255, title at 1, warning at 0. A warning therefore fades in
            // over 254 updates and out over 254 more, about 508 frames in all.
            if (!bTitle)
            { Alphapercent = 255; }
            if (bTitle)
            { Alphapercent = 1; }
            if (bWarning)
            { Alphapercent = 0; }
            setArrows();
        }

        public void Print(int x, int y)
        {
            // Re-shows the current Str from near-transparent, fading in, without changing the
            // text.
            iCurrentFrame = 0;
            X = x;
            Y = y;
            bActive = true;
            Poping = true;
            Alphapercent = 1;
            setArrows();
        }

        public void Print2(int x, int y, string StrToPrint)
        {
            // Like the four-argument Print but with no subtitle and no warningPlace update, and
            // here a title starts fully opaque (255) instead of at 1.
            iCurrentFrame = 0;
            X = x;
            Y = y;
            Str = StrToPrint;
            bActive = true;
            Poping = true;
            if (!bTitle)
            { Alphapercent = 255; }
            if (bTitle)
            { Alphapercent = 255; }
            if (bWarning)
            { Alphapercent = 0; }
            setArrows();
        }

        public void Reset()
        {
            // Also clears bWarning and sets Poping to true, so the next activation fades in unless
            // its Print sets the alpha otherwise.
            iCurrentFrame = 0;
            iScore = 0;
            Str = "";
            bActive = false;
            bWarning = false;
            Poping = true;
            Alphapercent = 0;
            setArrows();
        }

        public void setArrows()
        {
            // Spreads the arrows evenly across the screen width, shifted 96 pixels left, all at
            // height 150. With a width of 1300, slot 1 lands at X = 1 * 1300 / 13 - 96 = 4.
            for (int a = 0; a < arrowPlaces.Length; a++)
            {
                arrowPlaces[a] = new Vector2((float)(a * GameState.GameWidth / arrowPlaces.Length - 96), (float)150);
            }
        }

        public Rectangle GetSourceRect()
        {
            // Picks a 40x40 frame from a horizontal strip; iCurrentFrame is only ever set to 0
            // here, so this yields the first frame.
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb, SpriteFont sf, SpriteFont sf2, SpriteFont sf3, Texture2D T1, GameTime gameTime)
        {
            // The four branches exclude one another; any other flag mix, such as warning together
            // with title, draws nothing.
            if (bActive && bWarning && !bTitle && !bStoryTelling)
            {
                // Draws a bar as wide as the screen and 10 pixels taller than the text, with its
                // origin at half width and height so it is centered on (X, Y).
                sb.Draw(T1,
                new Vector2(X, Y),
                   new Rectangle(0, 0, GameState.GameWidth, (int)(sf.MeasureString(Str).Y + 10)),
                   new Color(255, 255, 255, Alphapercent),
                   MathHelper.ToRadians(0),
                   new Vector2(GameState.GameWidth / 2, ((int)sf.MeasureString(Str).Y + 10) / 2),
                   1,
                   SpriteEffects.None,
                   0f);
                // Subtracting half of the measured size centers the string on (X, Y).
                sb.DrawString(sf, Str, new Vector2(X - ((int)sf.MeasureString(Str).X / 2), Y - ((int)sf.MeasureString(Str).Y / 2)), new Color(255, 255, 255, Alphapercent));
            }
            else if (bActive && !bWarning && !bTitle && !bStoryTelling)
            {
                sb.DrawString(sf2, Str, new Vector2(X - ((int)sf2.MeasureString(Str).X / 2), Y - ((int)sf2.MeasureString(Str).Y / 2)), new Color(255, 255, 255, Alphapercent));
            }
            else if (bActive && !bWarning && bTitle && !bStoryTelling)
            {
                // Titles subtract the full width, so X is the right edge of the text; it is drawn
                // in grey.
                sb.DrawString(sf3, Str, new Vector2(X - (int)sf3.MeasureString(Str).X, Y - (int)sf3.MeasureString(Str).Y / 2), new Color(200, 200, 200, Alphapercent));
            }
            else if (bActive && !bWarning && !bTitle && bStoryTelling)
            {
                sb.DrawString(sf, Str, new Vector2(X - ((int)sf.MeasureString(Str).X / 2), Y - ((int)sf.MeasureString(Str).Y / 2)), new Color(200, 200, 200, Alphapercent));
            }
        }

        public void DrawWarning(SpriteBatch sb, SpriteFont sfBig, SpriteFont sfLittle, Texture2D MessageBar, Texture2D ArrowEffect, GameTime gameTime, int MenuBarAlpha, Color color1, Color color2)
        {
            if (bActive)
            {
                // The bar is drawn twice from a 1600x900 source centered on the screen; the second
                // pass is lowered by MenuBarAlpha.
                sb.Draw(MessageBar,
                  new Vector2((GameState.GameWidth / 2), (GameState.GameHeight / 2)),
                  new Rectangle(0, 0, 1600, 900),
                  new Color(255, 255, 255, Alphapercent), MathHelper.ToRadians(0), new Vector2(800, 450), 1, SpriteEffects.None, 0f);
                sb.Draw(MessageBar,
                  new Vector2((GameState.GameWidth / 2), (GameState.GameHeight / 2)),
                  new Rectangle(0, 0, 1600, 900),
                  new Color(255, 255, 255, Alphapercent - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(800, 450), 1, SpriteEffects.None, 0f);
                // The byte cast wraps values above 255 (256 becomes 0), so the next line clamps
                // the alpha to 255.
                currentColor.A = (byte)Alphapercent;
                if (Alphapercent > 255) { currentColor.A = (byte)255; }
                currentColor.R = color2.R; currentColor.G = color2.G; currentColor.B = color2.B;
                sb.DrawString(sfBig, Str, new Vector2(warningPlace.X, warningPlace.Y + rndGen.Next(5)), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), 2, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(warningPlace.X, warningPlace.Y - rndGen.Next(5)), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), 2, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(warningPlace.X + rndGen.Next(5), warningPlace.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), 2, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(warningPlace.X - rndGen.Next(5), warningPlace.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), 2, SpriteEffects.None, 0f);
                currentColor.R = color1.R; currentColor.G = color1.G; currentColor.B = color1.B;
                sb.DrawString(sfBig, Str, new Vector2(warningPlace.X, warningPlace.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), 2, SpriteEffects.None, 0f);
                currentColor.R = color2.R; currentColor.G = color2.G; currentColor.B = color2.B;
                // A negative origin Y of -64 draws the subtitle 64 pixels below the anchor. It
                // gets the same halo technique with smaller 0-2 pixel jitter at scale 1.
                sb.DrawString(sfLittle, subTitle, new Vector2(warningPlace.X, warningPlace.Y + rndGen.Next(3)), currentColor, 0f, new Vector2((int)sfLittle.MeasureString(subTitle).X / 2, -64), 1, SpriteEffects.None, 0f);
                sb.DrawString(sfLittle, subTitle, new Vector2(warningPlace.X, warningPlace.Y - rndGen.Next(3)), currentColor, 0f, new Vector2((int)sfLittle.MeasureString(subTitle).X / 2, -64), 1, SpriteEffects.None, 0f);
                sb.DrawString(sfLittle, subTitle, new Vector2(warningPlace.X + rndGen.Next(3), warningPlace.Y), currentColor, 0f, new Vector2((int)sfLittle.MeasureString(subTitle).X / 2, -64), 1, SpriteEffects.None, 0f);
                sb.DrawString(sfLittle, subTitle, new Vector2(warningPlace.X - rndGen.Next(3), warningPlace.Y), currentColor, 0f, new Vector2((int)sfLittle.MeasureString(subTitle).X / 2, -64), 1, SpriteEffects.None, 0f);
                currentColor.R = color1.R; currentColor.G = color1.G; currentColor.B = color1.B;
                sb.DrawString(sfLittle, subTitle, new Vector2(warningPlace.X, warningPlace.Y), currentColor, 0f, new Vector2((int)sfLittle.MeasureString(subTitle).X / 2, -64), 1, SpriteEffects.None, 0f);

                // Each arrow is drawn twice: as is above the screen's center line, and mirrored
                // horizontally at (width - X) below it, so as Update raises X the two rows travel
                // in opposite directions.
                for (int a = 0; a < arrowPlaces.Length; a++)
                {
                    sb.Draw(ArrowEffect, new Vector2(arrowPlaces[a].X, GameState.GameHeight / 2 - arrowPlaces[a].Y), Color.White);
                    sb.Draw(ArrowEffect,
                         new Vector2(GameState.GameWidth - arrowPlaces[a].X, GameState.GameHeight / 2 + arrowPlaces[a].Y),
                            new Rectangle(0, 0, ArrowEffect.Width, ArrowEffect.Height),
                            Color.White, MathHelper.ToRadians(0), new Vector2(ArrowEffect.Width / 2, ArrowEffect.Height / 2), 1, SpriteEffects.FlipHorizontally, 0f);
                }
            }
        }

        /// <summary>
        /// currentColor is a struct parameter, so changes made here stay local to this call.
        /// </summary>
        public static void DrawBIG_Lighting_Text(SpriteBatch sb, SpriteFont sfBig, SoundManager soundManager, GameTime gameTime, string Str,
            Random rndGen, Vector2 place, int MenuBarAlpha, Color color1, Color currentColor, float fScale, bool alwaysThrilling, bool sounding)
        {
            currentColor.A = (byte)(255);
            // The halo shows when alwaysThrilling is set, during the first 250 ms of each second
            // of total game time, or on a 1-in-20 random chance. At 1.2 s, Milliseconds is 200, so
            // it flickers on.
            if (alwaysThrilling || (gameTime.TotalGameTime.Milliseconds % 1000 < 250 || rndGen.Next(20) == 3))
            {
                sb.DrawString(sfBig, Str, new Vector2(place.X, place.Y + rndGen.Next(5)), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), fScale, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(place.X, place.Y - rndGen.Next(5)), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), fScale, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(place.X + rndGen.Next(5), place.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), fScale, SpriteEffects.None, 0f);
                sb.DrawString(sfBig, Str, new Vector2(place.X - rndGen.Next(5), place.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), fScale, SpriteEffects.None, 0f);
                // The beam sound plays only on frames where the flicker comes from timing or
                // chance, never when alwaysThrilling forces it.
                if (!alwaysThrilling & sounding)
                {
                    soundManager.PlaySound(soundManager.BeamSound[0]);
                }
            }
            // The steady main copy is always drawn last, in color1's RGB at full alpha, so it sits
            // on top of any halo.
            currentColor.R = color1.R; currentColor.G = color1.G; currentColor.B = color1.B;
            sb.DrawString(sfBig, Str, new Vector2(place.X, place.Y), currentColor, 0f, new Vector2((int)sfBig.MeasureString(Str).X / 2, (int)sfBig.MeasureString(Str).Y / 2), fScale, SpriteEffects.None, 0f);
        }

        public void Update(GameTime gameTime, int iWorld)
        {
            if (bActive)
            {
                //Update positions, alphapercent, arrows
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Alpha moves by exactly one per call, so fade length is counted in updates rather
                // than seconds.
                if (Poping) { Alphapercent += 1; } else if (!Poping) { Alphapercent -= 1; }
                if (Alphapercent >= 254) { Poping = false; }
                // Reset also re-seeds the arrows and clears IsActive, so a faded-out message stops
                // updating and drawing.
                if (Alphapercent <= 0) { Reset(); }

                for (int i = 0; i < arrowPlaces.Length; i++)
                {
                    // Arrows scroll 10 pixels per update and wrap to -96 once they reach width -
                    // 96, matching the offset setArrows starts from.
                    arrowPlaces[i].X += 10;
                    if (arrowPlaces[i].X >= GameState.GameWidth - 96)
                    {
                        arrowPlaces[i].X = -96;
                    }
                }
            }
        }

        /// <summary>
        /// Instance generator used for the jitter offsets in DrawWarning; Next(5) yields 0 to 4.
        /// </summary>
        public Random rndGen = new Random();
    }
}
