/*
 * Draws a tinted cloud layer as two vertically scrolling, wrapping pairs of 2048 by 2048 tiles and
 * fades its opacity in and out. Callers drive it by setting BackgroundPosition and
 * BackgroundPosition2, whose setters wrap values at or below zero. They also call Update once per
 * frame with the player's colour number, which tints the layer by the current Alphapercent and
 * steps the fade. Activate starts a fade in, and Deactivate a fade out that ends in reset.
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
    public class CloudsBackgroundEffect
    {
        bool fx;
        public bool FX
        {
            get { return fx; }
            set { fx = value; }
        }

        public Texture2D t2dBackground;

        private Rectangle sourceRect;

        private Vector2 origin;
        private Vector2 zero;

        public float X;
        public float Y;

        int iBackgroundPosition;
        int iBackgroundPosition2;
        /// <summary>
        /// Edge of each drawn square tile in pixels, and the wrap length for both scroll positions.
        /// </summary>
        int SideLength = 2048;
        /// <summary>
        /// Fade level from 0 to 100, used directly as colour channel and alpha bytes, so even a
        /// full fade reaches only 100 of 255.
        /// </summary>
        public int iAlphapercent;

        public Color color = Color.White;

        /// <summary>
        /// bActive with bDeactivation false fades in, both true fades out, and bActive false
        /// freezes the level.
        /// </summary>
        bool bActive;
        bool bDeactivation;

        public bool SideScroll;

        bool drawParallax = true;


        // A property to set and get drawParallax.
        public bool DrawParallax
        {
            get { return drawParallax; }
            set { drawParallax = value; }
        }


        public int BackgroundPosition
        {
            get { return iBackgroundPosition; }
            set 
            { 
                // Values at or below zero gain SideLength, so -10 becomes 2038, whether SideScroll
                // is set or not. Only one wrap is applied, so a value below -2048 stays negative.
                iBackgroundPosition = value;
                if (iBackgroundPosition <= 0)
                {
                    if (SideScroll)
                    {
                        iBackgroundPosition += SideLength;
                    }
                    else
                    {
                        iBackgroundPosition += SideLength;
                    }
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
                    if (SideScroll)
                    {
                        iBackgroundPosition2 += SideLength;
                    }
                    else
                    {
                        iBackgroundPosition2 += SideLength;
                    }
                }
            }
        }

        public int Alphapercent
        {
            get
            {
                return iAlphapercent;
            }
            set
            {
                iAlphapercent = value;
            }
        }

        /// <summary>
        /// Stops the fade and recentres the layer; bDeactivation stays set until the next Activate.
        /// </summary>
        public void reset()
        {
            bActive = false;
            X = 0;
            Y = 0;
        }

        // Returns whether the object is active or not.
        public Boolean IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        // Method to activate the clouds.
        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
        }

        /// <summary>
        /// Starts a fade out only once the layer is active; Update carries it down to zero.
        /// </summary>
        public void Deactivate()
        {
            bDeactivation = true;
        }

        public CloudsBackgroundEffect(Texture2D clouds)
        {
            t2dBackground = clouds;
            
            sourceRect = new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height);
            origin = new Vector2(t2dBackground.Width / 2, t2dBackground.Height / 2);
            zero = new Vector2(0, 0);
        }

        Rectangle destRect1 = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Draws regardless of IsActive, leaving the colour alpha from Update to hide it. Each
        /// layer uses two stacked tiles, one at SideLength minus the position and one a full tile
        /// above, so the seam scrolls smoothly as the position runs from 0 to SideLength; position
        /// 500 puts tiles at 1548 and -500, plus this.Y.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
                destRect1.Width = SideLength;
                destRect1.Height = SideLength;

                // Centres the 2048 wide tile on a 1600 wide area: (1600 - 2048) / 2 = -224, plus
                // the X offset.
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
                    // A position at or past SideLength is clamped to it, and only the tile at
                    // this.Y is drawn.
                    iBackgroundPosition = SideLength;
                }

                destRect1.X = ((1600 - SideLength) / 2) + (int)this.X;
                destRect1.Y = (-1 * iBackgroundPosition2) + SideLength + (int)this.Y;
                spriteBatch.Draw(t2dBackground, destRect1, color);

                if (iBackgroundPosition2 < SideLength)
                {
                    destRect1.Y = (-1 * iBackgroundPosition2) + (int)this.Y;
                    spriteBatch.Draw(t2dBackground, destRect1, color);
                }
                else
                {
                    iBackgroundPosition2 = SideLength;
                }
        }

        /// <summary>
        /// The tint is built from Alphapercent before the level is stepped, so the colour lags the
        /// fade by one call. Colour numbers 1 to 6 pick the channels, and any other number gives
        /// grey.
        /// </summary>
        public void Update(int ChosenColorNbr)
        {
            switch (ChosenColorNbr)
            {
                case 1:
                    this.color.R = (byte) 0;
                    this.color.G = (byte)0;
                    this.color.B = (byte)Alphapercent;
                    this.color.A = (byte)Alphapercent;
                    break;
                case 2:
                    this.color.R = (byte)Alphapercent;
                    this.color.G = (byte)0;
                    this.color.B = (byte)0;
                    this.color.A = (byte)Alphapercent;
                    break;
                case 3:
                    this.color.R = (byte)0;
                    this.color.G = (byte)Alphapercent;
                    this.color.B = (byte)0;
                    this.color.A = (byte)Alphapercent;
                    break;
                case 4:
                    this.color.R = (byte)Alphapercent;
                    this.color.G = (byte)Alphapercent;
                    this.color.B = (byte)0;
                    this.color.A = (byte)Alphapercent;
                    break;
                case 5:
                    this.color.R = (byte)Alphapercent;
                    this.color.G = (byte)0;
                    this.color.B = (byte)Alphapercent;
                    this.color.A = (byte)Alphapercent;
                    break;
                case 6:
                    this.color.R = (byte)Alphapercent;
                    // Half-strength green and blue give a reddish tint; level 100 gives (100, 50,
                    // 50, 100).
                    this.color.G = (byte)(Alphapercent / 2);
                    this.color.B = (byte)(Alphapercent / 2);
                    this.color.A = (byte)Alphapercent;
                    break;
                default:
                    this.color.R = (byte)Alphapercent;
                    this.color.G = (byte)Alphapercent;
                    this.color.B = (byte)Alphapercent;
                    this.color.A = (byte)Alphapercent;
                    break;

            }


            // One step per call, so a full fade in from 0 takes 100 calls, and a fade out ends
            // with reset once the level reaches 0.
            if (bActive == true && bDeactivation == false)
            {
                if (iAlphapercent < 100)
                {
                    iAlphapercent = iAlphapercent+1;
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
        }
    }
}
