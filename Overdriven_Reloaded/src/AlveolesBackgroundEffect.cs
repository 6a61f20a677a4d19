using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Up to four copies of one texture, each a looping vertical strip with its own scroll
    /// position, so copies scrolled at different rates drift over each other. The second to fourth
    /// copies are mirrored so they never line up with the first. Its brightness fades with
    /// Alphapercent. The caller begins the SpriteBatch (with the refraction shader).
    /// </summary>
    public class AlveolesBackgroundEffect
    {
        Texture2D t2dBackground;

        private Rectangle sourceRect;
        private Vector2 zero;

        public float X;
        public float Y;

        int iBackgroundPosition;
        int iBackgroundPosition2;
        int iBackgroundPosition3;
        int iBackgroundPosition4;
        int SideLength = 2048;
        int iAlphapercent;

        Color color = new Color(0, 0, 0, 0);
        Color colorHalf = new Color(0, 0, 0, 0);

        bool bActive;
        bool bDeactivation;

        // The tile is square, so the wrap length is the same whichever way the level scrolls.
        public bool SideScroll;

        /// <summary>
        /// A non-positive value wraps up by one SideLength, so -10 becomes 2038, as in
        /// CloudsBackgroundEffect.
        /// </summary>
        public int BackgroundPosition
        {
            get { return iBackgroundPosition; }
            set
            {
                iBackgroundPosition = value;
                if (iBackgroundPosition <= 0)
                {
                    iBackgroundPosition += SideLength;
                }
            }
        }

        public int BackgroundPosition2
        {
            get { return iBackgroundPosition2; }
            set
            {
                iBackgroundPosition2 = value;
                if (iBackgroundPosition2 <= 0)
                {
                    iBackgroundPosition2 += SideLength;
                }
            }
        }

        public int BackgroundPosition3
        {
            get { return iBackgroundPosition3; }
            set
            {
                iBackgroundPosition3 = value;
                if (iBackgroundPosition3 <= 0)
                {
                    iBackgroundPosition3 += SideLength;
                }
            }
        }

        public int BackgroundPosition4
        {
            get { return iBackgroundPosition4; }
            set
            {
                iBackgroundPosition4 = value;
                if (iBackgroundPosition4 <= 0)
                {
                    iBackgroundPosition4 += SideLength;
                }
            }
        }

        public int Alphapercent
        {
            get { return iAlphapercent; }
            set { iAlphapercent = value; }
        }

        /// <summary>
        /// The scroll positions go back to 0, like Background.reset. A copy whose position is 0
        /// has not been scrolled since and is not drawn (see Draw).
        /// </summary>
        public void reset()
        {
            bActive = false;
            X = 0;
            Y = 0;
            iBackgroundPosition = 0;
            iBackgroundPosition2 = 0;
            iBackgroundPosition3 = 0;
            iBackgroundPosition4 = 0;
        }

        public bool IsActive
        {
            get { return bActive; }
        }

        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
        }

        /// <summary>
        /// This only flags the fade-out. The layer stays active until Update brings the alpha down
        /// to 0.
        /// </summary>
        public void Deactivate()
        {
            bDeactivation = true;
        }

        public AlveolesBackgroundEffect(Texture2D texture)
        {
            t2dBackground = texture;

            sourceRect = new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height);
            zero = new Vector2(0, 0);
        }

        Rectangle destRect1 = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// The first copy is always drawn. The second to fourth are drawn only once their position
        /// has been scrolled (a setter never leaves 0), so a layer whose caller moves only
        /// BackgroundPosition shows a single copy instead of three still ones.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            destRect1.Width = SideLength;
            destRect1.Height = SideLength;
            // Centres the tile on a 1600-wide area: (1600 - 2048) / 2 = -224, plus X.
            destRect1.X = ((1600 - SideLength) / 2) + (int)this.X;

            iBackgroundPosition = DrawStrip(spriteBatch, iBackgroundPosition, color, SpriteEffects.None);

            if (iBackgroundPosition2 != 0)
            {
                iBackgroundPosition2 = DrawStrip(spriteBatch, iBackgroundPosition2, colorHalf, SpriteEffects.FlipHorizontally);
            }
            if (iBackgroundPosition3 != 0)
            {
                iBackgroundPosition3 = DrawStrip(spriteBatch, iBackgroundPosition3, colorHalf, SpriteEffects.FlipVertically);
            }
            if (iBackgroundPosition4 != 0)
            {
                iBackgroundPosition4 = DrawStrip(spriteBatch, iBackgroundPosition4, colorHalf, SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically);
            }
        }

        /// <summary>
        /// Two tiles stacked SideLength apart, so one tile's bottom meets the next tile's top as
        /// the position scrolls. A position at or above SideLength is pinned there and only the
        /// lower tile is drawn; the pinned value is returned.
        /// </summary>
        private int DrawStrip(SpriteBatch spriteBatch, int position, Color stripColor, SpriteEffects effects)
        {
            destRect1.Y = (-1 * position) + SideLength + (int)this.Y;
            spriteBatch.Draw(t2dBackground, destRect1, sourceRect, stripColor, 0f, zero, effects, 0f);

            if (position < SideLength)
            {
                destRect1.Y = (-1 * position) + (int)this.Y;
                spriteBatch.Draw(t2dBackground, destRect1, sourceRect, stripColor, 0f, zero, effects, 0f);
            }
            else
            {
                position = SideLength;
            }
            return position;
        }

        /// <summary>
        /// Fades 1 per update up to 100 while active and back down after Deactivate, as
        /// CloudsBackgroundEffect does; at 0 the layer resets itself to inactive. The colour is
        /// grey at the alpha (premultiplied); the mirrored copies get half of it, so four copies
        /// together are not much brighter than two.
        /// </summary>
        public void Update()
        {
            if (bActive == true && bDeactivation == false)
            {
                if (iAlphapercent < 100)
                {
                    iAlphapercent = iAlphapercent + 1;
                }
            }
            else if (bActive == true && bDeactivation == true)
            {
                if (iAlphapercent > 0)
                {
                    iAlphapercent = iAlphapercent - 1;
                }

                if (iAlphapercent == 0)
                {
                    this.reset();
                }
            }

            color.R = (byte)iAlphapercent;
            color.G = (byte)iAlphapercent;
            color.B = (byte)iAlphapercent;
            color.A = (byte)iAlphapercent;

            colorHalf.R = (byte)(iAlphapercent / 2);
            colorHalf.G = (byte)(iAlphapercent / 2);
            colorHalf.B = (byte)(iAlphapercent / 2);
            colorHalf.A = (byte)(iAlphapercent / 2);
        }
    }
}
