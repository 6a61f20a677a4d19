/*
 * Groups six tinted, scrolling CloudsBackgroundEffect layers and drives them together. The
 * constructor builds them from a texture array; initShaders, ResetAll and DeactivateAll switch all
 * of them on or off; UpdateScrolling and Update advance them each frame; and MoveX and MovesY
 * place them. GraySmoke is drawn by DrawFront, while the other five layers go through DrawBack.
 * Each draw call runs its own additive SpriteBatch pass through a refraction Effect that samples
 * the shared t2dEffect normal texture, so neither may be called while that batch is already
 * between Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
    public class ParallaxEffects
    {
        /// <summary>
        /// Index 0 of the constructor's texture array; both draw methods bind it as the refraction
        /// effect's NormalTexture.
        /// </summary>
        private Texture2D t2dEffect;
        public CloudsBackgroundEffect GraySmoke;
        public CloudsBackgroundEffect RedSmoke;
        public CloudsBackgroundEffect VioletSmoke;
        public CloudsBackgroundEffect BlueSmoke;
        public CloudsBackgroundEffect GreenSmoke;
        public CloudsBackgroundEffect AlienSmoke;

        public bool SideScroll;

        /// <summary>
        /// Reads indexes 0, 10 and 11, so the array needs at least 12 entries or an
        /// IndexOutOfRangeException is thrown. All six layers start from texture 10 and differ only
        /// in tint, except AlienSmoke, whose background is then swapped for texture 11 while it
        /// keeps the gray tint.
        /// </summary>
        public ParallaxEffects(Texture2D[] TextureEffect)
        {
            t2dEffect = TextureEffect[0];
            RedSmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            RedSmoke.color = Color.Red;
            VioletSmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            // The tint is given as RGBA: red and blue at 128 of 255, no green, fully opaque.
            VioletSmoke.color = new Color(128,0,128,255);
            BlueSmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            BlueSmoke.color = Color.Blue;
            GreenSmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            GreenSmoke.color = Color.Green;
            GraySmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            GraySmoke.color = Color.Gray;
            AlienSmoke = new CloudsBackgroundEffect(TextureEffect[10]);
            AlienSmoke.color = Color.Gray;
            AlienSmoke.t2dBackground = TextureEffect[11];
        }


        /// <summary>
        /// Returns its two arguments as a Vector2 with no offset applied.
        /// </summary>
        private Vector2 MoveDown(float x, float y)
        {
            return new Vector2(x, y);
        }

        public void initShaders()
        {
            GraySmoke.Activate();
            GreenSmoke.Activate();
            BlueSmoke.Activate();
            RedSmoke.Activate();
            AlienSmoke.Activate();
            VioletSmoke.Activate();
        }

        /// <summary>
        /// Writes IsActive and Alphapercent directly instead of calling Deactivate, so every layer
        /// is hidden and fully transparent at once.
        /// </summary>
        public void ResetAll()
        {
            GraySmoke.IsActive = false;
            GraySmoke.Alphapercent = 0;

            GreenSmoke.IsActive = false;
            GreenSmoke.Alphapercent = 0;

            BlueSmoke.IsActive = false;
            BlueSmoke.Alphapercent = 0;

            RedSmoke.IsActive = false;
            RedSmoke.Alphapercent = 0;

            AlienSmoke.IsActive = false;
            AlienSmoke.Alphapercent = 0;

            VioletSmoke.IsActive = false;
            VioletSmoke.Alphapercent = 0;
        }


        public void DeactivateAll()
        {
            GraySmoke.Deactivate();
            GreenSmoke.Deactivate();
            BlueSmoke.Deactivate();
            RedSmoke.Deactivate();
            AlienSmoke.Deactivate();
            VioletSmoke.Deactivate();
        }

        /// <summary>
        /// Shifts both background offsets of each layer by multiples of EnemyTimerUnit. Integer
        /// division truncates, so with a unit of 3 the first offset of Gray, Alien, Green and Blue
        /// moves by 1 and the second by 3. With a unit of 1, that first offset does not move at
        /// all.
        /// </summary>
        public void UpdateScrolling(int EnemyTimerUnit)
        {
            GraySmoke.BackgroundPosition -= EnemyTimerUnit/2;
            GraySmoke.BackgroundPosition2 -= EnemyTimerUnit;

            AlienSmoke.BackgroundPosition -= EnemyTimerUnit / 2;
            AlienSmoke.BackgroundPosition2 -= EnemyTimerUnit;

            GreenSmoke.BackgroundPosition -= EnemyTimerUnit/2;
            GreenSmoke.BackgroundPosition2 -= EnemyTimerUnit;

            BlueSmoke.BackgroundPosition -= EnemyTimerUnit / 2;
            BlueSmoke.BackgroundPosition2 -= EnemyTimerUnit;

            // Violet scrolls fastest: a unit of 2 moves its offsets by 16 and 32.
            VioletSmoke.BackgroundPosition -= EnemyTimerUnit*8;
            VioletSmoke.BackgroundPosition2 -= EnemyTimerUnit *16;

            // Red's speed depends on whether BlueSmoke is active: with a unit of 4 it moves by 4
            // and 2 when blue is on, and by 8 and 12 otherwise.
            if (BlueSmoke.IsActive)
            {
                RedSmoke.BackgroundPosition -= EnemyTimerUnit;
                RedSmoke.BackgroundPosition2 -= EnemyTimerUnit / 2;
            }
            else
            {
                RedSmoke.BackgroundPosition -= EnemyTimerUnit*2;
                RedSmoke.BackgroundPosition2 -= EnemyTimerUnit*3;
            }
            
        }

        public void Update(int gamespeed)
        {
            // The shared SideScroll flag is copied to every layer on each call, so a change to it
            // reaches the layers only at the next Update.
            if (SideScroll)
            {
                AlienSmoke.SideScroll = true;
                GraySmoke.SideScroll = true;
                GreenSmoke.SideScroll = true;
                BlueSmoke.SideScroll = true;
                RedSmoke.SideScroll = true;
                VioletSmoke.SideScroll = true;
            }
            else
            {
                AlienSmoke.SideScroll = false;
                GraySmoke.SideScroll = false;
                GreenSmoke.SideScroll = false;
                BlueSmoke.SideScroll = false;
                RedSmoke.SideScroll = false;
                VioletSmoke.SideScroll = false;
            }

            AlienSmoke.Update(0);
            GraySmoke.Update(0);
            GreenSmoke.Update(3);
            BlueSmoke.Update(1);
            RedSmoke.Update(2);
            VioletSmoke.Update(5);


        }

        /// <summary>
        /// Assigns the same absolute X to all six layers rather than adding an offset; MovesY does
        /// the same for Y.
        /// </summary>
        public void MoveX(float X)
        {
            AlienSmoke.X = X;
            GraySmoke.X = X;
            GreenSmoke.X = X;
            BlueSmoke.X = X;
            RedSmoke.X = X;
            VioletSmoke.X = X;
        }

        public void MovesY(float Y)
        {
            AlienSmoke.Y = Y;
            GraySmoke.Y = Y;
            GreenSmoke.Y = Y;
            BlueSmoke.Y = Y;
            RedSmoke.Y = Y;
            VioletSmoke.Y = Y;
        }


        public void DrawBack(Game game, SpriteBatch spriteBatch, GameTime gameTime, Effect refractionEffect)
        {
            refractionEffect.Parameters["NormalTexture"].SetValue(t2dEffect);
            // DisplacementScroll is recomputed from gameTime on every call, and it is set together
            // with the normal texture before Begin.
            refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircle(gameTime, .008f));
            // Deferred mode queues the layer draws and sends them through refractionEffect with
            // additive blending at End, so the inactive layers skipped below add nothing to the
            // frame.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive,null,null,null,refractionEffect);
 
            if (AlienSmoke.IsActive)
            {
                AlienSmoke.Draw(game, spriteBatch, gameTime);
            }
            if (GreenSmoke.IsActive)
            {
                GreenSmoke.Draw(game, spriteBatch, gameTime);
            }
            if (BlueSmoke.IsActive)
            {
                BlueSmoke.Draw(game, spriteBatch, gameTime);
            }
            if (RedSmoke.IsActive)
            {
                RedSmoke.Draw(game, spriteBatch, gameTime);
            }
            if (VioletSmoke.IsActive)
            {
                VioletSmoke.Draw(game, spriteBatch, gameTime);
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Uses the same setup as DrawBack but for GraySmoke alone, which lets the caller draw this
        /// layer in a separate pass after other content.
        /// </summary>
        public void DrawFront(Game game, SpriteBatch spriteBatch, GameTime gameTime, Effect refractionEffect)
        {
            refractionEffect.Parameters["NormalTexture"].SetValue(t2dEffect);
            refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircle(gameTime, .008f));
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
            if (GraySmoke.IsActive)
            {
                GraySmoke.Draw(game,spriteBatch,gameTime);    
            }
            spriteBatch.End();
        }
    }
}
