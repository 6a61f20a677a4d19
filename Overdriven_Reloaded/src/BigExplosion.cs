/*
 * Plays an explosion animation through an AnimatedSprite at a set position. It lets the sprite
 * sink during its late frames and switches itself off on the final frame. Activate restarts it,
 * and Update and Draw act only while IsActive is set.
 */
namespace Overdriven_Reloaded
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Nuclex.Input;
    using Nuclex.Input.Devices;

    public class BigExplosion
    {
        private AnimatedSprite asSprite;
        private int iFrames;
        /// <summary>
        /// Starts active at Y -100, so a new instance updates and draws before Activate is ever
        /// called.
        /// </summary>
        public bool IsActive = true;
        private bool GoSmoke = false;

        /// <summary>
        /// Cleared by Activate; nothing in this class sets it to true.
        /// </summary>
        public bool SmokeActivated
        {
            get { return GoSmoke; }
            set { GoSmoke = value; }
        }
        public float X;
        public float Y = -100f;
        private Vector2 v2motion = new Vector2(0f, 0f);

        public BigExplosion(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            this.asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            this.asSprite.FrameLength = 0.012f;
            this.iFrames = Frames;
        }

        public void Activate(float x, float y)
        {
            this.X = x;
            this.Y = y;
            this.asSprite.Frame = 0;
            this.asSprite.FrameLength = 0.012f;
            this.asSprite.TwoLines = true;
            this.asSprite.ResetYTwolines();
            this.IsActive = true;
            GoSmoke = false;
        }

        public void Draw(SpriteBatch sb, Color EnemyColor, float cameraX)
        {
            if (this.IsActive)
            {
                this.asSprite.Tint = EnemyColor;
                this.asSprite.Draw(sb, this.X + cameraX, this.Y);
            }
        }

        public void Update(GameTime gametime)
        {
            if (this.IsActive)
            {
                this.asSprite.Update(gametime);
                // From frame 20 it sinks 1 px per update. From frame 21 it sinks 3 px per update
                // and the frame length rises from 0.012 to 0.02 s.
                if (this.asSprite.Frame >= 20)
                {
                    this.Y += 1f;
                }

                if (this.asSprite.Frame >= 21)
                {
                    this.Y += 2f;
                    this.asSprite.FrameLength = 0.02f;
                }
                
                // Turns off on reaching the last frame index, iFrames - 1.
                if (this.asSprite.Frame >= (this.iFrames - 1))
                {
                    this.IsActive = false;
                }
            }
        }
    }
}
