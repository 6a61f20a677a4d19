using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One after-image of the ship: a copy of the ship's current frame, left where the ship was,
    /// tinted in the ship's colour and fading out in a few updates. It is drawn additively, so it
    /// shows as a glow.
    /// </summary>
    public class Remanence
    {
        float iX;
        float iY;
        bool bActive;
        int AlphaMove;

        Color color = new Color(255, 255, 255, 255);
        Vector2 vectorPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);

        /// <summary>
        /// The same palette as Player.PlayerColor, by colour index.
        /// </summary>
        private static Color[] colors = new Color[] { Color.SlateGray, Color.Blue, Color.Red, Color.Green, Color.Yellow };

        public bool IsActive
        {
            get { return bActive; }
        }

        public void Activate(float x, float y, int colorNbr)
        {
            iX = x;
            iY = y;
            bActive = true;
            AlphaMove = 128;
            color = colors[colorNbr];
        }

        public void Reset()
        {
            iX = 0;
            iY = 0;
            bActive = false;
            AlphaMove = 0;
        }

        /// <summary>
        /// The copy scrolls with the level, so the images line up behind the ship. It loses 16
        /// alpha per update and lasts 128 / 16 = 8 updates, as many as the ship has slots, so with
        /// one new copy per update the trail holds eight images. The colour is the one given at
        /// Activate; colorNbr is not read.
        /// </summary>
        public void Update(GameTime gameTime, int cameraUnit, int colorNbr)
        {
            if (bActive)
            {
                iY += cameraUnit;
                AlphaMove -= 16;
                if (AlphaMove <= 0)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// The frame is the ship's frame at draw time, centred like the ship itself: half a frame
        /// across (Width / frameCount / 2) and half the height down.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D shipTexture, Rectangle sourceRect, int frameCount, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = iX + cameraX;
                vectorPlace.Y = iY;

                origin.X = (shipTexture.Width / frameCount) / 2;
                origin.Y = shipTexture.Height / 2;

                color.A = (byte)AlphaMove;

                spriteBatch.Draw(shipTexture, vectorPlace, sourceRect, color, 0f, origin, 1.0f, SpriteEffects.None, 0f);
            }
        }
    }
}
