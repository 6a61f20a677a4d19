/*
 * An animated impact flash: Activate places it, restarts its animation and sets colour and scale,
 * Update advances the frames, and Draw paints it offset by cameraX. Late in the animation it sinks
 * and slows down, and it switches off on its final frame, so each Activate plays the animation
 * once.
 */
namespace Overdriven_Reloaded
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    #endregion

    public class BulletImpactExplosion
    {
        private AnimatedSprite asSprite;
        public float X;
        public float Y = -100;
        float fScale = 1;
        public float Scale
        {
            get { return fScale; }
            set { fScale = value; }
        }
        private int iFrames;
        private bool GoSmoke;
        public bool SmokeActivated
        {
            get { return GoSmoke; }
            set { GoSmoke = value; }
        }
        private Color cTint;
        public bool IsActive;

        Vector2 v2motion = new Vector2(0, 0);

        /// <summary>
        /// The parameters go straight to AnimatedSprite; Frames is also kept so Update can spot the
        /// last frame.
        /// </summary>
        public BulletImpactExplosion(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            asSprite.FrameLength = 0.005f;
            this.iFrames = Frames;
        }

        public void Activate(float x, float y, Color color, float ScaleGiven)
        {
            X = x;
            Y = y;
            // The frame length is reset because Update lengthens it late in each run, so a reused
            // explosion would otherwise start slow.
            asSprite.Frame = 0;
            asSprite.FrameLength = 0.005f;
            asSprite.TwoLines = false;
            asSprite.ResetYTwolines();
            IsActive = true;
            GoSmoke = false;
            cTint = color;
            fScale = ScaleGiven;
        }

        public void Update(GameTime gametime)
        {
            if (IsActive)
            {
                asSprite.Update(gametime);
                // From frame 21 on, both checks apply, so Y rises by 3 per call while frames play
                // at 0.02 instead of 0.005.
                if (asSprite.Frame >= 20)
                {
                    Y += 1;
                }
                if (asSprite.Frame >= 21)
                {
                    Y += 2;
                    asSprite.FrameLength = 0.02f;
                }
                // With 24 frames, the effect ends once frame 23 is reached.
                if (asSprite.Frame >= iFrames - 1)
                {
                    IsActive = false;
                }
            }
        }

        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (IsActive)
            {
                asSprite.Draw(sb, X + cameraX, Y, cTint, fScale);
            }         
        }

    }
}
