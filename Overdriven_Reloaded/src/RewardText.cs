using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Pop-up text left where a reward was taken: it floats up and fades out, then switches itself
    /// off. A score pop-up uses the score font and fades quickly; a message (secret cow, alien
    /// artifact) uses the text font and stays longer so it can be read.
    /// </summary>
    public class RewardText
    {
        float X;
        float Y;
        int Alphapercent = 255;
        string Str = "";
        bool bActive;
        bool bScore;
        Vector2 textPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);
        Color currentColor = new Color(255, 255, 255, 255);

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public void Print(float x, float y, string text, bool isScore)
        {
            X = x;
            Y = y;
            Str = text;
            bScore = isScore;
            Alphapercent = 255;
            bActive = true;
        }

        /// <summary>
        /// Rises 1 pixel per update. A score loses 5 alpha per update (51 updates), a message 2
        /// (128 updates).
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (bActive)
            {
                Y -= 1;
                if (bScore)
                {
                    Alphapercent -= 5;
                }
                else
                {
                    Alphapercent -= 2;
                }
                if (Alphapercent <= 0)
                {
                    Reset();
                }
            }
        }

        private void Reset()
        {
            bActive = false;
            Alphapercent = 0;
        }

        /// <summary>
        /// X is a playfield position, so the camera offset is added as for the item that gave the
        /// reward. The text is centred on X,Y.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, SpriteFont scoreFont, SpriteFont textFont, float cameraX)
        {
            if (bActive)
            {
                SpriteFont sf = textFont;
                if (bScore)
                {
                    sf = scoreFont;
                }
                currentColor.A = (byte)Alphapercent;
                textPlace.X = X + cameraX;
                textPlace.Y = Y;
                Vector2 size = sf.MeasureString(Str);
                origin.X = (int)size.X / 2;
                origin.Y = (int)size.Y / 2;
                spriteBatch.DrawString(sf, Str, textPlace, currentColor, 0f, origin, 1f, SpriteEffects.None, 0f);
            }
        }
    }
}
