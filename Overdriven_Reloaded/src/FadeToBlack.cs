/*
 * Fades a full-screen black overlay in and out. Activate starts it, each Update moves alpha by 5,
 * and Draw covers the game area with the given pixel texture at that alpha while active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class FadeToBlack
    {
        int iAlphapercent;
        bool bActive;
        bool bDeactivation;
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
            // Starts partly opaque, so the rise takes 11 Update calls (200 to 255) and the fall
            // another 51 (255 to 0).
            iAlphapercent = 200;
        }
        public void Deactivate()
        {
            // Only sets the flag: Update then fades down from the current alpha, and Activate
            // clears it again.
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
                    // Reaching full opacity turns the fade straight into its falling half.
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
                    // Turning off here stops both Update and Draw until the next Activate.
                    bActive = false;
                }
            }
        }

        Rectangle destRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Black, with only the alpha rewritten on each Draw.
        /// </summary>
        Color color = new Color(0, 0, 0, 0);


        public FadeToBlack(Game game)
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
