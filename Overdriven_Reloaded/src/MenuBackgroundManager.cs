/*
 * Drives four Background layers as one parallax backdrop: a star layer and three space layers,
 * taken in that order from the array given to the constructor. Each method forwards the same call
 * to all four, scaling scroll amounts and offsets per layer so the layers move at different rates.
 * Draw opens its own additive sprite batch and draws the layers from the third space layer forward
 * to the stars, so it must be called outside any other Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class MenuBackgroundManager
    {
        Vector2 zero = new Vector2(0, 0);
        public Background StarsBackground;
        public Background SpaceBackground;
        public Background SpaceBackground2;
        public Background SpaceBackground3;

        public bool SideScroll;

        /// <summary>
        /// Needs an array of at least four layers; index 0 is the stars, 1 to 3 the space layers.
        /// </summary>
        public MenuBackgroundManager(Background[] backgrounds)
        {
            StarsBackground = backgrounds[0];
            SpaceBackground = backgrounds[1];
            SpaceBackground2 = backgrounds[2];
            SpaceBackground3 = backgrounds[3];
        }

        public void ResetAll()
        {
            StarsBackground.reset();
            StarsBackground.Alphapercent = 0;
            SpaceBackground.reset();
            SpaceBackground.Alphapercent = 0;
            SpaceBackground2.reset();
            SpaceBackground2.Alphapercent = 0;
            SpaceBackground3.reset();
            SpaceBackground3.Alphapercent = 0;
        }

        public void DeactivateAll()
        {
            StarsBackground.Deactivate();
            SpaceBackground.Deactivate();
            SpaceBackground2.Deactivate();
            SpaceBackground3.Deactivate();
        }

        public void UpdateScrolling(int EnemyTimerUnit)
        {
            // Rates per call as multiples of EnemyTimerUnit: while the stars are active the space
            // layers move 56, 28 and 14, otherwise only 2, 1 and unit/2, which is integer
            // division, so a unit of 1 leaves the third layer still.
            StarsBackground.BackgroundPosition -= EnemyTimerUnit * 28;
            if (StarsBackground.IsActive)
            {
                SpaceBackground.BackgroundPosition -= EnemyTimerUnit * 56;
                SpaceBackground2.BackgroundPosition -= EnemyTimerUnit * 28;
                SpaceBackground3.BackgroundPosition -= EnemyTimerUnit * 14;
            }
            else
            {
                SpaceBackground.BackgroundPosition -= EnemyTimerUnit * 2;
                SpaceBackground2.BackgroundPosition -= EnemyTimerUnit * 1;
                SpaceBackground3.BackgroundPosition -= EnemyTimerUnit / 2;
            }
        }

        public void Update(GameManager gameManager)
        {
            StarsBackground.Update();
            SpaceBackground.Update();
            SpaceBackground2.Update();
            SpaceBackground3.Update();

            // The flag is copied after the layers have updated, so a change reaches their Update
            // only on the next call.
            if (this.SideScroll == true)
            {
                StarsBackground.SideScroll = true;
                SpaceBackground.SideScroll = true;
                SpaceBackground2.SideScroll = true;
                SpaceBackground3.SideScroll = true;
            }
            else if (this.SideScroll == false)
            {
                StarsBackground.SideScroll = false;
                SpaceBackground.SideScroll = false;
                SpaceBackground2.SideScroll = false;
                SpaceBackground3.SideScroll = false;
            }
        }

        /// <summary>
        /// Horizontal parallax: a shift of 100 puts the first two layers at 100, the third at 50
        /// and the fourth at 25.
        /// </summary>
        public void MoveX(int X)
        {
            StarsBackground.X = X;
            SpaceBackground.X = X;
            SpaceBackground2.X = X/2;
            SpaceBackground3.X = X/4;
        }

        /// <summary>
        /// Vertical moves add to each layer's offset; the first space layer moves twice as far and
        /// the last half as far, e.g. 10 gives 10, 20, 10 and 5.
        /// </summary>
        public void MoveBackgroundsY(int Y)
        {
            StarsBackground.Y += Y;
            SpaceBackground.Y += Y * 2;
            SpaceBackground2.Y += Y;
            SpaceBackground3.Y += Y / 2;
        }

        public void Draw(SpriteBatch spriteBatch, Game game, GameManager gameManager, GameTime gameTime, bool isThunderActive)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

            #region Draw3rdBackground

            // Farthest layer first; each layer is drawn only while it is active.
            if (SpaceBackground3.IsActive)
            {
                SpaceBackground3.Draw(spriteBatch, gameManager, false, false, false);
            }
            #endregion

            #region Draw2ndBackground

            if (SpaceBackground2.IsActive)
            {
                SpaceBackground2.Draw(spriteBatch, gameManager, false, false, false);
            }
            #endregion

            #region DrawIntialBackground

            if (SpaceBackground.IsActive)
            {
                SpaceBackground.Draw(spriteBatch, gameManager, true, false, false);
            }
            #endregion

            #region DrawStarsBackground

            if (StarsBackground.IsActive)
            {
                StarsBackground.Draw(spriteBatch);
            }
            #endregion

            spriteBatch.End();
        }
    }
}
