using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#if XBOX
using Microsoft.Xna.Framework.GamerServices;
#endif
namespace Overdriven_Reloaded
{
    public class FallingSnow
    {
        Texture2D Texture1;
        public float X, Y;
        bool bActive = true;
        public int iCurrentFrame;
        public int AlphaMove = 255;
        float fTimer, fRotation;
        private static Random rndGen = new Random();
        Rectangle sourceRect = new Rectangle(0, 0, 32, 64);
        Vector2 vectorPlace = new Vector2(0, 0);
        Color color = new Color(255, 255, 255, 255);
        Vector2 origin = new Vector2(16, 32);
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public FallingSnow(Texture2D texture)
        {
            this.Texture1 = texture;
        }
        public Rectangle GetSourceRect()
        {
                sourceRect.X = 32 * iCurrentFrame;
            return sourceRect;
        }
        public void Activate(float x, float y)
        {
            X = x;
            Y = y;
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
            fRotation = (float)rndGen.Next(-45, 0);

        }
        public void Reset()
        {
            X = 0;
            Y = 0;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
            fRotation = 0;
        }
        public void Update(GameTime gametime, int EnemyTimerUnit, int GameHeight, float elapsed)
        {
            fTimer += elapsed;

            if (bActive == true)
            {
                Y += (6 * EnemyTimerUnit);
                if (fTimer >= 0.5f)
                {
                    iCurrentFrame++;
                    fTimer = 0;
                    if ((iCurrentFrame > 7) || (Y > GameHeight))
                    {
                        Reset();
                    }
                }

            }


        }
        public void Draw(SpriteBatch sb, float cameraX)
        {
            if ((bActive == true) && (X != 0) && (Y != 0))
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;
                color.A = (byte)AlphaMove;
                sb.Draw(Texture1, vectorPlace, GetSourceRect(), color,
                       MathHelper.ToRadians(0), origin, 1.5f, 0, 0);

            }

        }
    }
}
