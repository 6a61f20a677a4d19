/*
 * Drives one spinning sprite that enters from off screen, moves down by Speed on each update and
 * deactivates once it passes the bottom edge. Activate places it, and Update moves it, rotates it
 * and steps its frame. Draw and DrawShadows render it with the camera offset, but only while it is
 * active. SideScroll has to be set before Activate is called, because Activate uses it to pick the
 * entry point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Overdriven_Reloaded
{
    public class SecretCow
    {

        Texture2D texture;

        public float X;
        public float Y;

        /// <summary>
        /// Pixels added to Y per Update call rather than per second, so the apparent fall speed
        /// follows the update rate.
        /// </summary>
        float iSpeed = 1f;

        /// <summary>
        /// Size of one frame. Half of it serves as the drawing origin and as the offset for both
        /// boxes.
        /// </summary>
        int iFrameWidth = 128;
        int iFrameHeight = 128;

        int iCurrentFrame;
        int iFrameCount = 1;
        float fFrameRate = 0.05f;

        private bool bActive;

        public bool SideScroll;
        float fElapsed = 0f;

        float fRotation;

        float fAnimationTimer;

        public float Speed
        {
            get { return this.iSpeed; }
            set { this.iSpeed = value; }
        }
        public bool IsActive
        {
            get { return this.bActive; }
            set { this.bActive = value; }
        }

        /// <summary>
        /// Frame-sized box whose top-left is the centre minus half a frame minus 2 pixels. For
        /// example, X=200 and Y=100 give (134, 34, 128, 128).
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle((int)X - (iFrameWidth / 2) - 2, (int)Y - (iFrameHeight / 2) - 2, iFrameWidth, iFrameHeight);
            }
        }

        /// <summary>
        /// Built from the same centre-based formula as BoundingBox, so the two rectangles are
        /// equal.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle((int)X - (iFrameWidth / 2) - 2, (int)Y - (iFrameHeight / 2) - 2, iFrameWidth, iFrameHeight);
            }
        }

        /// <summary>
        /// From the top, X is x shifted by half a frame and Y works out to -512. When
        /// side-scrolling, X = GameWidth + 512 and Y = X - 216, so a width of 1280 gives (1792,
        /// 1576).
        /// </summary>
        public void Activate(int x, int GameWidth)
        {
            iCurrentFrame = 0;
            bActive = true;


            if (!SideScroll)
            {
                X = x + (iFrameWidth / 2);
                Y = -512 - (iFrameHeight / 2) + 64;
            }
            else
            {
                X = GameWidth + 512;
                Y = X + 64 - 64 - 192 - 24;
            }
        }

        /// <summary>
        /// Only deactivates the sprite and rewinds its frame. The position is kept, so Activate
        /// must run before the sprite is shown again.
        /// </summary>
        public void Reset()
        {
            iCurrentFrame = 0;
            bActive = false;
        }


        public SecretCow(Texture2D texture1)
        {
            texture = texture1;
        }

        public Rectangle GetSourceRect()
        {

            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);

        }



        /// <summary>
        /// Screen X is the world X plus cameraX. The origin sits at the frame centre, so fRotation
        /// (kept in degrees) spins the sprite about its middle.
        /// </summary>
        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (bActive)
            {
                sb.Draw(texture, new Vector2(X + cameraX, Y), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// The shadow is the same frame tinted translucent black. It is shifted by half the
        /// horizontal offset and by the full vertical offset.
        /// </summary>
        public void DrawShadows(SpriteBatch sb, float cameraX, float ShadowDeplacementX, int ShadowDeplacementY)
        {
            if (bActive)
            {
                sb.Draw(texture, new Vector2(X + cameraX + (ShadowDeplacementX / 2), Y + ShadowDeplacementY), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0);
            }
        }





        /// <summary>
        /// Each active call moves the sprite down by Speed and turns it one degree. When the angle
        /// hits exactly 360 it restarts at 1.
        /// </summary>
        public void Update(GameTime gameTime, int GameWidth, int GameHeight)
        {
            if (bActive)
            {
                fElapsed +=
                        (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                Y += iSpeed;

                fRotation += 1f;

                if (fRotation == 360f)
                {
                    fRotation = 1f;
                }


                // With iFrameCount at 1, once the timer passes 0.05 s the frame goes from 0 to 1,
                // and the next check sends it straight back to 0. As a result, drawing always sees
                // frame 0.
                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0;
                    }
                    if (iCurrentFrame == iFrameCount)
                    {

                        iCurrentFrame = 0;

                        fAnimationTimer = 0;
                    }
                }

                // Passing GameHeight deactivates the sprite without moving it.
                if (Y > GameHeight)
                {
                    Reset();
                }
            }
        }






    }
}
