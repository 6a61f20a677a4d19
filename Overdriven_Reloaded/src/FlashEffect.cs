/*
 * Drives a full-screen white flash that brightens and then fades. Activate starts it, every Update
 * steps alpha by 5, and Draw fills the game area with the pixel texture at that alpha while
 * active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class FlashEffect
    {
        int iAlphapercent;
        bool bActive;
        bool bDeactivation;
        Rectangle destRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// White, with only the alpha channel rewritten on each Draw.
        /// </summary>
        Color color = new Color(255, 255, 255, 0);
        public int Alphapercent
        {
            get { return iAlphapercent; }
            set { iAlphapercent = value; }
        }
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
            // From 200 the flash peaks after 11 Update calls and then needs 51 more to reach 0,
            // about 62 calls in all.
            iAlphapercent = 200;
        }
        public void Deactivate()
        {
            // Starts the fade-out early from whatever alpha is current; Update does the stepping.
            bDeactivation = true;
        }
        public void Update()
        {
            if ((bActive == true) && (bDeactivation == false))
            {
                if (iAlphapercent < 255)
                {
                    iAlphapercent += 5;
                }
                if (iAlphapercent >= 255)
                {
                    iAlphapercent = 255;
                    // Peak reached, so the next calls take the fading branch.
                    bDeactivation = true;
                }
            }
            else if ((bActive == true) && (bDeactivation == true))
            {
                if (iAlphapercent > 0)
                {
                    iAlphapercent -= 5;
                }
                if (iAlphapercent <= 0)
                {
                    iAlphapercent = 0;
                    // Inactive stops Update and Draw until Activate restarts the cycle.
                    bActive = false;
                }
            }
        }

        public FlashEffect(Game game)
        {
            
        }
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dWhitePixel, int GameWidth, int GameHeight)
        {
            if (bActive == true)
            {
                destRect.Width = GameWidth;
                destRect.Height = GameHeight;
                color.A = (byte)iAlphapercent;
                spriteBatch.Draw(t2dWhitePixel, destRect, color);
            }
        }
    }
}
