/*
 * Animates one sprite-sheet creature that swims across the play area from a random edge at a
 * random size. Activate picks the scale, the edge and the start point. Each Update moves the
 * creature by its edge's rule plus EnemyTimerUnit and advances the eight-frame animation every 0.1
 * of accumulated elapsed time. Once the creature leaves the bounds, Update calls Reset, which
 * makes it inactive. Draw renders the current frame at Xplace, the x position shifted by the zX
 * given to the last Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class BackgroundFishes
    {
        private Texture2D Texture1;

        private bool bActive = true;

        /// <summary>
        /// The frames lie side by side across the texture width.
        /// </summary>
        private int iFrameCount = 8;

        public int AlphaMove = 255;

        private float iX;
        private float iY;

        /// <summary>
        /// The edge chosen in Activate, which selects the movement rule and the facing.
        /// </summary>
        private int sens;

        /// <summary>
        /// The drawn x, set to iX + zX on each Update, so the horizontal shift does not build up in
        /// iX.
        /// </summary>
        private float Xplace;
        
        private float fScale = 1.0f;

        private int iCurrentFrame;

        private float fTimer;

        private float fRotation;

        private Vector2 origin = new Vector2(0, 0);
        private Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        private Vector2 vectorPlace = new Vector2(0, 0);

        private static Random rndGen = new Random();

        public float X
        {
            get { return iX; }
            set { iX = value; }
        }

        public float Y
        {
            get { return iY; }
            set { iY = value; }
        }

        public bool IsActive
        {
            get
            {
                return bActive;
            }

            set
            {
                bActive = value;
            }
        }

        public BackgroundFishes( Texture2D texture)
        {
            this.Texture1 = texture;
            // The centre of one frame: a 512-pixel-wide sheet gives 512 / 8 / 2 = 32.
            this.origin.X = (float)(this.Texture1.Width / this.iFrameCount / 2);
            this.origin.Y = (float)(this.Texture1.Height / 2);
        }

        public Rectangle GetSourceRect()
        {
            // Multiplies before dividing. With width 512, frame 3 starts at 192 and is 64 wide.
            this.sourceRect.X = this.Texture1.Width * this.iCurrentFrame / this.iFrameCount;
            this.sourceRect.Width = this.Texture1.Width / this.iFrameCount;
            this.sourceRect.Height = this.Texture1.Height;
            return this.sourceRect;
        }

        public void Activate()
        {
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
            // Next(1, 10) returns 1 through 9, which map to scales from 1.0 to 2.0.
            float a = rndGen.Next(1,10);
            if (a==1)
            {fScale=1.0f;}
             if (a==2)
            {fScale=1.2f;}

             if (a==3)
            {fScale=1.4f;}

            if (a==4)
            {fScale=1.5f;}
             if (a==5)
            {fScale=1.6f;}
             if (a==6)
            {fScale=1.7f;}
             if (a==7)
            {fScale=1.8f;}
             if (a==8)
            {fScale=1.9f;}
             if (a==9)
            {fScale=2.0f;}
            if (a==10)
            {fScale=2.2f;}


            // Next(0, 4) returns 0 to 3: start at x 1300, at y -20, at x -20, or at y 740, with
            // the other coordinate random.
            sens=rndGen.Next(0,4);
            if (sens==0)
            {
                iX=1300;
                iY=rndGen.Next(20,880);
                Xplace=iX;
            }

            if (sens==1)
            {
                iY=-20;
                iX=rndGen.Next(20,1580);
                Xplace=iX;
            }

            if (sens==2)
            {
                iX=-20;
                iY=rndGen.Next(20,880);
                Xplace=iX;
            }

            if (sens==3)
            {
                iY=740;
                iX=rndGen.Next(20,1580);
                Xplace=iX;
            }

            if (sens==4)
            {
                iY=740;
                iX=rndGen.Next(20,1580);
                Xplace=iX;
            }

        }

        public void Reset()
        {
            iX=0;
            iY=0;
            Xplace=iX;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
            sens=0;
            fRotation=0;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, float zX, float elapsed)
        {
            // Accumulates even while inactive; Activate clears it before use.
            fTimer = fTimer + elapsed;
            if (this.bActive)
            {
                if (sens==0)
                {
                    this.iY = this.iY + EnemyTimerUnit;
                    this.iX = this.iX - 2;
                    fRotation=0;
                }
                else if (sens==1)
                {
                    this.iY = this.iY + EnemyTimerUnit;
                    // Edge 1 falls by EnemyTimerUnit plus 2 per call.
                    this.iY=this.iY+2;
                    fRotation=-90;
                }
                else if (sens==2)
                {
                    this.iY = this.iY + EnemyTimerUnit;
                    this.iX=this.iX+2;
                    fRotation=180;
                }
                else if (sens==3)
                {
                    // Edge 3 rises by EnemyTimerUnit per call, starting from y 740.
                    this.iY = this.iY - EnemyTimerUnit;
                    fRotation=90;
                }
                else if (sens==4)
                {
                    this.iY = this.iY - EnemyTimerUnit;
                    fRotation=90;
                }
               

                Xplace=iX+zX;

                // Advances one frame per 0.1 of accumulated time, wrapping from frame 7 back to 0.
                if(this.fTimer >= 0.1f)
                {
                    this.iCurrentFrame++;
                    this.fTimer = 0;
                    if(this.iCurrentFrame >= this.iFrameCount)
                    {
                        this.iCurrentFrame = 0;
                    }
                }

                // Deactivates once y passes 980 or -80, or x passes -80 or 1680; every start point
                // lies inside these bounds.
                if (this.iY > 780 + 200 || this.iY < 0 - 80 || this.iX < 0 - 80 || this.iX > 1600+80)
                {
                    Reset();
                }
            }
           
        }

        

        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                vectorPlace.X = Xplace;
                vectorPlace.Y = iY;
                // Rotation is kept in degrees (0, -90, 180 or 90, set per edge) and converted
                // here; fScale comes from Activate.
                sb.Draw(this.Texture1, vectorPlace, new Rectangle?(this.GetSourceRect()), Color.White, MathHelper.ToRadians((float)this.fRotation), this.origin, fScale, SpriteEffects.None, 0f);
            }
        }

     }
}
