using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One texture drawn as a single looping vertical strip. Its brightness fades with
    /// Alphapercent. The caller begins the SpriteBatch (with the refraction shader).
    /// </summary>
    public class DotBackgroundEffect
    {
        Texture2D t2dBackground;

        public float X;
        public float Y;

        int iBackgroundPosition;
        int SideLength = 2048;
        int iAlphapercent;

        Color color = new Color(0, 0, 0, 0);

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

        public int Alphapercent
        {
            get { return iAlphapercent; }
            set { iAlphapercent = value; }
        }

        public void reset()
        {
            bActive = false;
            X = 0;
            Y = 0;
            iBackgroundPosition = 0;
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

        public DotBackgroundEffect(Texture2D texture)
        {
            t2dBackground = texture;
        }

        Rectangle destRect1 = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Two 2048-square tiles stacked SideLength apart, so one tile's bottom meets the next
        /// tile's top as the position scrolls.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            destRect1.Width = SideLength;
            destRect1.Height = SideLength;

            // Centres the tile on a 1600-wide area: (1600 - 2048) / 2 = -224, plus X.
            destRect1.X = ((1600 - SideLength) / 2) + (int)this.X;
            destRect1.Y = (-1 * iBackgroundPosition) + SideLength + (int)this.Y;
            spriteBatch.Draw(t2dBackground, destRect1, color);

            if (iBackgroundPosition < SideLength)
            {
                destRect1.Y = (-1 * iBackgroundPosition) + (int)this.Y;
                spriteBatch.Draw(t2dBackground, destRect1, color);
            }
            else
            {
                // Positions at or above SideLength are pinned there, so the upper copy is skipped.
                iBackgroundPosition = SideLength;
            }
        }

        /// <summary>
        /// Fades 1 per update up to 100 while active and back down after Deactivate, as
        /// CloudsBackgroundEffect does; at 0 the layer resets itself to inactive. The colour is
        /// grey at the alpha (premultiplied).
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
        }
    }
}
