using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#if XBOX
using Microsoft.Xna.Framework.GamerServices;
#endif
namespace Overdriven_Reloaded
{
    public class ExplosionBlackSmoke
    {
        Texture2D Texture1;
        int iY = -100;
        int iX;
        int iZ;
        int Xplace;
        int Yplace;
        bool bActive = true;
        int iCurrentFrame1, iCurrentFrame2, iCurrentFrame3, iCurrentFrame4, iCurrentFrame5, iCurrentFrame6;
        public int AlphaMove = 255;
        public Color cColor;
        float fRotation;
        float fTimer1;
        float fTimer2;
        float fTimer3;
        float fScale = 1.0f;
        public bool Colored, IsLittle, SideScroll;
        private static Random rndGen = new Random();
        public int X
        {
            get { return iX; }
            set { iX = value; }
        }
        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }
        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }
        public int Z 
        {
            get { return iZ; }
            set { iZ = value; }
        }
        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public ExplosionBlackSmoke(Texture2D texture)
        {
            this.Texture1 = texture;
        }
         public Rectangle GetSourceRect1()
        {
            return new Rectangle(64 * iCurrentFrame1, 64 * iCurrentFrame2, 64, 64);
        }
        public Rectangle GetSourceRect2()
        {
            return new Rectangle(64 * iCurrentFrame3, 64 * iCurrentFrame4, 64, 64);
        }
        public Rectangle GetSourceRect3()
        {
            return new Rectangle(64 * iCurrentFrame5, 64 * iCurrentFrame6, 64, 64);
        }
        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            bActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;
            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;
            Colored = false;
            cColor = new Color(255, 255, 255, 155);
            fRotation = (float)rndGen.Next(1, 360);
            fScale = (float)4 / rndGen.Next(3, 5);
            IsLittle = false;
            if (!SideScroll)
            {
                Yplace = iY;
                Xplace = (iX + iZ);
            }
            else
            {
                Yplace = (iY + iZ);
                Xplace = iX;
            }
        }
        public void ShieldActivate(int x, int y, Color color)
        {
            iX = x;
            iY = y;
            bActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;
            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;
            Colored = true;
            cColor = color;
            IsLittle = true;
            if (!SideScroll)
            {
                Yplace = iY;
                Xplace = (iX + iZ);
            }
            else
            {
                Yplace = (iY + iZ);
                Xplace = iX;
            }

        }
        public void PlayerDeathActivate(int x, int y, float EnteredScale)
        {
            iX = x;
            iY = y;
            bActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;
            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;
            Colored = false;
            IsLittle = false;
            fScale = EnteredScale;
            if (!SideScroll)
            {
                Yplace = iY;
                Xplace = (iX + iZ);
            }
            else
            {
                Yplace = (iY + iZ);
                Xplace = iX;
            }
        }
        public void Reset()
        {
            iX = 0;
            iY = 0;
            bActive = false;
            AlphaMove = 255;
            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;
            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;
            iCurrentFrame2 = 0;
            Colored = false;
            IsLittle = false;
            if (!SideScroll)
            {
                Yplace = iY;
                Xplace = (iX + iZ);
            }
            else
            {
                Yplace = (iY + iZ);
                Xplace = iX;
            }
        }
        public void Update(GameTime gametime, int EnemyTimerUnit)
        {
            float elapsed = (float)gametime.ElapsedGameTime.TotalSeconds;
            fTimer1 += elapsed;
            fTimer2 += elapsed;
            fTimer3 += elapsed;

            if (bActive == true)
            {
                if (!SideScroll)
                {
                    Xplace = (iX + iZ);
                    Yplace = iY;
                    iY += EnemyTimerUnit;
                }
                else
                {
                    Xplace = iX;
                    Yplace = iY + iZ;
                    iX--;
                }
                if (fTimer1 >= 0.01f)
                {
                    iCurrentFrame1++;
                    if (iCurrentFrame1 == 4)
                    {
                        iCurrentFrame2++;
                        iCurrentFrame1 = 0;
                    }
                    fTimer1 = 0f;
                }
                if (fTimer2 >= 0.015f)
                {
                    iCurrentFrame3++;
                    if (iCurrentFrame3 == 4)
                    {
                        iCurrentFrame4++;
                        iCurrentFrame3 = 0;
                    }
                    fTimer2 = 0f;
                }
                if (fTimer3 >= 0.02f)
                {
                    iCurrentFrame5++;
                    if (iCurrentFrame5 == 4)
                    {
                        iCurrentFrame6++;
                        iCurrentFrame5 = 0;
                    }
                    if ((iCurrentFrame5 == 3) && (iCurrentFrame6 == 3))
                    {
                        Reset();
                    }
                    fTimer3 = 0f;
                }
               
            }

            
        }
        public void Draw(SpriteBatch sb, bool IsOpaque)
        {
            if (bActive == true)
            {
                if (!Colored)
                {
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), new Color(10, 10, 10, 155), 
                        MathHelper.ToRadians(fRotation), new Vector2(32, 32), 2.5f * fScale, 0, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect2(), new Color(10, 10, 10, 155), 
                        MathHelper.ToRadians(fRotation + 20f), new Vector2(32, 32), 1.7f * fScale, 0, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(10, 10, 10, 155), 
                        MathHelper.ToRadians(fRotation - 20f), new Vector2(32, 32), 1f * fScale, 0, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(10, 10, 10, 155), 
                        MathHelper.ToRadians(fRotation - 80f), new Vector2(32, 32), 1f * fScale, SpriteEffects.FlipHorizontally, 0);
                }
                else
                {
                    if (IsLittle)
                    {
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), new Color(10, 51, 10, 155), 
                            MathHelper.ToRadians(fRotation), new Vector2(32, 32), 1.2f, 0, 0);
                    }
                    else
                    {
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), new Color(10, 10, 10, 155),
                            MathHelper.ToRadians(fRotation), new Vector2(32, 32), 1.3f * fScale, 0, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect2(), new Color(10, 10, 10, 155),
                            MathHelper.ToRadians(fRotation + 20f), new Vector2(32, 32), 1.1f * fScale, 0, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(10, 10, 10, 155),
                            MathHelper.ToRadians(fRotation - 20f), new Vector2(32, 32), 1f * fScale, 0, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(10, 10, 10, 155),
                            MathHelper.ToRadians(fRotation - 80f), new Vector2(32, 32), 1f * fScale, SpriteEffects.FlipHorizontally, 0);
                    }
                }
            }
        }
    }
}
