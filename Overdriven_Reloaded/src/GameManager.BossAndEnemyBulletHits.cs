/*
 * Resolves bullet collisions for GameManager in both directions. CheckBulletHitsMiniBossAndGPE
 * takes one player's index and sweeps that player's active bullets against the miniboss, the
 * WorldBoss parts, the endBoss weak box and two GPE buttons. Each hit applies damage, bumps the
 * player's hit counter, checks hit achievements, plays a sound, spawns an impact effect and may
 * drop power-ups, which are throttled by the shared PowerUpSpawnCounter. CheckEnemyBulletsHits
 * takes one bullet slot index and tests that slot, in both the endBoss bullet array and
 * EnemyBullets, against players 1 to 4, occluders and the safe area, and also counts near misses.
 * getBossOrganicTextureData copies the pixels of the boss's current organic collision frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Overdriven_Reloaded { 
	public partial class GameManager
	{
        #region CheckBulletHitsMiniBossAndGPE
        /// <summary>
        /// Processes every bullet slot of player p in one pass and finishes by calling
        /// UpdateHitsCounter, so it is meant to run once per player per update. The miniboss counts
        /// a hit only when the shot kills it, while WorldBoss, endBoss and GPE hits count on every
        /// bullet.
        /// </summary>
        public void CheckBulletHitsMiniBossAndGPE(int p)
        {
            #region BULLET VS BOSS
            // Bullet slots are indexed 0 to iMaxBullets - 1, and the same bound is used for the
            // impact explosion pool below.
            for (int i = 0; i < iMaxBullets; i++)
            {
                if (player[p].Bullets[i].IsActive)
                {
                    // Both the box overlap and miniboss.IsActive must hold, so bullets pass
                    // through an inactive miniboss.
                    if (UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, miniboss.CollisionBox) && miniboss.IsActive)
                    {
                        // Only TRAILING shots are steered: the player's aim point becomes the
                        // miniboss position, so later shots home toward it.
                        if (player[p].Type == ShotTypes.TRAILING)
                        {
                            player[p].setType3Target(miniboss.X, miniboss.Y);
                        }

                        // The slot is freed first, but the bullet's X, Y and Scale are still read
                        // below to place the impact explosion.
                        player[p].RemoveBullet(i);
                        // Damage scales with the player's bullet size: BulletPower times
                        // BulletScale.
                        miniboss.GetDamage(BulletPower * player[p].BulletScale);

                        soundManager.PlaySound(soundManager.OnHitSound);




                        // Power-ups drop only when PowerUpSpawnCounter has passed
                        // fPowerUpSpawnDelay and EnemyTimer is positive. Resetting the counter to
                        // 0 afterwards spaces out the drops, and the same counter is shared by all
                        // boss and WorldBoss paths.
                        if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
                        {
                            this.GeneratePowerUps(miniboss.X, miniboss.Y);
                            PowerUpSpawnCounter = 0f;
                        }



                        // Kill branch, checked right after damage so that the shot which drops
                        // Life to 0 or below gets the credit.
                        if (miniboss.Life <= 0)
                        {
                            player[p].TimerHit = 0f;
                            player[p].HitsCounter += 1;
                            // The counter rises by exactly 1 per hit, so the equality tests at
                            // 1000 and 5000 fire once, when the count reaches those values. The
                            // outer check skips the unlock when the achievement is already held.
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                if (player[p].HitsCounter == 1000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                if (player[p].HitsCounter == 5000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);


                            // The explosion sound plays only when ExplosionSomeWhere is false, so
                            // it does not stack on another explosion.
                            if (!ExplosionSomeWhere)
                            {
                                soundManager.PlaySound(soundManager.ExplosionSound[0]);
                            }


                            // Killing the miniboss also deals heavy damage to theline when that
                            // object is active.
                            if (theline.IsActive)
                            {
                                theline.GetDamageBig();
                            }

                            // Score uses the hit counter just incremented above. For example, with
                            // 10 hits, STORY mode at difficultyLevel 2 adds 100·10·2 = 2000, and
                            // any other mode adds 150·10 = 1500.
                            if (gameMode.current == GameMode.STORY)
                            {
                                player[p].Score += (100 * player[p].HitsCounter * gameMode.difficultyLevel);
                            }
                            else
                            {
                                player[p].Score += (150 * player[p].HitsCounter);                                
                            }

                            // After the miniboss is destroyed, the aim point is reset to x =
                            // MAX_GAME_AREA/2 + 32, y = 0 for every shot type, not only TRAILING.
                            DestroyMiniBoss();
                            player[p].setType3Target((GameManager.MAX_GAME_AREA / 2) + 32, 0f);
                        }


                        #region Main Player Bullet Impacts
                        // Takes the first inactive impact effect in the player's pool; if all
                        // iMaxBullets effects are busy, no impact is shown.
                        for (int j = 0; j < iMaxBullets; j++)
                        {
                            if (!player[p].BulletImpactExplosions[j].IsActive)
                            {
                                player[p].BulletImpactExplosions[j].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                break;
                            }
                        }
                        #endregion
                    }




                    // The WorldBoss has up to two hit boxes. Box 1 is always tested, and box 2 is
                    // tested only for BOSS_ANOINT; the part number passed to GetDamage tells the
                    // boss which part was struck.
                    if (WorldBoss.IsActive)
                    {
                        // Unlike the miniboss path, every bullet landing on part 1 counts as a hit
                        // for the player.
                        if (UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, WorldBoss.BeamAndBulletsCollisionBox_1))
                        {
                            if (player[p].Type == ShotTypes.TRAILING)
                            {
                                player[p].setType3Target(WorldBoss.Xpart1, WorldBoss.YPart1);
                            }

                            // The bullet is removed before the counters and damage, matching the
                            // order of the other hit paths.
                            player[p].RemoveBullet(i);

                            // Resetting TimerHit while incrementing HitsCounter keeps the player's
                            // hit streak going; UpdateHitsCounter at the end of the method works
                            // with both values.
                            player[p].TimerHit = 0f;
                            player[p].HitsCounter += 1;
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                if (player[p].HitsCounter == 1000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                if (player[p].HitsCounter == 5000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);


                            // The third argument hands this GameManager to the boss so its damage
                            // handling can act on game state.
                            WorldBoss.GetDamage(BulletPower * player[p].BulletScale, 1, this);

                            soundManager.PlaySound(soundManager.OnHitSound);


                            #region Main Player Bullet Impacts
                            // Here the power-up drop sits inside the free-slot branch, so a drop
                            // (with eight ShineStars calls) happens only when an impact effect was
                            // also spawned.
                            for (int j = 0; j < iMaxBullets; j++)
                            {
                                if (!player[p].BulletImpactExplosions[j].IsActive)
                                {
                                    player[p].BulletImpactExplosions[j].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);

                                    // Same throttle as the miniboss path, but the drop is placed
                                    // at part 1's coordinates.
                                    if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
                                    {
                                        this.GeneratePowerUps(WorldBoss.Xpart1, WorldBoss.YPart1);
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        PowerUpSpawnCounter = 0f;
                                    }

                                    break;
                                }
                            }
                            #endregion
                        }

                        // The second hit box exists only for the BOSS_ANOINT type, and hits on it
                        // are credited to part 2.
                        if (WorldBoss.Type == EnemyTypes.BOSS_ANOINT)
                        {
                            // This test is independent of the box 1 test above, so one bullet
                            // overlapping both boxes reaches both branches in the same pass.
                            if (UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, WorldBoss.BeamAndBulletsCollisionBox_2))
                            {
                                if (player[p].Type == ShotTypes.TRAILING)
                                {
                                    player[p].setType3Target(WorldBoss.Xpart2, WorldBoss.YPart2);
                                }

                                player[p].RemoveBullet(i);
                                player[p].TimerHit = 0f;
                                player[p].HitsCounter += 1;
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                    if (player[p].HitsCounter == 1000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                    if (player[p].HitsCounter == 5000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);



                                // Part index 2 routes the damage to the boss's second section.
                                WorldBoss.GetDamage(BulletPower * player[p].BulletScale, 2, this);

                                soundManager.PlaySound(soundManager.OnHitSound);


                                #region Main Player Bullet Impacts
                                for (int j = 0; j < iMaxBullets; j++)
                                {
                                    if (!player[p].BulletImpactExplosions[j].IsActive)
                                    {
                                        player[p].BulletImpactExplosions[j].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);

                                        if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
                                        {
                                            this.GeneratePowerUps(WorldBoss.Xpart2, WorldBoss.YPart2);
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            this.ShineStars();
                                            PowerUpSpawnCounter = 0f;
                                        }

                                        break;
                                    }
                                }
                                #endregion
                            }
                        }
                    }


                    // The endBoss is only vulnerable through weakBox; bullets touching the rest of
                    // its body are not handled here.
                    if (endBoss.IsActive)
                    {
                        // weakBox is a rectangle, and its Center supplies integer coordinates for
                        // aiming and power-up placement.
                        if (UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, endBoss.weakBox))
                        {
                            if (player[p].Type == ShotTypes.TRAILING)
                            {
                                // TRAILING shots home on the centre of the weak box.
                                player[p].setType3Target(endBoss.weakBox.Center.X, endBoss.weakBox.Center.Y);
                            }

                            player[p].RemoveBullet(i);
                            player[p].TimerHit = 0f;
                            player[p].HitsCounter += 1;
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                if (player[p].HitsCounter == 1000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                            if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                if (player[p].HitsCounter == 5000)
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);

                            // The endBoss takes the same scaled damage as the miniboss:
                            // BulletPower times BulletScale.
                            endBoss.GetDamage(BulletPower * player[p].BulletScale);

                            soundManager.PlaySound(soundManager.OnHitSound);


                            #region Main Player Bullet Impacts
                            for (int j = 0; j < iMaxBullets; j++)
                            {
                                if (!player[p].BulletImpactExplosions[j].IsActive)
                                {
                                    player[p].BulletImpactExplosions[j].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);

                                    if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
                                    {
                                        this.GeneratePowerUps(endBoss.weakBox.Center.X, endBoss.weakBox.Center.Y);
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        this.ShineStars();
                                        PowerUpSpawnCounter = 0f;
                                    }

                                    break;
                                }
                            }
                            #endregion

                        }

                    }





                    #region GPE_INTERSECTIONS


                    // Exactly two GPE buttons exist (indices 0 and 1), and only active ones react.
                    for (int j = 0; j < 2; j++)
                    {
                        if (gpeButton[j].IsActive)
                        {

                            if (UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, gpeButton[j].CollisionBox))
                            {

                                player[p].RemoveBullet(i);



                                player[p].TimerHit = 0f;
                                player[p].HitsCounter += 1;
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                    if (player[p].HitsCounter == 1000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                    if (player[p].HitsCounter == 5000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);



                                soundManager.PlaySound(soundManager.OnHitSound);

                                // GPE buttons receive raw BulletPower, not scaled by BulletScale,
                                // and get this GameManager so their polarity check can act on game
                                // state.
                                gpeButton[j].VerifyPolarity(BulletPower, this);
                                for (int GP = 0; GP < iMaxBullets; GP++)
                                {
                                    if (!player[p].BulletImpactExplosions[GP].IsActive)
                                    {
                                        player[p].BulletImpactExplosions[GP].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }            
            // Runs once after all bullets are processed, letting the player's hit counter logic
            // see this frame's TimerHit resets.
            player[p].UpdateHitsCounter();
            #endregion

        }
        #endregion


        #region CheckEnemyBulletsHits
        /// <summary>
        /// i is a bullet slot index applied both to endBoss.bullets, when it is in range, and to
        /// EnemyBullets, so one call handles the same slot number in both pools.
        /// </summary>
        public void CheckEnemyBulletsHits(int i)
        {

            #region ENEMY_BULLETS_HITS

            if (endBoss.IsActive)
            {
                // endBoss.bullets may be shorter than the EnemyBullets pool, so indices beyond its
                // length skip straight to the generic enemy bullets.
                if (i < endBoss.bullets.Length)
                {
                    if (endBoss.bullets[i].IsActive)
                    {
                        // Player slots 1 to 4 are checked and slot 0 is never used here. Only
                        // living, active players can be hit.
                        for (int p = 1; p < 5; p++)
                        {
                            if (player[p].IsActive && !player[p].IsDead)
                                if (UserUtilities.Intersects(endBoss.bullets[i].CollisionBox(), player[p].CollisionBox()))
                                {
                                    // At HARD or above, or in any mode other than STORY, damage is
                                    // flat: EnemyBulletPower·5. Otherwise it is
                                    // EnemyBulletPower·difficultyLevel·2. For example, with
                                    // EnemyBulletPower 3 and level 2 below HARD, that is 12
                                    // instead of 15.
                                    if (gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY)
                                    {
                                        player[p].GetDamage(EnemyBulletPower * 5, IsManiac);
                                    }
                                    else
                                    {
                                        player[p].GetDamage((EnemyBulletPower * gameMode.difficultyLevel) *2, IsManiac);
                                    }

                                    // Sets the player's IsMorfling flag on every damaging hit.
                                    player[p].IsMorfling = true;
                                    soundManager.PlaySound(soundManager.NoSound);


                                    // Shield effects come from the shared Explosions pool, using
                                    // the first inactive entry among MaxElementsLooper slots.
                                    for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                                    {
                                        if (!Explosions[j].IsActive)
                                        {
                                            // The first five endBoss bullet slots draw a green
                                            // shield at the collision box corner plus 32 pixels.
                                            // Later slots draw a violet one at the bullet position
                                            // shifted by camera_X, because those positions are in
                                            // a different coordinate space.
                                            if (i < 5)
                                            {
                                                Explosions[j].ShieldActivate(endBoss.bullets[i].CollisionBox().X + 32, endBoss.bullets[i].CollisionBox().Y + 32, Color.Green);
                                            }
                                            else
                                            {
                                                // camera_X is added only to X, so only the
                                                // horizontal position is converted.
                                                Explosions[j].ShieldActivate(((int)endBoss.bullets[i].position.X + camera_X), (int)endBoss.bullets[i].position.Y, Color.Violet);
                                            }

                                            break;
                                        }
                                    }

                                    // The bullet is reset after the effect is placed, because the
                                    // effect reads its collision box and position.
                                    endBoss.bullets[i].Reset();


                                    // A bullet damages at most one player: the first overlapping
                                    // one in slot order.
                                    break;
                                }
                        }
                    }
                }
            }



            if (EnemyBullets[i].IsActive)
            {
                // Generic enemy bullets have two boxes: BoundingBoxDamage inflicts damage, and
                // BoundingBoxCounter detects near misses.
                for (int p = 1; p < 5; p++)
                {
                    if (player[p].IsActive && !player[p].IsDead)
                    {
                        // The damage check comes first; on a hit the bullet is removed and the
                        // loop breaks, so later players in slot order are neither hit nor credited
                        // with a near miss by this bullet.
                        if (UserUtilities.Intersects(EnemyBullets[i].BoundingBoxDamage(), player[p].CollisionBox()))
                        {
                            if (gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY)
                            {
                                player[p].GetDamage(EnemyBulletPower * 5, IsManiac);
                            }
                            else
                            {
                                player[p].GetDamage((EnemyBulletPower * gameMode.difficultyLevel) * 2, IsManiac);
                            }

                            player[p].IsMorfling = true;
                            soundManager.PlaySound(soundManager.NoSound);
                            // Returns the bullet to its pool, ending its collisions for later
                            // updates.
                            RemoveEnemyBulletBlueAndPinkAndYellow(i);
                            break;
                        }
                        // HasGivenHitToPlayer is per bullet and per player, so a near miss rewards
                        // each player at most once for a given bullet.
                        if (!EnemyBullets[i].HasGivenHitToPlayer[p])
                        {
                            if (UserUtilities.Intersects(EnemyBullets[i].BoundingBoxCounter(), player[p].CollisionBox()))
                            {
                                player[p].TimerHit = 0f;
                                player[p].HitsCounter += 1;
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS])
                                    if (player[p].HitsCounter == 1000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS])
                                    if (player[p].HitsCounter == 5000)
                                        savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);
                                // Any near miss also unlocks THAT_WAS_NEAR the first time.
                                if (!savesAndAchievements.Achievements[OverdrivenSuccess.THAT_WAS_NEAR])
                                    savesAndAchievements.unlockSuccess(OverdrivenSuccess.THAT_WAS_NEAR);
                                // Marking the flag after crediting prevents the bullet from adding
                                // to the counter again on later frames while it stays inside the
                                // counter box.
                                EnemyBullets[i].HasGivenHitToPlayer[p] = true;
                            }
                        }
                    }
                }

                // Bullets are blocked by occluders in the shared occludersAndEnemies pool; the
                // loop stops at the first one that absorbs the bullet.
                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                {

                    // Only non-tile occluders block bullets, and bomb mines of both colours are
                    // excluded.
                    if (occludersAndEnemies[j].IsOccluder)
                        if (!occludersAndEnemies[j].IsTile)
                        {
                            // Both BOMB_MINE variants let enemy bullets pass through.
                            if (occludersAndEnemies[j].Type != EnemyTypes.BOMB_MINE && occludersAndEnemies[j].Type != EnemyTypes.BOMB_MINE_GREEN)
                            {
                                if (occludersAndEnemies[j].IsActive)
                                {
                                    if (UserUtilities.Intersects(EnemyBullets[i].BoundingBoxDamage(), occludersAndEnemies[j].CollisionBox))
                                    {

                                        soundManager.PlaySound(soundManager.OnHitSound);
                                        RemoveEnemyBulletBlueAndPinkAndYellow(i);
                                        break;
                                    }
                                }
                            }

                        }
                }




                // The overlap is tested first, but the bullet is removed only while the safe area
                // is active.
                if (UserUtilities.Intersects(EnemyBullets[i].BoundingBoxDamage(), safeArea.BoundingBox()))
                {
                    if (safeArea.IsActive)
                    {
                        RemoveEnemyBulletBlueAndPinkAndYellow(i);
                    }
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Allocates a fresh Color array with width·height entries for the WorldBoss organic
        /// collision texture at Boss.iCurrentFrame, for example 64·32 = 2048 entries. It fills the
        /// array with that texture's pixels in row-major order through GetData, stores it in
        /// TextureDataBossOrg and returns the same array. Each call replaces the stored array.
        /// </summary>
        public Color[] getBossOrganicTextureData()
        {
            // The frame index is read from Boss.iCurrentFrame, not from the WorldBoss instance, so
            // both lines must agree on the current frame.
            TextureDataBossOrg = new Color[WorldBoss.Boss_Organic_Col[Boss.iCurrentFrame].Width * WorldBoss.Boss_Organic_Col[Boss.iCurrentFrame].Height];
            WorldBoss.Boss_Organic_Col[Boss.iCurrentFrame].GetData<Color>(TextureDataBossOrg);
            return TextureDataBossOrg;
        }
	}
}
