/*
 * Animates one background star in one of two styles chosen at Activate. The first is a slowly
 * drifting, coloured, flickering point. The second is a fast streak that plays eight frames and
 * then resets. Update moves the star down by a unit supplied by the caller and handles each
 * style's timing. Draw renders both styles, while DrawXReversed mirrors only the streak across the
 * screen width. Position zero also marks the idle state, since Reset zeroes X and Y and both draw
 * methods skip a star at zero. A static colour is shared by all instances, and each active Update
 * rewrites its alpha.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
    public class ShiningStar
    {


        public float X;
        public float Y;
        Texture2D[] textures = new Texture2D[2];
        private bool bActive = true;
        public bool IsActive
        {
            get { return this.bActive; }
            set { this.bActive = value; }
        }

        private int iCurrentFrame;
        private int iFrameCount = 8;
        private float fTimer;

        /// <summary>
        /// Copied into the alpha of the shared static colour that the streak style draws with.
        /// </summary>
        public int AlphaMove = 255;


        Vector2 scale = new Vector2(1f, 1f);


        /// <summary>
        /// Holds the StartType as an int, 0 or 1, and is also used as the index into textures.
        /// </summary>
        public int chosenType;

        Random rand = new Random();

        /// <summary>
        /// Reused rectangle that GetSourceRect overwrites and returns on every call.
        /// </summary>
        Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        Vector2 vectorPlace = new Vector2(0f, 0f);

        Vector2 origin = new Vector2(0f, 0f);

        /// <summary>
        /// Counts 0..120 in the simple style. Values of 100 and above add a third, larger draw.
        /// </summary>
        private int flickingFrame;

        private int chosenColor;

        public ShiningStar(Texture2D texture1, Texture2D texture2)
        {
            //Type 0
            textures[0] = texture1;
            //Type 1
            textures[1] = texture2;
        }

        /// <summary>
        /// Splits the texture into iFrameCount equal columns. For example, a 256 px width with 8
        /// frames gives columns 32 wide, and frame 3 starts at 96. With a count of 1 the whole
        /// texture is returned.
        /// </summary>
        public Rectangle GetSourceRect(Texture2D texture)
        {
            sourceRect.X = (texture.Width * iCurrentFrame) / iFrameCount;
            sourceRect.Width = texture.Width / iFrameCount;
            sourceRect.Height = texture.Height;
            return sourceRect;
        }

        /// <summary>
        /// Both styles put the origin at the centre of the whole texture. Simple picks a random
        /// flicker phase from 0 to 100 and a random palette colour. Speed picks a random vertical
        /// stretch of 1, 2 or 3.
        /// </summary>
        public void Activate(float x, float y, StartType type)
        {
            this.X = x;
            this.Y = y;
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;

            chosenType = (int)type;

            switch (type)
            {
                case StartType.Simple:
                    iFrameCount = 1;
                    origin = new Vector2(textures[0].Width / 2, textures[0].Height / 2);
                    flickingFrame = rand.Next(0, 101);
                    chosenColor = rand.Next(0, colors.Length);
                    break;
                case StartType.Speed:
                    iFrameCount = 8;
                    origin = new Vector2(textures[1].Width / 2, textures[1].Height / 2);
                    flickingFrame = 0;
                    scale.Y = rand.Next(1, 4);
                    break;
            }
        }

        /// <summary>
        /// Parks the star at 0,0, inactive, and clears its per-style state. chosenType and
        /// iFrameCount keep their values until the next Activate.
        /// </summary>
        public void Reset()
        {
            this.X = 0f;
            this.Y = 0f;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
            flickingFrame = 0;
            chosenColor = 0;
            scale.Y = 1f;
        }

        private static Random rndGen = new Random();
        /// <summary>
        /// Static and mutable, so every streak draws with whatever alpha the most recent active
        /// Update wrote here.
        /// </summary>
        private static Color color = new Color(255, 255, 255, 255);

        /// <summary>
        /// Palette for the simple style. Activate picks an index below its length.
        /// </summary>
        private static Color[] colors = new Color[] { Color.LightCyan, Color.LightBlue, Color.Magenta, Color.LightPink, Color.White, Color.Violet, Color.Gray
        };

        /// <summary>
        /// fTimer grows even while the star is inactive. Activate clears it.
        /// </summary>
        public void Update(GameTime gametime, int EnemyTimerUnit, float elapsed)
        {
            //logic stars speed
            fTimer += elapsed;

            if (bActive)
            {

                color.A = (byte)AlphaMove;

                if (chosenType == 1)
                {
                    // The streak falls 14 units per call and advances one frame every 0.1 s. After
                    // frame 7 it resets, so it lasts about 0.8 s.
                    Y += EnemyTimerUnit * 14;
                    if (fTimer >= 0.1f)
                    {
                        iCurrentFrame++;
                        fTimer = 0;

                        if (iCurrentFrame >= iFrameCount)
                        {
                            Reset();
                        }
                    }
                }
                else
                {
                    // Uses integer division: a unit of 5 moves the star 2 pixels per call, and a
                    // unit of 1 moves it 0.
                    Y += EnemyTimerUnit / 2;
                    // Cycles 0..120, so the extra draw appears on 21 of every 121 calls.
                    if (flickingFrame < 120)
                        flickingFrame++;
                    else
                        flickingFrame = 0;
                    // Only the simple style checks the bottom edge. The streak ends when it runs
                    // out of frames.
                    if (Y > GameState.GameHeight)
                        Reset();
                }
            }

        }

        /// <summary>
        /// The streak uses the shared colour and its stretched scale. The simple style uses its
        /// palette colour: it is drawn twice at 0.25 scale, plus a 0.33 copy while flickering.
        /// </summary>
        public void Draw(SpriteBatch sb, float cameraX)
        {

            //Correction bug of zero position
            if (bActive && X != 0 && Y != 0)
            {

                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;


                if (chosenType == 1)
                {

                    sb.Draw(textures[chosenType], vectorPlace, GetSourceRect(textures[chosenType]), color, MathHelper.ToRadians(0), origin, scale, SpriteEffects.None, 0);

                }
                else if (chosenType == 0)
                {

                    sb.Draw(textures[chosenType], vectorPlace, GetSourceRect(textures[chosenType]), colors[chosenColor], MathHelper.ToRadians(0), origin, 0.25f, SpriteEffects.None, 0);

                    sb.Draw(textures[chosenType], vectorPlace, GetSourceRect(textures[chosenType]), colors[chosenColor], MathHelper.ToRadians(0), origin, 0.25f, SpriteEffects.None, 0);

                    if (flickingFrame >= 100)
                        sb.Draw(textures[chosenType], vectorPlace, GetSourceRect(textures[chosenType]), colors[chosenColor], MathHelper.ToRadians(0), origin, 0.33f, SpriteEffects.None, 0);

                }

            }
        }

        /// <summary>
        /// Mirrors X about gameWidth: X = 200 with a width of 1280 and camera 0 lands at 1080. Only
        /// the streak style is drawn here.
        /// </summary>
        public void DrawXReversed(SpriteBatch sb, int gameWidth, float cameraX)
        {

            //Correction bug of zero position
            if (bActive && X != 0 && Y != 0)
            {

                vectorPlace.X = -X + cameraX + gameWidth;
                vectorPlace.Y = Y;


                if (chosenType == 1)
                {

                    sb.Draw(textures[chosenType], vectorPlace, GetSourceRect(textures[chosenType]), color, MathHelper.ToRadians(0), origin, scale, SpriteEffects.None, 0);

                }


            }
        }

        /// <summary>
        /// Simple is 0 and Speed is 1, which matches the textures indices and the chosenType
        /// checks.
        /// </summary>
        public enum StartType
        {
            Simple,
            Speed
        };

    }
}
