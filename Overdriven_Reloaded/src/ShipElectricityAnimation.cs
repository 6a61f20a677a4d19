/*
 * Plays a one-shot electric spark at a point through an AnimatedSprite. The spark is drawn twice
 * with a small jitter, once in white and once in the player's colour. Activate rewinds and starts
 * it, Update advances it and stops it when it reaches the last frame, and Draw does nothing once
 * it has stopped.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class ShipElectricityAnimation
    {

        private AnimatedSprite asSprite;
        private float X;
        private float Y;

        public bool IsActive
        {
            get { return this.bActive; }
            set { this.bActive = value; }
        }

        private bool bActive;

        public bool SideScroll;

        Random rndGen = new Random();

        Vector2 v2motion = new Vector2(0f, 0f);

        Color PlayerColor;

        private int iFrames;

        public ShipElectricityAnimation(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {

            asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            asSprite.FrameLength = 0.05f;

            this.iFrames = Frames;

        }

        public void Activate(float x, float y, Color PColor)
        {
            this.X = x;
            this.Y = y;
            this.PlayerColor = PColor;

            asSprite.Frame = 0;
            bActive = true;
        }

        public void Update(GameTime gametime)
        {

            if (bActive)
            {

                asSprite.Update(gametime);

                // Stops as soon as the frame reaches index iFrames - 1, for example frame 5 when
                // there are 6 frames.
                if (asSprite.Frame >= iFrames - 1)
                {
                    bActive = false;
                }

            }

        }


        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (bActive)
            {
                // Next(-1, 1) returns -1 or 0, so each pass shakes by up to one pixel left and up.
                asSprite.Draw(sb, X + cameraX + rndGen.Next(-1, 1), Y + rndGen.Next(-1, 1), Color.White, 1f);

                asSprite.Draw(sb, X + cameraX + rndGen.Next(-1, 1), Y + rndGen.Next(-1, 1), PlayerColor, 2f);
            }
        }


    }
}
