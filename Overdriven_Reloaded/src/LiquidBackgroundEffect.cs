/*
 * A full-screen smoke backdrop that fades in, scrolls vertically and fades out. Activate starts a
 * fade up to alpha 190, one step per Update; Deactivate makes Update fade it back to 0 and then
 * switch it off through reset. BackgroundPosition is the scroll offset, wrapped up by its setter
 * and clamped at 2048 by Draw, and Draw tiles the 2048-pixel texture twice, with a second pair of
 * copies 200 pixels further along.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class LiquidBackgroundEffect
    {
        Texture2D t2dBackground;
        int iViewportLargeur = 2048;
        int iBackgroundHauteur = 2048;
        
        public bool SideScroll;

        public bool FX
        {
            set
            {
                this.fx = value;
            }
            get
            {
                return this.fx;
            }
        }

        public int BackgroundPosition
        {
            set
            {
                this.iBackgroundPosition = value;

                // A position at or below 0 wraps up by one texture height, e.g. -28 becomes 2020.
                if (iBackgroundPosition <= 0)
                {
                    iBackgroundPosition += iBackgroundHauteur;
                }
            }
            get
            {
                return this.iBackgroundPosition;
            }
        }

        public int Alphapercent
        {
            set
            {
                this.iAlphapercent = value;

            }
            get
            {
                return this.iAlphapercent;
            }
        }

        public int X
        {
            set
            {
                this.iX = value;
            }
            get
            {
                return this.iX;
            }
        }

        public int Y
        {
            set
            {
                this.iY = value;
            }
            get
            {
                return this.iY;
            }
        }

        public bool DrawParallax
        {
            set
            {
                this.drawParallax = value;
            }
            get
            {
                return this.drawParallax;
            }
        }


        int iX;
        int iY;

        int iBackgroundPosition;
        int iBackgroundPosition2;
        public int iAlphapercent;

        bool bActive;
        bool bDeactivation;
        bool fx;
        private bool drawParallax = true;

        public bool IsActive
        {
            get
            { return bActive; }
            set
            { this.bActive = value; }
        }

        public void Activate()
        {
            this.bActive = true;
            this.bDeactivation = false;
        }

        /// <summary>
        /// Only starts the fade-out; the effect stays active and drawn until Update has brought
        /// alpha to 0.
        /// </summary>
        public void Deactivate()
        {
            this.bDeactivation = true;
        }

        Rectangle destRect = new Rectangle(0,0,0,0);

        Color color;

        public LiquidBackgroundEffect(Game game)
        {
            ContentManager contentManager = game.Content;
            t2dBackground = contentManager.Load<Texture2D>("Textures\\Backgrounds\\AlienSmoke");
        }

        public void Update()
        {
            if (bActive && !bDeactivation)
            {
                // Fading in from 0 takes 190 Update calls; the same value goes into all four
                // colour channels.
                if (iAlphapercent < 190)
                {
                    this.iAlphapercent++;
                }
                color.R = (byte)iAlphapercent;
                color.G = (byte)iAlphapercent;
                color.B = (byte)iAlphapercent;
                color.A = (byte)iAlphapercent;
            }

            else if (bActive && bDeactivation)
            {
                if (iAlphapercent > 0)
                {
                    iAlphapercent--;
                }

                // reset leaves bDeactivation set; Activate clears it so the next fade runs upward.
                if (this.iAlphapercent == 0)
                {
                    this.reset();
                }
                color.R = (byte)iAlphapercent;
                color.G = (byte)iAlphapercent;
                color.B = (byte)iAlphapercent;
                color.A = (byte)iAlphapercent;
            }
        }

        /// <summary>
        /// X and Y write the same fields as iX and iY.
        /// </summary>
        public void reset()
        {
            this.bActive = false;
            this.iX = 0;
            this.iY = 0;
            this.X = 0;
            this.Y = 0;
        }

        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime, int GameWidth)
        {
            // Centres the 2048-pixel-wide texture on the screen and then shifts it by iX, e.g.
            // GameWidth 1600 gives -224 + iX.
            destRect.X = ((GameWidth - iViewportLargeur) / 2 + iX);
            destRect.Width = iViewportLargeur;
            destRect.Height = iBackgroundHauteur;
            // Two copies stacked one texture height apart give a seamless vertical scroll: with
            // position 500 they land at Y 1548 and -500, plus iY.
            destRect.Y = -1 * iBackgroundPosition + iBackgroundHauteur + iY;
            spriteBatch.Draw(t2dBackground, destRect, color);
            if (iBackgroundPosition < iBackgroundHauteur)
            {
                destRect.Y = -1 * iBackgroundPosition + iY;
                spriteBatch.Draw(t2dBackground, destRect, color);
            }
            else
            {
                // A position past 2048 is pulled back to 2048, where only the first copy is drawn.
                iBackgroundPosition = iBackgroundHauteur;
            }

            // The second pair of copies trails the first by 200 pixels and uses the same colour.
            iBackgroundPosition2 = iBackgroundPosition + 200;

            destRect.Y = -1 * iBackgroundPosition2 + iBackgroundHauteur + iY;
            spriteBatch.Draw(t2dBackground, destRect, color);
            if (iBackgroundPosition < iBackgroundHauteur)
            {
                destRect.Y = -1 * iBackgroundPosition2 + iY;
                spriteBatch.Draw(t2dBackground, destRect, color);
            }
            else
            {
                iBackgroundPosition2 = iBackgroundHauteur;
            }
        }

    }
}
