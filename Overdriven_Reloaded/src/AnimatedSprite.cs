using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Plays a strip of Frames equally sized W x H frames cut from one texture, the first one at
    /// X,Y. With TwoLines set, a strip that runs past the right edge of the texture goes on along a
    /// second row just below the first.
    /// </summary>
    public class AnimatedSprite
    {
        Texture2D texture;

        int iFrameOffsetX;
        int iFrameOffsetY;
        int iFrameWidth;
        int iFrameHeight;
        int iFrameCount;
        int iCurrentFrame;

        /// <summary>
        /// Row of the frame being shown and the index of the first frame on that row.
        /// </summary>
        int iLineOffsetY;
        int iLineFirstFrame;
        bool bTwoLines;

        float fFrameRate = 0.02f;
        float fElapsed;
        Color cTint = Color.White;

        Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        Vector2 vectorPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);

        public AnimatedSprite(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            this.texture = texture;
            iFrameOffsetX = X;
            iFrameOffsetY = Y;
            iFrameWidth = W;
            iFrameHeight = H;
            iFrameCount = Frames;
            iLineOffsetY = Y;
            iLineFirstFrame = 0;
            // Centre of one frame, so the sprite is drawn and scaled around x,y.
            origin.X = iFrameWidth / 2;
            origin.Y = iFrameHeight / 2;
        }

        /// <summary>
        /// Seconds each frame stays on screen.
        /// </summary>
        public float FrameLength
        {
            get { return fFrameRate; }
            set { fFrameRate = value; }
        }

        public int Frame
        {
            get { return iCurrentFrame; }
            set { iCurrentFrame = value; }
        }

        public bool TwoLines
        {
            get { return bTwoLines; }
            set { bTwoLines = value; }
        }

        /// <summary>
        /// Colour used by Draw(SpriteBatch, float, float).
        /// </summary>
        public Color Tint
        {
            get { return cTint; }
            set { cTint = value; }
        }

        /// <summary>
        /// Goes back to the first row. Setting Frame alone keeps the current row, so this is called
        /// together with Frame = 0 when the animation starts again.
        /// </summary>
        public void ResetYTwolines()
        {
            iLineOffsetY = iFrameOffsetY;
            iLineFirstFrame = 0;
        }

        private Rectangle GetSourceRect()
        {
            sourceRect.X = iFrameOffsetX + (iFrameWidth * (iCurrentFrame - iLineFirstFrame));
            sourceRect.Y = iLineOffsetY;
            sourceRect.Width = iFrameWidth;
            sourceRect.Height = iFrameHeight;
            return sourceRect;
        }

        /// <summary>
        /// Advances at most one frame per call, so every index is shown in turn and Frame always
        /// passes through Frames - 1 before it wraps to 0.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (fElapsed > fFrameRate)
            {
                iCurrentFrame = (iCurrentFrame + 1) % iFrameCount;
                fElapsed = 0f;

                if (iCurrentFrame == 0)
                {
                    ResetYTwolines();
                }
                else if (bTwoLines && iLineOffsetY == iFrameOffsetY && iFrameOffsetX + (iFrameWidth * (iCurrentFrame - iLineFirstFrame + 1)) > texture.Width)
                {
                    // The frame would pass the right edge of the texture: carry on at the start of
                    // the second row.
                    iLineOffsetY = iFrameOffsetY + iFrameHeight;
                    iLineFirstFrame = iCurrentFrame;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, float x, float y)
        {
            Draw(spriteBatch, x, y, cTint, 1f);
        }

        public void Draw(SpriteBatch spriteBatch, float x, float y, Color tint, float scale)
        {
            vectorPlace.X = x;
            vectorPlace.Y = y;
            spriteBatch.Draw(texture, vectorPlace, GetSourceRect(), tint,
                0f, origin, scale, SpriteEffects.None, 0);
        }
    }
}
