/*
 * A full-width band whose top edge, iY, rises over time and is pushed down by damage. Update
 * raises it one step each time EnemyTimer crosses a multiple of 16, with bigger steps in later
 * phases. Reset must run first, because it sizes all three rectangles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Nuclex.Input;

namespace Overdriven_Reloaded
{
    public class TheLine
    {
        /// <summary>
        /// Top edge in pixels; smaller values are higher on screen.
        /// </summary>
        public float iY;
        /// <summary>
        /// Last EnemyTimer/16 value acted on. It is zeroed while inactive so stepping resumes after
        /// a timer restart.
        /// </summary>
        public int LastInt;
        public bool IsActive;
        public int phase;

        Color lineColor = new Color(200, 0, 0, 200);

        public Rectangle lineRect = new Rectangle(0, 0, 0, 0);
        public Rectangle
            CollisionBox = new Rectangle(0, 0, 0, 0);
        public Rectangle
            WhiteRect = new Rectangle(0, 0, 0, 4);

        public TheLine()
        {

        }
        public void Update(int EnemyTimer, int gamephase, int GameHeight)
        {
            if (IsActive)
            {
                phase = gamephase;
                // Example: EnemyTimer 48 gives 3. If LastInt is 2, the band rises 1 + phase/4, so
                // phase 8 gives 3 px.
                if (EnemyTimer / 16 > LastInt)
                {
                    LastInt = EnemyTimer / 16;

                    if (iY > 0)
                    {
                        iY -= 1 + phase / 4;
                    }
                }
                // Damage can push iY past the bottom edge, so it is clamped back to GameHeight.
                if (iY > GameHeight)
                {
                    iY = GameHeight;
                }

                UpdateRectangles();
            }
            else
            {
                LastInt = 0;
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(Overdriven.t2dWhitePixel, lineRect, lineColor);
                spriteBatch.Draw(Overdriven.t2dWhitePixel, WhiteRect, Color.White);
            }
        }
        public void UpdateRectangles()
        {
            lineRect.Y = (int)iY;
            // Collisions start 14 px below the visible edge.
            CollisionBox.Y = (int)iY + 14;
            WhiteRect.Y = (int)iY;
        }
        public void GetDamageBig()
        {
            iY = iY + 20;
            UpdateRectangles();
        }
        public void GetDamage()
        {
            // GetDamage pushes the band down 4 + phase/4 px; GetDamageBig pushes it a fixed 20 px.
            iY = iY + 4 + phase / 4;
            UpdateRectangles();
        }
        /// <summary>
        /// Starts hidden at the bottom edge. Heights of GameHeight let the band cover everything
        /// below iY.
        /// </summary>
        public void Reset(int GameWidth, int GameHeight)
        {
            IsActive = false;
            iY = GameHeight;
            lineRect.Y = (int)iY;
            lineRect.Width = GameWidth;
            lineRect.Height = GameHeight;
            CollisionBox.Y = (int)iY + 14;
            CollisionBox.Width = GameWidth;
            CollisionBox.Height = GameHeight;
            WhiteRect.Y = (int)iY;
            WhiteRect.Width = GameWidth;
        }

    }
}
