/*
 * Builds ten background effects from one texture array and drives them together. Construction
 * picks textures by fixed index and initShaders switches every effect on. Each frame,
 * UpdateScrolling shifts the scroll positions by effect-specific multiples, Update pushes the
 * shared SideScroll flag and advances each effect, and MoveX/MovesY set one shared offset. Drawing
 * is split in two: DrawRenderedBACK draws only the red liquid, and DrawRendered draws every other
 * active effect. Each effect gets its own additive sprite batch through one refraction shader,
 * whose NormalTexture and DisplacementScroll are set before the batch, with DisplacementScroll
 * zeroed after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public  class MovingParallaxEffects
    {
        #region GfxAssets
        /// <summary>
        /// Textures held here are not drawn directly; DrawRendered and DrawRenderedBACK hand them
        /// to the shader's NormalTexture parameter before each effect's batch.
        /// </summary>
        Microsoft.Xna.Framework.Graphics.Texture2D waterfallTexture, waterfallTexture2, turtleTexture, blocksTexture, dotTexture, metalTexture, snakeTexture, realTurtleTexture;
        Microsoft.Xna.Framework.Graphics.Texture2D galuchatTexture, cowSkinTexture, crushedFleshTexture;
        #endregion
        
        #region Mapeffects
        /// <summary>
        /// Effects are public, so other code can reach each one directly; the methods below always
        /// touch all ten in the same fixed set.
        /// </summary>
        public WaterBackgroundEffect WaterEffect, RedLiquidEffect;
        public CloudsBackgroundEffect TrueCloudsEffect;
        public AlveolesBackgroundEffect alveolesEffect;
        public DotBackgroundEffect MetalPlateEffect;
        public AlveolesBackgroundEffect blocksEffect;
        public AlveolesBackgroundEffect snakeSkinEffect, fleshEffect, crushedFleshEffect;
        public DotBackgroundEffect dotEffect;
        #endregion

        #region variablemanager
        /// <summary>
        /// Vector2 is a struct, so changing its Y below changes this field in place without
        /// allocating.
        /// </summary>
        Color effectColor = Color.White;
        public bool SideScroll = false;
        /// <summary>
        /// X stays 0; only Y is written, in the metal-plate and dot branches of DrawRendered. Both
        /// the crushed-flesh and dot branches pass this vector as DisplacementScroll.
        /// </summary>
        Vector2 ZeroPlusEnemyTimerUnit = new Vector2(0, 0);
        #endregion
        #region Constructor
        /// <summary>
        /// The array must hold at least 20 entries because index 19 is read; a shorter array throws
        /// IndexOutOfRangeException and a null one throws NullReferenceException. Indices 11 and 18
        /// are not read here. Index 7 backs both water effects, and index 8 backs alveoles, snake
        /// skin and metal plate, so those effects share one texture object.
        /// </summary>
        public MovingParallaxEffects(Microsoft.Xna.Framework.Graphics.Texture2D[] TextureEffect)
        {
            this.waterfallTexture = TextureEffect[0];
            this.waterfallTexture2 = TextureEffect[1];
            this.turtleTexture = TextureEffect[2];
            this.dotTexture = TextureEffect[3];
            this.blocksTexture = TextureEffect[4];
            this.metalTexture = TextureEffect[6];
            this.snakeTexture = TextureEffect[12];
            this.realTurtleTexture = TextureEffect[14];
            this.galuchatTexture = TextureEffect[5];
            this.cowSkinTexture = TextureEffect[15];
            this.crushedFleshTexture = TextureEffect[16];

            this.WaterEffect = new WaterBackgroundEffect(TextureEffect[7]);
            this.RedLiquidEffect = new WaterBackgroundEffect(TextureEffect[7]);
            this.alveolesEffect = new AlveolesBackgroundEffect(TextureEffect[8]);
            this.snakeSkinEffect = new AlveolesBackgroundEffect(TextureEffect[8]);
            this.fleshEffect = new AlveolesBackgroundEffect(TextureEffect[13]);
            this.crushedFleshEffect = new AlveolesBackgroundEffect(TextureEffect[17]);
            this.dotEffect = new DotBackgroundEffect(TextureEffect[9]);
            this.TrueCloudsEffect = new CloudsBackgroundEffect(TextureEffect[10]);
            this.blocksEffect = new AlveolesBackgroundEffect(TextureEffect[19]);
            this.MetalPlateEffect = new DotBackgroundEffect(TextureEffect[8]);

            // Only the clouds get a tint here; every other effect keeps whatever color its own
            // constructor gives it.
            this.TrueCloudsEffect.color = Color.Gray;
        }
        #endregion

        #region Legacy Initialization Shaders
        /// <summary>
        /// DrawRendered skips any effect whose IsActive is false, so nothing appears until this or
        /// each effect's own Activate has run.
        /// </summary>
        public  void initShaders()
        {
            WaterEffect.Activate();
            RedLiquidEffect.Activate();
            TrueCloudsEffect.Activate();
            alveolesEffect.Activate();
            MetalPlateEffect.Activate();
            dotEffect.Activate();
            blocksEffect.Activate();
            snakeSkinEffect.Activate();
            fleshEffect.Activate();
            crushedFleshEffect.Activate();
        }
        #endregion
        #region Resset trigger
        /// <summary>
        /// Alphapercent is zeroed after reset(), so the zero holds whatever reset() itself leaves
        /// there. Activity is not changed; pair this with DeactivateAll to fully clear the effects.
        /// </summary>
        public void ResetAll()
        {
            WaterEffect.reset(); WaterEffect.Alphapercent = 0;
            RedLiquidEffect.reset(); RedLiquidEffect.Alphapercent = 0;

            TrueCloudsEffect.reset(); TrueCloudsEffect.Alphapercent = 0;
            alveolesEffect.reset(); alveolesEffect.Alphapercent = 0;
            MetalPlateEffect.reset(); MetalPlateEffect.Alphapercent = 0;
            dotEffect.reset(); dotEffect.Alphapercent = 0;
            blocksEffect.reset(); blocksEffect.Alphapercent = 0;
            snakeSkinEffect.reset(); snakeSkinEffect.Alphapercent = 0;
            fleshEffect.reset(); fleshEffect.Alphapercent = 0;
            crushedFleshEffect.reset(); crushedFleshEffect.Alphapercent = 0;
        }
        #endregion
        #region deactivateall
        /// <summary>
        /// Only switches the effects off; positions and alpha keep their values until ResetAll
        /// runs.
        /// </summary>
        public void DeactivateAll()
        {
            WaterEffect.Deactivate(); RedLiquidEffect.Deactivate();
            TrueCloudsEffect.Deactivate(); alveolesEffect.Deactivate();
            MetalPlateEffect.Deactivate(); dotEffect.Deactivate(); blocksEffect.Deactivate();
            snakeSkinEffect.Deactivate(); fleshEffect.Deactivate(); crushedFleshEffect.Deactivate();
        }
        #endregion
        #region BackgroundEffect Work Methods
        /// <summary>
        /// Positions are decremented, not set, so the amount adds up over calls. Integer arithmetic
        /// applies: with EnemyTimerUnit = 3, alveoles layers move by 3, 1, 6 and 12, and crushed
        /// flesh by 24, 48, 96 and 192. With a value of 1, every half-speed layer (alveoles second
        /// layer, metal plate, dot) moves 0.
        /// </summary>
        public void UpdateScrolling(int EnemyTimerUnit)
        {
            WaterEffect.BackgroundPosition -= EnemyTimerUnit;
            RedLiquidEffect.BackgroundPosition -= EnemyTimerUnit;

         
            TrueCloudsEffect.BackgroundPosition -= EnemyTimerUnit;
            alveolesEffect.BackgroundPosition -= EnemyTimerUnit;
            // The four alveoles layers move at different multiples of the same step, which is what
            // gives the layered parallax.
            alveolesEffect.BackgroundPosition2 -= EnemyTimerUnit/2;
            alveolesEffect.BackgroundPosition3 -= EnemyTimerUnit*2;
            alveolesEffect.BackgroundPosition4 -= EnemyTimerUnit *4;

            MetalPlateEffect.BackgroundPosition -= EnemyTimerUnit/2;
            blocksEffect.BackgroundPosition -= EnemyTimerUnit;
            dotEffect.BackgroundPosition -= EnemyTimerUnit/2;
            snakeSkinEffect.BackgroundPosition -= EnemyTimerUnit;
            fleshEffect.BackgroundPosition -= EnemyTimerUnit;
            // Crushed flesh uses the steepest multiples, from 8 up to 64 times the step across its
            // four layers.
            crushedFleshEffect.BackgroundPosition -= EnemyTimerUnit*8;
            crushedFleshEffect.BackgroundPosition2 -= EnemyTimerUnit * 16;
            crushedFleshEffect.BackgroundPosition3 -= EnemyTimerUnit * 32;
            crushedFleshEffect.BackgroundPosition4 -= EnemyTimerUnit * 64;
        
        }
        #endregion
        #region Update
        /// <summary>
        /// The SideScroll flag is copied into every effect on each call, so a change to it takes
        /// effect at the next Update, not at the moment it is set.
        /// </summary>
        public void Update(int globalMapColor)
        {
            if (SideScroll)
            {
                this.WaterEffect.SideScroll = true;
                this.RedLiquidEffect.SideScroll = true;
              
                this.TrueCloudsEffect.SideScroll = true;
                this.alveolesEffect.SideScroll = true;
                
                this.MetalPlateEffect.SideScroll = true;
                this.dotEffect.SideScroll = true;
                this.blocksEffect.SideScroll = true;
                this.snakeSkinEffect.SideScroll = true;
                this.fleshEffect.SideScroll = true;
                this.crushedFleshEffect.SideScroll = true;
            }
            else
            {
                this.WaterEffect.SideScroll = false;
                this.RedLiquidEffect.SideScroll = false;
                
                this.TrueCloudsEffect.SideScroll = false;
                this.alveolesEffect.SideScroll = false;
               
                this.MetalPlateEffect.SideScroll = false;
                this.dotEffect.SideScroll = false;
                this.blocksEffect.SideScroll = false;
                this.snakeSkinEffect.SideScroll = false;
                this.fleshEffect.SideScroll = false;
                this.crushedFleshEffect.SideScroll = false;
            }
            this.WaterEffect.Update();
            this.RedLiquidEffect.Update();
             // Only the clouds receive globalMapColor; the other effects update without an
             // argument.
             this.TrueCloudsEffect.Update(globalMapColor);
            this.alveolesEffect.Update();
            this.MetalPlateEffect.Update();
            this.dotEffect.Update();
            this.blocksEffect.Update();
            this.snakeSkinEffect.Update();
            this.fleshEffect.Update();
            this.crushedFleshEffect.Update();
        }
        #endregion
        #region Movers
        
        /// <summary>
        /// Assigns rather than adds, so all ten effects share exactly the same X after the call.
        /// </summary>
        public void MoveX(float X)
        {
            this.WaterEffect.X = X;
            this.RedLiquidEffect.X = X;
            this.TrueCloudsEffect.X = X;
            this.alveolesEffect.X = X;
            this.MetalPlateEffect.X = X;
            this.dotEffect.X = X;
            this.blocksEffect.X = X;
            this.snakeSkinEffect.X = X;
            this.fleshEffect.X = X;
            this.crushedFleshEffect.X = X;
        }
        /// <summary>
        /// Same as MoveX for Y: an absolute value written to all ten effects.
        /// </summary>
        public void MovesY(float Y)
        {
            this.WaterEffect.Y = Y;
            this.RedLiquidEffect.Y = Y;
            this.TrueCloudsEffect.Y = Y;
            this.alveolesEffect.Y = Y;
            this.MetalPlateEffect.Y = Y;
            this.dotEffect.Y = Y;
            this.blocksEffect.Y = Y;
            this.snakeSkinEffect.Y = Y;
            this.fleshEffect.Y = Y;
            this.crushedFleshEffect.Y = Y;
        }
        #endregion

        #region Screen Renders
        /// <summary>
        /// Each active effect is drawn in its own Begin/End pair, so the caller must not have
        /// spriteBatch already begun; SpriteBatch throws on a nested Begin. The order here is
        /// water, alveoles, snake skin, flesh, blocks, crushed flesh, metal, dot, clouds, all
        /// blended additively. NormalTexture is never cleared, so it keeps the last texture set.
        /// </summary>
        public void DrawRendered(Microsoft.Xna.Framework.Game game,SpriteBatch spriteBatch, GameTime gameTime, Microsoft.Xna.Framework.Graphics.Effect refractionEffect,float CameraX, int enemyTimerUnit)
        {
            if (WaterEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(waterfallTexture);
                // The displacement comes from UserUtilities.MoveInCircle, driven by gameTime with
                // 0.025f.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircle(gameTime, 0.025f));

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);

                WaterEffect.Draw(spriteBatch, gameTime);

                spriteBatch.End();
                // Zeroing DisplacementScroll after End keeps this offset from leaking into any
                // later use of the same shader that does not set it.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (alveolesEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(turtleTexture);
                // Alveoles and snake skin share one effect texture but use different normal maps
                // and speeds (0.025f versus 0.01f).
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircleInSpeed(gameTime, 0.025f));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                alveolesEffect.Draw(game,spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (snakeSkinEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(snakeTexture);
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircleInSpeed(gameTime, 0.01f));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                snakeSkinEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (fleshEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(galuchatTexture);
                // Flesh, blocks and metal plate all take their displacement from MoveY_Only with
                // 0.01f.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveY_Only(gameTime, 0.01f));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                fleshEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (blocksEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(blocksTexture);
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveY_Only(gameTime, 0.01f));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                blocksEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (crushedFleshEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(crushedFleshTexture);
                // This branch runs before the metal and dot branches write Y, so it gets the Y
                // stored on an earlier call, which is zero the first time.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(ZeroPlusEnemyTimerUnit);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                crushedFleshEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (MetalPlateEffect.IsActive)
            {
                // This Y write does not affect the metal plate itself, whose displacement comes
                // from MoveY_Only. It only feeds the vector used by the dot branch now and by the
                // crushed-flesh branch on the next call.
                ZeroPlusEnemyTimerUnit.Y = enemyTimerUnit;
                refractionEffect.Parameters["NormalTexture"].SetValue(metalTexture);
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveY_Only(gameTime, 0.01f));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                MetalPlateEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if (dotEffect.IsActive)
            {
                // Written again here so the dot effect gets the current enemyTimerUnit even when
                // the metal plate is inactive.
                ZeroPlusEnemyTimerUnit.Y = enemyTimerUnit;
                refractionEffect.Parameters["NormalTexture"].SetValue(dotTexture);
                refractionEffect.Parameters["DisplacementScroll"].SetValue(ZeroPlusEnemyTimerUnit);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                dotEffect.Draw(game, spriteBatch, gameTime);
                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
            if(TrueCloudsEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(waterfallTexture);
                // The clouds reuse the waterfall normal map, passing 0.25f where the water passes
                // 0.025f.
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircle(gameTime, 0.25f));

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                TrueCloudsEffect.Draw(game,spriteBatch, gameTime);

                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
        }
        /// <summary>
        /// Draws only the red liquid, through DrawRed rather than Draw, with the same shader setup
        /// as WaterEffect. Keeping it separate lets the caller draw it at a different point in the
        /// frame than DrawRendered.
        /// </summary>
        public void DrawRenderedBACK( Microsoft.Xna.Framework.Game game,SpriteBatch spriteBatch, GameTime gameTime, Microsoft.Xna.Framework.Graphics.Effect refractionEffect,float CameraX, int enemyTimerUnit)
        {
            if (RedLiquidEffect.IsActive)
            {
                refractionEffect.Parameters["NormalTexture"].SetValue(waterfallTexture);
                refractionEffect.Parameters["DisplacementScroll"].SetValue(UserUtilities.MoveInCircle(gameTime, 0.025f));

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);

                RedLiquidEffect.DrawRed(spriteBatch, gameTime);

                spriteBatch.End();
                refractionEffect.Parameters["DisplacementScroll"].SetValue(Vector2.Zero);
            }
        }
        #endregion

    }
}
