/*
 * An expanding flash drawn from one texture. Activate or ActivateMini starts it with fCoeff at 0.
 * Update raises fCoeff on a 10 ms step and switches the flash off once fCoeff passes its limit.
 * Draw scales and colours several copies by fCoeff. Each Update also moves it down by CameraUnit,
 * or one pixel left in side-scroll mode.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Overdriven_Reloaded
{
    public class ExplosionBigCircle
    {
        float X;
        private float Y = -100;
        private float fFrameRate = 0.01f;
        float fCoeff = 0;       
        public bool SideScroll;
        /// <summary>
        /// Not zeroed by activation or when the flash ends, so time left from the previous run can
        /// make the first step happen on the first Update.
        /// </summary>
        float fElapsed;
        
        public bool isLittle;
        
        Texture2D t2dExplosionBigCircle;

        Vector2 v2motion = new Vector2(0, 0);

        Vector2 place = new Vector2(0f, 0f);

        public bool IsActive;

        public ExplosionBigCircle(Texture2D texture)
        {
            this.t2dExplosionBigCircle = texture;
        }

        public void Activate(float x, float y)
        {
            X = x;
            Y = y;
            fCoeff = 0;
            IsActive = true;
            isLittle = false;
        }

        public void ActivateMini(float x, float y)
        {
            X = x;
            Y = y;
            fCoeff = 0;
            IsActive = true;
            isLittle = true;
        }

        public void Update(GameTime gametime, int CameraUnit)
        {
            if (IsActive)
            {
                if (!SideScroll)
                {
                    Y = Y + CameraUnit;
                }
                else
                {
                    X--;
                }
                fElapsed += (float)gametime.ElapsedGameTime.TotalSeconds;

                if (fElapsed > fFrameRate)
                {
                    if (!isLittle)
                    {
                        // fCoeff climbs 1, 2 and on to 21, and the next tick switches the flash
                        // off: 22 ticks in all.
                        if (fCoeff <= 20)
                        {
                            fCoeff++;
                            fElapsed = 0;
                        }
                        else
                        {
                            IsActive = false;
                        }
                    }
                    else
                    {
                        // Steps of 0.25 from 0 to 5.25 also take 21 increments plus one closing
                        // tick. The mini flash lasts as long as the full one but stays far
                        // smaller.
                        if (fCoeff <= 5)
                        {
                            fCoeff = fCoeff + 0.25f;
                            fElapsed = 0;
                        }
                        else
                        {
                            IsActive = false;
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// The colour uses the float Color constructor, whose channels run from 0 to 1. fCoeff 0
        /// gives transparent black, and any fCoeff of 0.1 or more gives full white.
        /// </summary>
        public void Draw(SpriteBatch sb, Color EnemyColor, float camera_X)
        {
            if (IsActive)
            {
                // Four identical copies at half scale, offset by half the texture size, appear
                // only while fCoeff is between 2 and 20. At fCoeff 10 they are drawn at scale 5.
                if (fCoeff >= 2 && fCoeff <= 20)
                {
                    place.X = X + t2dExplosionBigCircle.Width / 2 + +camera_X;
                    place.Y = Y + t2dExplosionBigCircle.Height / 2;
                    sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff / 2, SpriteEffects.None, 0f);
                    sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff / 2, SpriteEffects.None, 0f);
                    sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff / 2, SpriteEffects.None, 0f);
                    sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff / 2, SpriteEffects.None, 0f);
                }

                // The two main copies are centred on the position at fCoeff and 1.5 times fCoeff.
                // At fCoeff 10 the scales are 10 and 15.
                place.X = X + +camera_X;
                place.Y = Y;
                sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff, SpriteEffects.None, 0f);
                sb.Draw(t2dExplosionBigCircle, place, new Rectangle(0, 0, t2dExplosionBigCircle.Width, t2dExplosionBigCircle.Height), new Color(10 * fCoeff, 10 * fCoeff, 10 * fCoeff, 10 * fCoeff), MathHelper.ToRadians(0f), new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2), fCoeff * 1.50f, SpriteEffects.None, 0f);
            }
        }
    }
}
