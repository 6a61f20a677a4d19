/*
 * Renders one frame of the playfield whenever the game is running, over, on stage clear or in the
 * editor, by stacking many SpriteBatch passes from back to front, so each later pass covers the
 * earlier ones. Each pass picks a blend state (alpha, additive or a deform shader) and walks the
 * shared pools of stars, tiles, enemies, bonuses, bullets, explosions and players, drawing only
 * active entries, all shifted by camera_X. Many objects are drawn twice, once with alpha blending
 * for their body and again additively for their glow. The order of passes is the layering; moving
 * a block changes what hides what.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Nuclex.Input;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Draws everything in one call and leaves the SpriteBatch closed. Every Begin below is
        /// matched by an End before the next Begin, because a SpriteBatch cannot be nested.
        /// Effects, textures and pools are read from GameManager fields, and each Draw call
        /// receives camera_X so objects scroll with the camera.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime, RenderTarget2D rt1)
        {
            // In any other state this method draws nothing, so menus and other screens must be
            // rendered elsewhere.
            if (GameState.State == GameState.STATE_IN_GAME || GameState.State == GameState.STATE_GAME_OVER || GameState.State == GameState.STATE_STAGE_CLEAR ||
                GameState.State == GameState.STATE_EDITOR)
            {
                // ------------------------------------------------------------------
                // LENSFLARE : DRAW OVER BACKGROUND
                // ------------------------------------------------------------------
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                if (!lensFlare.IsOverTheBackground)
                    lensFlare.DrawGlow(spriteBatch, 900);
                // Stars share this additive batch with the glow, so their light adds onto the
                // cleared frame and onto each other.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Pools are fixed-size arrays scanned in full; IsActive is the only thing that
                    // marks which slots are in use, here and in every loop below.
                    if (ShiningStars[i].IsActive == true)
                        ShiningStars[i].Draw(spriteBatch, camera_X);
                }
                // The first pass is closed before the liquid effect, which is handed the
                // SpriteBatch and may open its own batch.
                spriteBatch.End();


                // ------------------------------------------------------------------
                // LIQUID EFFECT
                // ------------------------------------------------------------------
                if (movingParallaxEffects.RedLiquidEffect.IsActive == true)
                    movingParallaxEffects.DrawRenderedBACK(game, spriteBatch, gameTime, refractionEffect, GameManager.camera_X, EnemyTimerUnit);
                
                // ------------------------------------------------------------------

                // ------------------------------------------------------------------
                // BIG SPIRAL
                // ------------------------------------------------------------------
                if (backgroundManager.SpiralBackground.IsActive == true)
                {
                    // Immediate sort mode sends each sprite as soon as it is drawn. That lets the
                    // DeformValue parameter change between the two DrawSpiral calls and still
                    // apply to each call separately; in a deferred batch both calls would use the
                    // last value set.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, boss_org_effect); // to deform background
                    // Both spiral layers use deform texture slot 20 of TextureEffect.
                    boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                    // First layer: cos(2t)*0.4-0.2 swings between -0.6 and 0.2. For example, at
                    // t=0 the value is 0.2.
                    boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds *2.0f ) * 0.4f - 0.2f) ;
                    // The spiral is drawn twice with different deform strengths so the two layers
                    // wobble out of step.
                    backgroundManager.DrawSpiral(spriteBatch, this);
                    // Second layer: cos(t)*4-0.6 moves twice as slowly and much wider, between
                    // -4.6 and 3.4. At t=0 it is 3.4.
                    boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds*1.0f ) * 4.0f - 0.6f);
                    // Same spiral, drawn again under the stronger deform.
                    backgroundManager.DrawSpiral(spriteBatch, this);
                    // Closing here keeps the deform shader off the regular background drawn next.
                    spriteBatch.End();
                }
                // ------------------------------------------------------------------

                backgroundManager.Draw(spriteBatch, game, this, gameTime, Thunder.IsActive);

                // ------------------------------------------------------------------
                // PARALLAX EFFECTS BACK
                // ------------------------------------------------------------------
                parallaxEffects.DrawBack(game, spriteBatch, gameTime, refractionEffect);
                // ------------------------------------------------------------------
                if (movingParallaxEffects.WaterEffect.IsActive == true || movingParallaxEffects.dotEffect.IsActive == true ||
                movingParallaxEffects.alveolesEffect.IsActive == true || movingParallaxEffects.snakeSkinEffect.IsActive == true ||
                movingParallaxEffects.fleshEffect.IsActive == true || movingParallaxEffects.crushedFleshEffect.IsActive == true ||
                movingParallaxEffects.blocksEffect.IsActive == true || movingParallaxEffects.MetalPlateEffect.IsActive == true)
                    movingParallaxEffects.DrawRendered(game, spriteBatch, gameTime, refractionEffect, GameManager.camera_X, EnemyTimerUnit);
                
                // ------------------------------------------------------------------
                // FISHES (Obstacles which are not really great)
                // ------------------------------------------------------------------
                spriteBatch.Begin();
                // Fishes use their own pool size MaxFishes, not MaxElementsLooper. They share a
                // default deferred alpha batch with the tiles, so tiles drawn after them cover
                // them where they overlap.
                for (int i = 0; i < MaxFishes; i++)
                {
                    if (Fishes[i].IsActive == true)
                    {
                        // Only active fishes are drawn.
                        Fishes[i].Draw(spriteBatch);
                    }
                }
                // ------------------------------------------------------------------
                // TILES (Occluders in general)
                // ------------------------------------------------------------------
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Tiles are picked by IsTile alone. The enemy and occluder passes further down
                    // filter by IsEnemy, IsOccluder and Type instead.
                    if (occludersAndEnemies[i].IsActive == true)
                    {
                        // Only tiles are drawn in this loop.
                        if (occludersAndEnemies[i].IsTile == true)
                            occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                    }
                }
                // Tiles are finished before any shadow, so shadows fall on top of the tiles.
                spriteBatch.End();
                // ------------------------------------------------------------------
                // SHADOWS
                // ------------------------------------------------------------------
                spriteBatch.Begin();
                // 1) Enemies' Shadows
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Every shadow in this batch is offset by the same finalShadowDeplacement and
                    // ShadowDeplacementY. All shadows are drawn before any of their casters, so no
                    // shadow can cover an object.
                    if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsEnemy == true)
                        occludersAndEnemies[i].DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);
                }

                // 2.1) MiniBoss' Shadow
                if (miniboss.IsActive == true)
                    miniboss.DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);                 

                // Powerups
                for (int i = 0; i < iMaxPowerups; i++)
                {
                    // Powerup shadows use the iMaxPowerups pool size.
                    if (powerups[i].IsActive == true)
                        powerups[i].DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);
                    
                }
                // 2) Bonuses' Shadows
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Bonus shadows are drawn here; the bonuses themselves are drawn much later,
                    // in the last alpha batch before the additive top pass.
                    if (Bonuses[i].IsActive == true)
                        Bonuses[i].DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);
                }
                // 3) ItemKeys' Shadows
                for (int i = 0; i < iMaxKeys; i++)
                {
                    if (ItemKeys[i].IsActive == true)
                        ItemKeys[i].DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);
                }
                // 4) Players' Shadows
                for (int i = 0; i < 5; i++)
                {
                    // Shadow loops cover player slots 0 to 4 and skip dead players. The remanence,
                    // beam and bullet loops further down start at slot 1.
                    if (player[i].IsActive == true && player[i].IsDead == false)
                        player[i].DrawShadows(spriteBatch, camera_X, finalShadowDeplacement, ShadowDeplacementY);
                }
                // Shadows are closed before the front parallax layer, so that layer can cover
                // them.
                spriteBatch.End();
                // ------------------------------------------------------------------
                // PARALLAX EFFECTS FRONT
                // ------------------------------------------------------------------
                parallaxEffects.DrawFront(game, spriteBatch, gameTime, refractionEffect);
                //------------------------------------
                if (movingParallaxEffects.TrueCloudsEffect.IsActive == true) movingParallaxEffects.DrawRendered(game, spriteBatch, gameTime, refractionEffect, GameManager.camera_X, EnemyTimerUnit);
                // ------------------------------------------------------------------

                // ------------------------------------------------------------------
                // "UNDER" WORLD ADDITIVE LAYER STUFF
                // ------------------------------------------------------------------
                // 1) Special Drop-like particles and other special additive effects
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                // Start of an additive pass. Impact sprites are passed the shared t2dGoutteImpact
                // texture rather than holding their own.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Only active impacts are drawn.
                    if (GouttesImpacts[i].IsActive == true)
                        GouttesImpacts[i].Draw(spriteBatch, t2dGoutteImpact, camera_X);
                }

                // 1) The flash (used to be available to do a really funny flashing thing, but it's too annoying)
                if (FlashBackgroundFX.IsActive == true)
                    FlashBackgroundFX.Draw(spriteBatch, Overdriven.t2dWhitePixel, GameState.GameWidth, GameState.GameHeight);
                // 2) Fadetoblack.
                if (fadetoblack.IsActive == true)
                    fadetoblack.Draw(spriteBatch, Overdriven.t2dWhitePixel, GameState.GameWidth, GameState.GameHeight);

                // 3) Lazer blocks
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Types 320 and 321 are drawn only here, additively; both occluder and enemy
                    // loops later exclude them.
                    if (occludersAndEnemies[i].IsActive == true)
                    {
                        // Lazer blocks are passed MenuBarAlpha and gameTime along with camera_X.
                        if (occludersAndEnemies[i].Type == 320 || occludersAndEnemies[i].Type == 321)
                            occludersAndEnemies[i].DrawLazerBlocks(spriteBatch, gameTime, MenuBarAlpha, camera_X);
                    }
                }
                // 5) ItemKeys (Additive)
                for (int i = 0; i < iMaxKeys; i++)
                {
                    if (ItemKeys[i].IsActive == true)
                        ItemKeys[i].Draw(spriteBatch, MenuBarAlpha, camera_X);
                }
                // The additive pass ends before the default alpha batch that holds the lens glow,
                // powerups and enemies.
                spriteBatch.End();

                // 6) LensFlare over the enemies and backgrounds
                spriteBatch.Begin();
                if (lensFlare.IsOverTheBackground)
                    lensFlare.DrawGlow(spriteBatch, GameState.GameHeight);

                // 7) Powerups (alpha)
                for (int i = 0; i < iMaxPowerups; i++)
                {
                    // Powerups are drawn with MenuBarAlpha in the default alpha batch.
                    if (powerups[i].IsActive == true)
                        powerups[i].Draw(spriteBatch, MenuBarAlpha, camera_X);
                }

                // Drawn between the powerups and the enemy layers.
                if (secretCow.IsActive == true)
                    secretCow.Draw(spriteBatch, camera_X);

                // 4) Enemies (Under layer)
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // The under layer takes only types 60, 61, 189, 190, 191 and 53, so everything
                    // drawn after this point covers them.
                    if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsEnemy == true)
                    {
                        // The over-layer loop excludes 60, 61, 189, 190 and 191, and the
                        // intermediate loop excludes 60, 61 and 53.
                        if (occludersAndEnemies[i].Type == 60 || occludersAndEnemies[i].Type == 61 || occludersAndEnemies[i].Type == 189 ||
                            occludersAndEnemies[i].Type == 190 || occludersAndEnemies[i].Type == 191 || occludersAndEnemies[i].Type == 53)
                            occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                    }
                }

                if (CurrentWorld == CorrespondingWorld[8]) // Alpha Layer the Engulfing Sawblade
                {
                    // Ends the default alpha batch before the shader batch opens.
                    spriteBatch.End();
                    // Immediate mode makes the parameters set on the next two lines take effect
                    // for the occluder draws that follow.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null, boss_org_effect);
                    // Same deform texture slot 20 as the big spiral.
                    boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[20]);
                    // cos(10t)*0.4-0.2 stays in -0.6..0.2 like the first spiral layer, but cycles
                    // five times faster.
                    boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * 10.0f) * 0.4f - 0.2f);
                }

                // 5) Occluders (World "Intermediate" Layer)
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // The intermediate layer takes entries that are both occluders and enemies,
                    // minus a list of types that other loops handle: 320 and 321 (lazer blocks),
                    // 60, 61 and 53 (under layer), and 62, 63, 49, 50, 67, 68, 41, 42 and 46
                    // (additive top). Types 160 and 161 are left out here as well.
                    if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsOccluder == true && 
                        occludersAndEnemies[i].IsEnemy == true && occludersAndEnemies[i].Type != 62 && occludersAndEnemies[i].Type != 63 && occludersAndEnemies[i].Type != 49 && occludersAndEnemies[i].Type != 50 &&
                        occludersAndEnemies[i].Type != 60 && occludersAndEnemies[i].Type != 61 && occludersAndEnemies[i].Type != 67 && occludersAndEnemies[i].Type != 68 && occludersAndEnemies[i].Type != 46 &&
                        occludersAndEnemies[i].Type != 41 && occludersAndEnemies[i].Type != 42 && occludersAndEnemies[i].Type != 160 && occludersAndEnemies[i].Type != 161 && occludersAndEnemies[i].Type != 53 && 
                        occludersAndEnemies[i].Type != 320 && occludersAndEnemies[i].Type != 321)
                        occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                }
                if (CurrentWorld == CorrespondingWorld[8]) 
                {
                    // Ends the shader batch.
                    spriteBatch.End();
                    // Reopens a default alpha batch so the rest of the layer draws as usual.
                    spriteBatch.Begin();
                }
                for (int i = 0; i < 2; i++)
                {
                    // The label comes from the Shoot_Here string, along with camera_X.
                    gpeButton[i].DrawOpaque(spriteBatch, Overdriven_Strings.Strings.Shoot_Here, camera_X);   
                }
                // ------------------------------------------------------------------
                // BOSSES EDGES
                // ------------------------------------------------------------------
                // 2) Boss (alpha:)
                if (WorldBoss.IsActive == true && WorldBoss.Type != 5)
                    WorldBoss.Draw(spriteBatch, Overdriven.spriteFontMenu, gameTime, GameState.GameWidth, GameState.GameHeight, camera_X);

                // The end boss gets the white pixel and the life bar textures, together with the
                // screen size.
                if (endBoss.IsActive == true)
                    endBoss.Draw(spriteBatch, camera_X, Overdriven.t2dWhitePixel, BossLifeBar, BossLifebarContainer, GameState.GameWidth, GameState.GameHeight);

                // ------------------------------------------------------------------
                // MINI BOSS OVERGROUND
                // ------------------------------------------------------------------                 
                if (miniboss.IsActive == true)
                    miniboss.Draw(spriteBatch, MenuBarAlpha, gameTime, camera_X);

                //4) Enemies (Over layer)
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // The over layer takes enemies that are not occluders, minus the same special
                    // types as the intermediate layer plus 189, 190 and 191. Types 60 and 61
                    // appear twice in the condition, which makes no difference to the result.
                    if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsOccluder == false 
                        && occludersAndEnemies[i].IsEnemy == true &&
                        occludersAndEnemies[i].Type != 62 && occludersAndEnemies[i].Type != 63 && occludersAndEnemies[i].Type != 46 &&
                        occludersAndEnemies[i].Type != 49 && occludersAndEnemies[i].Type != 50 && occludersAndEnemies[i].Type != 60 && occludersAndEnemies[i].Type != 61 && occludersAndEnemies[i].Type != 67 && occludersAndEnemies[i].Type != 68 &&
                        occludersAndEnemies[i].Type != 41 && occludersAndEnemies[i].Type != 42 && occludersAndEnemies[i].Type != 160 && occludersAndEnemies[i].Type != 161 && occludersAndEnemies[i].Type != 60 && occludersAndEnemies[i].Type != 61 &&
                        occludersAndEnemies[i].Type != 189 && occludersAndEnemies[i].Type != 190 && occludersAndEnemies[i].Type != 191 && occludersAndEnemies[i].Type != 320 && occludersAndEnemies[i].Type != 321)
                        occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                }
                // levelbonus is drawn without an IsActive test here.
                levelbonus.Draw(spriteBatch, camera_X);
                // 7) Bonuses
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    if (Bonuses[i].IsActive == true)
                        Bonuses[i].Draw(spriteBatch, camera_X);
                }
                // Ends the main alpha layer of world objects.
                spriteBatch.End();
                // ------------------------------------------------------------------
                // ADDITIVE TOP STUFF
                // ------------------------------------------------------------------
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                // 1) The ships' remanences (Additive)
                for (int i = 1; i < 5; i++)
                    player[i].DrawRemanence(spriteBatch, gameTime, camera_X);

                // Additive half of the two buttons.
                for (int i = 0; i < 2; i++)
                {
                    gpeButton[i].DrawAdditive(spriteBatch, camera_X);   
                }

                if (WorldBoss.IsActive == true && WorldBoss.Type == 5)
                    WorldBoss.Draw(spriteBatch, Overdriven.spriteFontMenu, gameTime, GameState.GameWidth, GameState.GameHeight, camera_X);

                // These enemy types are drawn only additively.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Entry must be active and an enemy before its type is checked.
                    if (occludersAndEnemies[i].IsActive == true && occludersAndEnemies[i].IsEnemy == true)
                    {
                        // The nine types listed here are the ones both the intermediate and
                        // over-layer loops exclude.
                        if (occludersAndEnemies[i].Type == 62 || occludersAndEnemies[i].Type == 63 || occludersAndEnemies[i].Type == 49 ||
                            occludersAndEnemies[i].Type == 50 || occludersAndEnemies[i].Type == 67 || occludersAndEnemies[i].Type == 68 ||
                            occludersAndEnemies[i].Type == 41 || occludersAndEnemies[i].Type == 42 || occludersAndEnemies[i].Type == 46)
                        {
                            // Every listed type gets one additive draw.
                            occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                            // Milliseconds is the 0-999 part of the total time, so this holds in
                            // the first 50 ms of every 100 ms. For example, 230 gives 30, which
                            // passes; 270 gives 70, which fails. Types 62 and 63 therefore flicker
                            // between single and double brightness.
                            if ((gameTime.TotalGameTime.Milliseconds % 100) < 50)
                            {
                                // Second layer
                                if (occludersAndEnemies[i].Type == 62 || occludersAndEnemies[i].Type == 63)
                                    occludersAndEnemies[i].Draw(spriteBatch, camera_X);
                            }
                        }
                    }
                }
                // Ends the additive top pass before the beams, which need their own batches.
                spriteBatch.End();
                // ==================================================================
                // Beam
                // ==================================================================
                for (int i = 1; i < 5; i++)
                {
                    // Each of players 1 to 4 gets four short batches. The beam is drawn with alpha
                    // and then with additive blending, and its base and impact are drawn the same
                    // way, so each part gets a solid body with a glow on top.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                    // Alpha pass of the beam, told whether the player is overpowered.
                    player[i].beam.Draw(spriteBatch, player[i].IsOverPowered, this, camera_X);
                    spriteBatch.End();

                    // The same beam again, this time additive.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    // Additive pass of the beam with the same arguments.
                    player[i].beam.Draw(spriteBatch, player[i].IsOverPowered, this, camera_X);
                    spriteBatch.End();

                    // Alpha pass of the beam base and impact.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                    // The base and impact get the same two-pass treatment as the beam.
                    player[i].beam.DrawBaseAndImpact(spriteBatch, camera_X);
                    spriteBatch.End();

                    // Additive pass of the beam base and impact.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    // Additive pass of the base and impact.
                    player[i].beam.DrawBaseAndImpact(spriteBatch, camera_X);
                    spriteBatch.End();
                }
                // ------------------------------------------------------------------
                // ALPHA LAYER
                // ------------------------------------------------------------------
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                // Alpha pass for players 1 to 4. The shield is drawn first so the ship covers it.
                for (int i = 1; i < 5; i++)
                {
                    // 1) The ship's shield (below the ship)
                    player[i].ShieldDraw(spriteBatch, camera_X);

                    // 2) Own players' bullets
                    for (int j = 0; j < GameManager.iMaxBullets; j++)
                        player[i].Bullets[j].Draw(spriteBatch, t2dBulletLight, camera_X);

                    // 3) Players + spawncircle
                    if (player[i].IsActive == true && player[i].IsDead == false)
                    {
                        // In this loop, dead or inactive players skip the ship and spawn circle,
                        // but not the shield or bullets.
                        player[i].PlainDraw(spriteBatch, gameTime, camera_X);
                        // The spawn circle is tinted with the player's Tint.
                        if (player[i].spawncircle.IsActive == true)
                            player[i].spawncircle.Draw(spriteBatch, player[i].Tint, camera_X);
                    }
                }

                // Ends the alpha layer for players.
                spriteBatch.End();
                // ------------------------------------------------------------------
                // ADDITIVE LAYER
                // ------------------------------------------------------------------	

                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                // The additive pass repeats shield, bullets, ship and spawn circle over the alpha
                // pass above, adding glow to each.
                for (int i = 1; i < 5; i++)
                {
                    // The shield again, this time additive.
                    player[i].ShieldDraw(spriteBatch, camera_X);

                    // 1) Ship's "Smoke" (reactor)
                    player[i].ReactorSmokeDraw(spriteBatch, camera_X);
                    // A second identical additive draw doubles the added smoke light.
                    player[i].ReactorSmokeDraw(spriteBatch, camera_X);

                    // 2) Players' bullets and their impact explosion
                    for (int j = 0; j < GameManager.iMaxBullets; j++)
                    {
                        player[i].Bullets[j].Draw(spriteBatch, t2dBulletLight, camera_X);
                        // Draw the ultrastar bullets
                        player[i].Bullets[j].DrawBigger(spriteBatch, t2dBulletLight, camera_X);
                        // BulletImpactExplosions are indexed in step with Bullets, so both pools
                        // use the iMaxBullets size.
                        player[i].BulletImpactExplosions[j].Draw(spriteBatch, camera_X);
                    }

                    // 3) Players' aura (additive)
                    if (player[i].IsActive == true && player[i].IsDead == false)
                    {
                        // The ship again, this time additive.
                        player[i].PlainDraw(spriteBatch, gameTime, camera_X);
                        // Additive spawn circle.
                        if (player[i].spawncircle.IsActive == true)
                            player[i].spawncircle.Draw(spriteBatch, player[i].Tint, camera_X);
                    }
                }

                // Safe area text
                safeArea.Draw(spriteBatch, Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Safe_Zone_Here, camera_X);
                // The foreground and theline are drawn additively, above the ships.
                backgroundManager.DrawForeground(spriteBatch, this);
                // Part of the same additive pass.
                theline.Draw(spriteBatch);
                
                // Ends the additive layer.
                spriteBatch.End();

                // ------------------------------------------------------------------
                // ALPHA
                // ------------------------------------------------------------------
                spriteBatch.Begin();

                // Loop over all five player slots, including slot 0, in a default alpha batch,
                // drawn over the additive glows.
                for (int i = 0; i < 5; i++)
                {
                    // Skips inactive or dead players.
                    if (player[i].IsActive == true && player[i].IsDead == false)
                    {
                        // Third draw of each ship, in plain alpha.
                        player[i].PlainDraw(spriteBatch, gameTime, camera_X);
                        // Spawn circle once more, tinted.
                        if (player[i].spawncircle.IsActive == true)
                            player[i].spawncircle.Draw(spriteBatch, player[i].Tint, camera_X);
                    }
                }

                // Laser
                endBoss.DrawBullets(spriteBatch, camera_X, Overdriven.t2dWhitePixel);

                // 6) Enemies' bullets
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    if (EnemyBullets[i].IsActive == true)
                    {
                        // The draw method and its texture set are chosen from the bullet's color.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_BLUE) 
                            EnemyBullets[i].DrawBlue(spriteBatch, t2dEnemyBulletsBlue, t2dEnemyBulletsBlue2, t2dBulletLight, camera_X);
                        // Pink bullets switch texture set by world.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_PINK) 
                        {
                            if (CorrespondingWorld[CurrentWorld] == 5) // Blue in geiger's world
                                EnemyBullets[i].DrawPink(spriteBatch, t2dEnemyBulletsBlue, t2dEnemyBulletsBlue2, t2dEnemyBulletsBlue4, t2dBulletLight, Color.DarkViolet, camera_X);
                            else
                                EnemyBullets[i].DrawPink(spriteBatch, t2dEnemyBulletsPink, t2dEnemyBulletsBlue3, t2dEnemyBulletsBlue4, t2dBulletLight, Color.Red, camera_X);
                        }
                        // Yellow bullets use a single texture plus the light.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_YELLOW) 
                            EnemyBullets[i].DrawYellow(spriteBatch, t2dEnemyBulletsYellow, t2dBulletLight, camera_X);
                        // Green bullets pick one of four texture pairs by scale.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_GREEN) 
                        {
                            // The texture pair is chosen by fScale: under 2 uses set 1, 2 to under
                            // 3 set 2, 3 to under 4 set 3, and 4 or more set 4. For example,
                            // fScale 2.5 uses Green2/Violet2.
                            if (EnemyBullets[i].fScale < 2.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen1, t2dEnemyBulletsViolet1, t2dBulletLight, camera_X);
                            else if (EnemyBullets[i].fScale < 3.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen2, t2dEnemyBulletsViolet2, t2dBulletLight, camera_X);
                            else if (EnemyBullets[i].fScale < 4.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen3, t2dEnemyBulletsViolet3, t2dBulletLight, camera_X);
                            else
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen4, t2dEnemyBulletsViolet4, t2dBulletLight, camera_X);

                        }
                    }
                }
                // Ends the alpha bullet pass.
                spriteBatch.End();

                // ========================================================
                // SOME ADDITIVE STUFF
                // ========================================================
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                endBoss.DrawBullets(spriteBatch, camera_X, Overdriven.t2dWhitePixel);

                // Additive repeat of the enemy bullet loop; the branches match the alpha pass
                // except for the pink tint.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Skips inactive slots.
                    if (EnemyBullets[i].IsActive == true)
                    {
                        // Blue bullets, additive.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_BLUE) 
                            EnemyBullets[i].DrawBlue(spriteBatch, t2dEnemyBulletsBlue, t2dEnemyBulletsBlue2, t2dBulletLight, camera_X);
                        // Pink bullets, additive.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_PINK) 
                        {
                            if (CorrespondingWorld[CurrentWorld] == 5) // Blue in geiger's world
                                EnemyBullets[i].DrawPink(spriteBatch, t2dEnemyBulletsBlue, t2dEnemyBulletsBlue2, t2dEnemyBulletsBlue4, t2dBulletLight, Color.Blue, camera_X);
                            else
                                EnemyBullets[i].DrawPink(spriteBatch, t2dEnemyBulletsPink, t2dEnemyBulletsBlue3, t2dEnemyBulletsBlue4, t2dBulletLight, Color.Red, camera_X);
                        }
                        // Yellow bullets, additive.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_YELLOW) 
                            EnemyBullets[i].DrawYellow(spriteBatch, t2dEnemyBulletsYellow, t2dBulletLight, camera_X);
                        // Green bullets, additive.
                        if (EnemyBullets[i].BulletColor == EnemyBullet.COLOR_GREEN) 
                        {
                            if (EnemyBullets[i].fScale < 2.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen1, t2dEnemyBulletsViolet1, t2dBulletLight, camera_X);
                            else if (EnemyBullets[i].fScale < 3.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen2, t2dEnemyBulletsViolet2, t2dBulletLight, camera_X);
                            else if (EnemyBullets[i].fScale < 4.0f)
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen3, t2dEnemyBulletsViolet3, t2dBulletLight, camera_X);
                            else
                                EnemyBullets[i].DrawGreen(spriteBatch, t2dEnemyBulletsGreen4, t2dEnemyBulletsViolet4, t2dBulletLight, camera_X);

                        }
                    }
                }
                // ------------------------------------------------------------------

                // 2) Players' electricity on injure(additive)
                for (int i = 1; i < 5; i++)
                {
                    
                    // The electricity effect is skipped while a player is repopping, as well as
                    // when dead or inactive.
                    if (player[i].IsActive == true && player[i].IsRepoping == false && player[i].IsDead == false &&player[i].shipelectricityanimation.IsActive == true)
                        player[i].shipelectricityanimation.Draw(spriteBatch, camera_X);
                }
                // Explosions, big circles, raindrops and snow share the MaxElementsLooper pool
                // size, so one loop walks all four pools.
                for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
                {
                    // Explosions are drawn in this additive pass, above everything drawn earlier.
                    if (Explosions[i].IsActive == true)
                        Explosions[i].Draw(spriteBatch, camera_X);
                    
                    // Big circles are tinted Color.Orange.
                    if (explosionBigCircle[i].IsActive == true)
                        explosionBigCircle[i].Draw(spriteBatch, Color.Orange, camera_X);

                    // 5) Raindrops
                    if (GouttesTombantes[i].IsActive == true)
                        GouttesTombantes[i].Draw(spriteBatch, camera_X);

                    // 6) Snow
                    if (fallingsnow[i].IsActive == true)
                        fallingsnow[i].Draw(spriteBatch, camera_X);

                }

                // LensFlare
                lensFlare.DrawFlares(spriteBatch, GameState.GameWidth, GameState.GameHeight);
                // The flares are drawn twice in the same additive batch, which doubles their added
                // brightness. They are the last sprites drawn, so they sit on top of the frame.
                lensFlare.DrawFlares(spriteBatch, GameState.GameWidth, GameState.GameHeight);
                // LensFlare
                spriteBatch.End();
            }

        }
    }
}
