using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One puff of a ship's exhaust. It starts under the ship in the ship's colour, then sinks,
    /// swells and fades until it frees its slot. The texture is drawn whole, centred on the puff.
    /// </summary>
    public class ReactorSmoke
    {
        Texture2D Texture1;
        float iX;
        float iY;
        bool bActive;
        bool bBursting;
        int AlphaMove;
        float fScale;
        float fRotation;

        Color cColor = new Color(255, 255, 255, 255);
        Color smokeColor = new Color(255, 255, 255, 255);
        Rectangle sourceRect;
        Vector2 vectorPlace = new Vector2(0, 0);
        Vector2 origin;

        // Half the distance between the two reactors of the sheet drawn with DrawTwo.
        int iReactorsGap = 12;

        private static Random rndGen = new Random();

        public ReactorSmoke(Texture2D texture)
        {
            this.Texture1 = texture;
            sourceRect = new Rectangle(0, 0, Texture1.Width, Texture1.Height);
            origin = new Vector2(Texture1.Width / 2, Texture1.Height / 2);
        }

        public bool IsActive
        {
            get { return bActive; }
        }

        public void addToX(float x)
        {
            iX += x;
        }

        public void setX(float x)
        {
            iX = x;
        }

        /// <summary>
        /// A bursting puff (the ship thrusting forward) starts bigger and brighter and sinks
        /// faster, so the flame looks longer.
        /// </summary>
        public void Activate(float x, float y, Color color, bool bursting)
        {
            // A jitter of -2..2 pixels keeps the column of puffs from looking ruled.
            iX = x + rndGen.Next(-2, 3);
            iY = y;
            cColor = color;
            bBursting = bursting;
            bActive = true;
            fRotation = (float)rndGen.Next(0, 360);
            if (bBursting)
            {
                AlphaMove = 255;
                fScale = 1.5f;
            }
            else
            {
                AlphaMove = 180;
                fScale = 1.0f;
            }
        }

        public void Reset()
        {
            iX = 0;
            iY = 0;
            bActive = false;
            bBursting = false;
            AlphaMove = 0;
            fScale = 1.0f;
            fRotation = 0;
        }

        /// <summary>
        /// Steps are per update, like the other particles. A plain puff lasts 180 / 6 = 30
        /// updates and a bursting one 255 / 8 = 32, about as many as the ship's 30 slots, so with
        /// one new puff per update the trail stays unbroken. The puff keeps the colour it was
        /// given at Activate; colorNbr is not read.
        /// </summary>
        public void Update(GameTime gameTime, int cameraUnit, int colorNbr)
        {
            if (bActive)
            {
                // Scrolls with the level and sinks on its own, away from the reactor.
                if (bBursting)
                {
                    iY += cameraUnit + 6;
                    AlphaMove -= 8;
                }
                else
                {
                    iY += cameraUnit + 3;
                    AlphaMove -= 6;
                }
                fScale += 0.05f;
                fRotation += 3f;

                if (AlphaMove <= 0)
                {
                    Reset();
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = iX + cameraX;
                vectorPlace.Y = iY;
                smokeColor = cColor;
                smokeColor.A = (byte)AlphaMove;

                spriteBatch.Draw(Texture1, vectorPlace, sourceRect, smokeColor, MathHelper.ToRadians(fRotation), origin, fScale, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// The look for the twin-reactor sheet: two thinner puffs, one under each reactor, turning
        /// opposite ways.
        /// </summary>
        public void DrawTwo(SpriteBatch spriteBatch, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.Y = iY;
                smokeColor = cColor;
                smokeColor.A = (byte)AlphaMove;

                vectorPlace.X = iX + cameraX - iReactorsGap;
                spriteBatch.Draw(Texture1, vectorPlace, sourceRect, smokeColor, MathHelper.ToRadians(fRotation), origin, fScale * 0.7f, SpriteEffects.None, 0f);

                vectorPlace.X = iX + cameraX + iReactorsGap;
                spriteBatch.Draw(Texture1, vectorPlace, sourceRect, smokeColor, MathHelper.ToRadians(-fRotation), origin, fScale * 0.7f, SpriteEffects.FlipHorizontally, 0f);
            }
        }
    }
}
