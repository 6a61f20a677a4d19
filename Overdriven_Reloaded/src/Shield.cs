/*
 * Draws a three-layer shield centred on a point, with each layer spinning at its own rate.
 * Activate sets the centre and turns the shield on. Update advances the angles and two cycling
 * counters using an elapsed time supplied by the caller. Draw renders all layers with the caller's
 * tint while the shield is active. Instances start active, so Deactivate is needed to hide one
 * before its first Activate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class Shield
    {

        public float X;
        public float Y;

        public bool isActive
        {
            get { return bActive; }
            set { this.bActive = value; }
        }
        private bool bActive = true;

        /// <summary>
        /// Counters that cycle 0, 1, 2, driven by fFrameRate and by half of it. Activate and
        /// Deactivate both reset them to 0.
        /// </summary>
        private int iCoeff;

        private int iCoeff2;

        public bool SideScroll;

        Vector2 v2motion = new Vector2(0f, 0f);

        float fFrameRate = 0.1f;

        Texture2D Shield1;
        Texture2D Shield2;
        Texture2D Shield3;

        float fElapsed;
        float fElapsed2;

        float fRotation1 = 1f;
        float fRotation2 = 1f;
        float fRotation3 = 1f;

        public Shield(Texture2D texture1, Texture2D texture2, Texture2D texture3)
        {
            Shield1 = texture1;
            Shield2 = texture2;
            Shield3 = texture3;
        }

        Vector2 vectorPlace = new Vector2(0f, 0f);

        /// <summary>
        /// Together with the 80x80 source below, this centre origin makes each layer rotate about
        /// X, Y.
        /// </summary>
        Vector2 origin = new Vector2(40f, 40f);

        Rectangle sourceRect = new Rectangle(0, 0, 80, 80);

        public void Activate(float x, float y)
        {
            this.X = x;
            this.Y = y;
            this.iCoeff = 0;
            this.iCoeff2 = 0;
            bActive = true;
        }

        public void Deactivate()
        {
            this.iCoeff = 0;
            this.iCoeff2 = 0;
            bActive = false;
        }

        /// <summary>
        /// Angles change per call rather than per second: +2, +4 and -6 degrees, so the third layer
        /// turns against the other two.
        /// </summary>
        public void Update(GameTime gametime, float elapsed)
        {

            if (this.bActive)
            {

                fRotation1 += 2;

                fRotation2 += 4;

                fRotation3 -= 6;


                if (fRotation1 == 360f)
                {
                    fRotation1 = 0f;
                }

                if (fRotation2 == 360f)
                {
                    fRotation2 = 0f;
                }

                if (fRotation3 == 360f)
                {
                    fRotation3 = 0f;
                }


                fElapsed +=
                       elapsed;
                fElapsed2 += elapsed;

                // Once the timer passes 0.1 s, the counter increments while it is at most 1. At 2
                // it wraps to 0 without clearing the timer, so the next call steps it again at
                // once: 0, 1, 2, 0, 1, and so on.
                if (fElapsed > fFrameRate)
                {
                    if (iCoeff <= 1)
                    {
                        iCoeff++;

                        fElapsed = 0;
                    }
                    else
                    {
                        this.iCoeff = 0;
                    }
                }


                // Same cycle on a second timer whose period is half as long, 0.05 s.
                if (fElapsed2 > fFrameRate / 2)
                {
                    if (iCoeff2 <= 1)
                    {
                        iCoeff2++;

                        fElapsed2 = 0;
                    }
                    else
                    {
                        this.iCoeff2 = 0;
                    }
                }

            }

        }

        /// <summary>
        /// All three layers share one position and one tint. The first is scaled 3x and the other
        /// two 4x, so the 80 px source covers 240 and 320 px.
        /// </summary>
        public void Draw(SpriteBatch sb, Color color, float cameraX)
        {
            if (this.bActive)
            {

                // vectorPlace is a reused field, overwritten on every call with the camera-shifted
                // screen position.
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;


                sb.Draw(Shield1, vectorPlace, sourceRect, color,
                      MathHelper.ToRadians(fRotation1), origin, 3f, SpriteEffects.None, 0f);


                sb.Draw(Shield2, vectorPlace, sourceRect, color,
                      MathHelper.ToRadians(fRotation2), origin, 4f, SpriteEffects.None, 0f);


                sb.Draw(Shield3, vectorPlace, sourceRect, color,
                      MathHelper.ToRadians(fRotation3), origin, 4f, SpriteEffects.None, 0f);


            }
        }


    }
}
