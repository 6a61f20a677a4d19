/*
 * Holds sixteen Background layers taken from fixed slots of the constructor array and applies each
 * per-frame operation to all of them together. The caller sets SideScroll and calls Update, which
 * advances every layer, adds the rotation steps for two of them and then pushes the flag down to
 * each layer. UpdateScrolling moves scroll positions by per-layer multiples of a timer unit, and
 * MoveX and MoveBackgroundsY follow camera movement with their own factors for the stars and space
 * layers. Draw renders the back layers in two sprite-batch passes. DrawSpiral and DrawForeground
 * draw into a batch the caller has already begun. ResetAll and DeactivateAll clear every layer at
 * once.
 */
namespace Overdriven_Reloaded
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Nuclex.Input;
    using Nuclex.Input.Devices;
    using Overdriven_Strings;
    using Steamworks;

    public class BackgroundManager
    {
        public Background AlienPlanet;
        public Background BlueBackground;
        public Background BrightSkyBackground;
        public Background GreenBackground;
        public Background IceLandBackground;
        public Background LavaBackground;
        public Background MagicalBackground;
        public Background OrangeBackground;
        public Background Organic;
        public Background RainbowBackground;
        public Background RedBackground;
        public Background RockBackground;
        /// <summary>
        /// Copied onto every layer's own SideScroll flag at the end of each Update call, so a
        /// change only reaches the layers on the next Update.
        /// </summary>
        public bool SideScroll;
        public Background SkyBackground;
        public Background SpaceBackground;
        public Background SpiralBackground;
        public Background StarsBackground;
        private Vector2 zero = new Vector2(0f, 0f);

        /// <summary>
        /// Reads slots 0, 1 and 4 through 17 by fixed index, so the array must hold at least 18
        /// entries or an IndexOutOfRangeException is thrown.
        /// </summary>
        public BackgroundManager(Background[] backgrounds)
        {
            this.StarsBackground = backgrounds[0];
            this.SpaceBackground = backgrounds[1];
            this.IceLandBackground = backgrounds[4];
            this.LavaBackground = backgrounds[5];
            this.RockBackground = backgrounds[6];
            this.Organic = backgrounds[7];
            this.AlienPlanet = backgrounds[8];
            this.GreenBackground = backgrounds[9];
            this.RedBackground = backgrounds[10];
            this.SkyBackground = backgrounds[11];
            this.BrightSkyBackground = backgrounds[12];
            this.BlueBackground = backgrounds[13];
            this.OrangeBackground = backgrounds[14];
            this.RainbowBackground = backgrounds[15];
            this.MagicalBackground = backgrounds[0x10];
            this.SpiralBackground = backgrounds[0x11];
        }

        public void ResetAll()
        {
            // Each layer is reset first and only then has Alphapercent set to 0, so it ends at 0
            // whatever reset() itself leaves there.
            this.IceLandBackground.reset();
            this.IceLandBackground.Alphapercent = 0;
            this.LavaBackground.reset();
            this.LavaBackground.Alphapercent = 0;
            this.RockBackground.reset();
            this.RockBackground.Alphapercent = 0;
            this.Organic.reset();
            this.Organic.Alphapercent = 0;
            this.AlienPlanet.reset();
            this.AlienPlanet.Alphapercent = 0;
            this.StarsBackground.reset();
            this.StarsBackground.Alphapercent = 0;
            this.SpaceBackground.reset();
            this.SpaceBackground.Alphapercent = 0;
            this.GreenBackground.reset();
            this.GreenBackground.Alphapercent = 0;
            this.RedBackground.reset();
            this.RedBackground.Alphapercent = 0;
            this.BlueBackground.reset();
            this.BlueBackground.Alphapercent = 0;
            this.OrangeBackground.reset();
            this.OrangeBackground.Alphapercent = 0;
            this.RainbowBackground.reset();
            this.RainbowBackground.Alphapercent = 0;
            this.SkyBackground.reset();
            this.SkyBackground.Alphapercent = 0;
            this.BrightSkyBackground.reset();
            this.BrightSkyBackground.Alphapercent = 0;
            this.MagicalBackground.reset();
            this.MagicalBackground.Alphapercent = 0;
            this.SpiralBackground.reset();
            this.SpiralBackground.Alphapercent = 0;
        }

        /// <summary>
        /// Touches only the layers' active state through Deactivate; unlike ResetAll it does not
        /// call reset() or write Alphapercent.
        /// </summary>
        public void DeactivateAll()
        {
            this.IceLandBackground.Deactivate();
            this.LavaBackground.Deactivate();
            this.RockBackground.Deactivate();
            this.Organic.Deactivate();
            this.AlienPlanet.Deactivate();
            this.StarsBackground.Deactivate();
            this.SpaceBackground.Deactivate();
            this.GreenBackground.Deactivate();
            this.RedBackground.Deactivate();
            this.BlueBackground.Deactivate();
            this.OrangeBackground.Deactivate();
            this.RainbowBackground.Deactivate();
            this.SkyBackground.Deactivate();
            this.BrightSkyBackground.Deactivate();
            this.MagicalBackground.Deactivate();
            this.SpiralBackground.Deactivate();
        }

        public void UpdateScrolling(int EnemyTimerUnit)
        {
            // Each layer moves by its own multiple of the unit. With EnemyTimerUnit 3 the stars
            // move 28 × 3 = 84, space moves 42 (or 1 while stars are inactive, since 3 / 2
            // truncates to 1), red and rock move 1, and lava moves 3.
            this.StarsBackground.BackgroundPosition -= EnemyTimerUnit * 0x1c;
            // The space layer scrolls at 14x only while the star layer is active; otherwise it
            // drifts at half the unit.
            if (this.StarsBackground.IsActive)
            {
                this.SpaceBackground.BackgroundPosition -= EnemyTimerUnit * 14;
            }
            else
            {
                this.SpaceBackground.BackgroundPosition -= EnemyTimerUnit / 2;
            }
            this.IceLandBackground.BackgroundPosition -= EnemyTimerUnit;
            this.GreenBackground.BackgroundPosition -= EnemyTimerUnit;
            this.RedBackground.BackgroundPosition -= EnemyTimerUnit / 2;
            this.BlueBackground.BackgroundPosition -= EnemyTimerUnit;
            this.OrangeBackground.BackgroundPosition -= EnemyTimerUnit;
            this.RainbowBackground.BackgroundPosition -= EnemyTimerUnit;
            // Lava always gets an extra 2 on top of the half rate, so it still moves by 2 when
            // EnemyTimerUnit is 0 or 1.
            this.LavaBackground.BackgroundPosition -= (EnemyTimerUnit / 2) + 2;
            this.RockBackground.BackgroundPosition -= EnemyTimerUnit / 2;
            this.Organic.BackgroundPosition -= EnemyTimerUnit;
            this.AlienPlanet.BackgroundPosition -= EnemyTimerUnit;
            this.SkyBackground.BackgroundPosition -= EnemyTimerUnit;
            // Sky and BrightSky each keep three positions that advance at 1x, 2x and 3x the unit.
            this.SkyBackground.BackgroundPosition2 -= EnemyTimerUnit * 2;
            this.SkyBackground.BackgroundPosition3 -= EnemyTimerUnit * 3;
            this.BrightSkyBackground.BackgroundPosition -= EnemyTimerUnit;
            this.BrightSkyBackground.BackgroundPosition2 -= EnemyTimerUnit * 2;
            this.BrightSkyBackground.BackgroundPosition3 -= EnemyTimerUnit * 3;
            this.MagicalBackground.BackgroundPosition -= EnemyTimerUnit;
            this.SpiralBackground.BackgroundPosition -= EnemyTimerUnit;
        }

        public void Update(GameManager gameManager)
        {
            // All updates run before the SideScroll flags are assigned below, so anything these
            // calls read from SideScroll still sees the previous value.
            this.IceLandBackground.Update();
            this.LavaBackground.Update();
            this.RockBackground.Update();
            this.Organic.Update();
            this.AlienPlanet.Update();
            this.StarsBackground.Update();
            this.SpaceBackground.Update();
            this.GreenBackground.Update();
            this.RedBackground.Update();
            // The blue layer is stepped with UpdateSpeedUp instead of Update.
            this.BlueBackground.UpdateSpeedUp();
            this.OrangeBackground.Update();
            this.RainbowBackground.Update();
            this.SkyBackground.Update();
            this.BrightSkyBackground.Update();
            this.MagicalBackground.Update();
            // Magical and Spiral also get a rotation step after their update; Spiral uses
            // FastRotate.
            this.MagicalBackground.Rotate();
            this.SpiralBackground.Update();
            this.SpiralBackground.FastRotate();
            if (this.SideScroll)
            {
                this.IceLandBackground.SideScroll = true;
                this.LavaBackground.SideScroll = true;
                this.RockBackground.SideScroll = true;
                this.Organic.SideScroll = true;
                this.AlienPlanet.SideScroll = true;
                this.StarsBackground.SideScroll = true;
                this.SpaceBackground.SideScroll = true;
                this.GreenBackground.SideScroll = true;
                this.RedBackground.SideScroll = true;
                this.BlueBackground.SideScroll = true;
                this.OrangeBackground.SideScroll = true;
                this.RainbowBackground.SideScroll = true;
                this.SkyBackground.SideScroll = true;
                this.BrightSkyBackground.SideScroll = true;
                this.MagicalBackground.SideScroll = true;
                this.SpiralBackground.SideScroll = true;
            }
            else if (!this.SideScroll)
            {
                this.IceLandBackground.SideScroll = false;
                this.LavaBackground.SideScroll = false;
                this.RockBackground.SideScroll = false;
                this.Organic.SideScroll = false;
                this.AlienPlanet.SideScroll = false;
                this.StarsBackground.SideScroll = false;
                this.SpaceBackground.SideScroll = false;
                this.GreenBackground.SideScroll = false;
                this.RedBackground.SideScroll = false;
                this.BlueBackground.SideScroll = false;
                this.OrangeBackground.SideScroll = false;
                this.RainbowBackground.SideScroll = false;
                this.SkyBackground.SideScroll = false;
                this.BrightSkyBackground.SideScroll = false;
                this.MagicalBackground.SideScroll = false;
                this.SpiralBackground.SideScroll = false;
            }
        }

        /// <summary>
        /// Assigns rather than adds, so X is an absolute offset. Stars take 1/8 and space 1/4 of
        /// it, so X = -800 puts them at -100 and -200 while every other layer sits at -800.
        /// </summary>
        public void MoveX(float X)
        {
            this.IceLandBackground.X = X;
            this.LavaBackground.X = X;
            this.RockBackground.X = X;
            this.Organic.X = X;
            this.AlienPlanet.X = X;
            this.StarsBackground.X = X / 8f;
            this.SpaceBackground.X = X / 4f;
            this.GreenBackground.X = X;
            this.RedBackground.X = X;
            this.BlueBackground.X = X;
            this.OrangeBackground.X = X;
            this.RainbowBackground.X = X;
            this.SkyBackground.X = X;
            this.BrightSkyBackground.X = X;
            this.MagicalBackground.X = X;
            this.SpiralBackground.X = X;
        }

        /// <summary>
        /// Adds to each layer's current Y, so repeated calls accumulate. Space moves twice the
        /// step: Y = 3 moves it 6 while the rest move 3.
        /// </summary>
        public void MoveBackgroundsY(float Y)
        {
            this.IceLandBackground.Y += Y;
            this.LavaBackground.Y += Y;
            this.RockBackground.Y += Y;
            this.Organic.Y += Y;
            this.AlienPlanet.Y += Y;
            this.StarsBackground.Y += Y;
            this.SpaceBackground.Y += Y * 2f;
            this.GreenBackground.Y += Y;
            this.RedBackground.Y += Y;
            this.BlueBackground.Y += Y;
            this.OrangeBackground.Y += Y;
            this.RainbowBackground.Y += Y;
            this.SkyBackground.Y += Y;
            this.BrightSkyBackground.Y += Y;
            this.MagicalBackground.Y += Y;
            this.SpiralBackground.Y += Y;
        }

        public void Draw(SpriteBatch spriteBatch, Game game, GameManager gameManager, GameTime gameTime, bool isThunderActive)
        {
            // Immediate mode draws in call order, so each later layer lands on top of the earlier
            // ones. Lava, ice and rock go first in an alpha-blended batch that covers what lies
            // beneath.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            if (this.LavaBackground.IsActive)
            {
                // Lava is drawn through DrawSqueezing rather than the plain Draw used for the
                // other two.
                this.LavaBackground.DrawSqueezing(spriteBatch);
            }
            if (this.IceLandBackground.IsActive)
            {
                this.IceLandBackground.Draw(spriteBatch);
            }
            if (this.RockBackground.IsActive)
            {
                this.RockBackground.Draw(spriteBatch);
            }
            // The batch is ended and restarted in additive mode, so the layers below add their
            // colour to what is already drawn instead of replacing it.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
            if (this.StarsBackground.IsActive)
            {
                this.StarsBackground.Draw(spriteBatch);
            }
            // When sky and blue are both active, blue is drawn here and again below, so with
            // additive blending its colour is added twice.
            if ((this.SkyBackground.IsActive && this.BlueBackground.IsActive) && this.BlueBackground.IsActive)
            {
                this.BlueBackground.Draw(spriteBatch, 0);
            }
            if (this.Organic.IsActive)
            {
                this.Organic.Draw(spriteBatch, gameManager, true, false, false);
            }
            if (this.AlienPlanet.IsActive)
            {
                this.AlienPlanet.Draw(spriteBatch, gameManager, true, false, false);
            }
            if (this.GreenBackground.IsActive)
            {
                this.GreenBackground.Draw(spriteBatch);
            }
            if (this.RedBackground.IsActive)
            {
                this.RedBackground.Draw(spriteBatch, 0);
            }
            if (this.BlueBackground.IsActive)
            {
                this.BlueBackground.Draw(spriteBatch, 0);
            }
            if (this.OrangeBackground.IsActive)
            {
                this.OrangeBackground.Draw(spriteBatch);
            }
            if (this.RainbowBackground.IsActive)
            {
                this.RainbowBackground.Draw(spriteBatch);
            }
            if (this.SkyBackground.IsActive)
            {
                // Sky is drawn three times: once with the plain call and then with arguments 1 and
                // 2.
                this.SkyBackground.Draw(spriteBatch);
                this.SkyBackground.Draw(spriteBatch, 1);
                this.SkyBackground.Draw(spriteBatch, 2);
            }
            if (this.BrightSkyBackground.IsActive)
            {
                this.BrightSkyBackground.Draw(spriteBatch);
                this.BrightSkyBackground.Draw(spriteBatch, 1);
                this.BrightSkyBackground.Draw(spriteBatch, 2);
            }
            // Magical and Spiral are not drawn in this method; they go through DrawForeground and
            // DrawSpiral.
            spriteBatch.End();
        }

        /// <summary>
        /// Has no Begin or End, so it must be called while the caller's SpriteBatch is open. It
        /// draws the spiral without checking SpiralBackground.IsActive.
        /// </summary>
        public void DrawSpiral(SpriteBatch spriteBatch, GameManager gameManager)
        {
            this.SpiralBackground.Draw(spriteBatch, gameManager, true, true, false);
        }

        /// <summary>
        /// Also relies on the caller's open batch and its blend state. BrightSky, when active, is
        /// drawn here as well as in Draw, so it appears in both passes if both methods run in a
        /// frame.
        /// </summary>
        public void DrawForeground(SpriteBatch spriteBatch, GameManager gameManager)
        {
            if (this.MagicalBackground.IsActive)
            {
                this.MagicalBackground.Draw(spriteBatch, gameManager, true, true, true);
            }
            if (this.BrightSkyBackground.IsActive)
            {
                this.BrightSkyBackground.Draw(spriteBatch);
                this.BrightSkyBackground.Draw(spriteBatch, 1);
                this.BrightSkyBackground.Draw(spriteBatch, 2);
            }
        }
    }
}
