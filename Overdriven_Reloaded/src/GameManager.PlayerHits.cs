/*
 * Resolves the contacts of one player ship with everything else on screen and applies their
 * effects. It handles pickups (wormhole bonus, powerups, secret cow, artifact keys, score stars),
 * contact damage and push-back against bosses, the miniboss and enemies, and the trigger that ends
 * the game. The same pooled arrays (explosions, bonuses, reward texts, bullet impacts) are
 * searched with first-free-slot loops, so a full pool silently skips the effect. Enemy destruction
 * goes through DestroyEnemy, which spawns explosions and bonus drops and releases the enemy slot;
 * ExplodeHere and CheckPlayerHitsToRespawn are smaller helpers on the same shared state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Runs every collision check for player index i in a fixed order: wormhole bonus,
        /// powerups, secret cow, keys, then (unless respawning) bosses, miniboss, end boss, enemies
        /// and score bonuses. Nothing runs for an inactive or dead player. Damage is passed to
        /// GetDamage with the IsManiac flag. Pushes and effects from one check can change the
        /// player's position before the next check reads CollisionBox().
        /// </summary>
        public void CheckPlayerHits(int i)
        {
            if (player[i].IsActive && !player[i].IsDead)
            {
                // The large attraction box starts pulling the bonus toward the player. A
                // selectedPlayer of 0 counts as unclaimed, so the first player to enter claims it
                // and other players can no longer attract it.
                if (levelbonus.IsActive && UserUtilities.Intersects(player[i].CollisionBox(), levelbonus.AspirationCollisionBoxBig) && (levelbonus.selectedPlayer == 0 || levelbonus.selectedPlayer == i))
                {
                    levelbonus.selectedPlayer = i;
                    levelbonus.GoToPlace(player[i].X, player[i].Y);
                }
                // Touching the actual collision box consumes the bonus. Reset is called after the
                // overpower, so the next frame's checks see it inactive.
                if (levelbonus.IsActive && UserUtilities.Intersects(player[i].CollisionBox(), levelbonus.CollisionBox))
                {
                    player[i].ActivateOverPower();
                    ActivateLittleScreenShake();
                    levelbonus.Reset();
                    soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                }
                for (int a = 0; a < iMaxPowerups; a++)
                {
                    // Players with index 0 never attract or collect powerups; only indices from 1
                    // up pass this gate.
                    if (i != 0 && powerups[a].IsActive)
                    {
                        if (powerups[a].IsActive && UserUtilities.Intersects(player[i].CollisionBox(), powerups[a].AspirationCollisionBoxBig) && (powerups[a].selectedPlayer == 0 || powerups[a].selectedPlayer == i))
                        {
                            powerups[a].selectedPlayer = i;
                            powerups[a].GoToPlace(player[i].X, player[i].Y);
                        }
                        // Collection uses BoundingBox rather than the attraction box, so a powerup
                        // already pulled toward the player is collected only when it actually
                        // reaches the ship.
                        if (UserUtilities.Intersects(player[i].CollisionBox(), powerups[a].BoundingBox))
                        {
                            // Energy passes a positive amount to GetDamage, the opposite sign from
                            // the negative amounts used for every collision hit below.
                            if (powerups[a].Type == PowerUp.TYPE_ENERGY)
                            {
                                player[i].GetDamage(25f, IsManiac);
                                BigZoomingText[i].PrintPlayerText(Overdriven_Strings.Strings.Energy, player[i].X, player[i].Y, Color.Red);
                            }
                            if (powerups[a].Type == PowerUp.TYPE_1UP)
                            {
                                // Every dead player is revived with one life at the collector's
                                // position, and the collector then also gains a life. With two
                                // players where one is dead, the dead one returns with Lives = 1
                                // and the collector's Lives goes up by one.
                                for (int j = 0; j < player.Length; j++)
                                    if (player[j].IsDead)
                                    {
                                        player[j].IsDead = false;
                                        player[j].Lives = 1;
                                        player[j].X = player[i].X;
                                        player[j].Y = player[i].Y;
                                    }
                                player[i].Lives++;
                                BigZoomingText[i].PrintPlayerText(Overdriven_Strings.Strings.Life, player[i].X, player[i].Y, Color.Green);
                            }
                            if (powerups[a].Type == PowerUp.TYPE_SUPERBOMB)
                            {
                                // Assignment, not increment: picking up a second superbomb while
                                // holding one still leaves the count at 1.
                                player[i].SuperBombs = 1;
                                BigZoomingText[i].PrintPlayerText(Overdriven_Strings.Strings.Smartbomb, player[i].X, player[i].Y, Color.Red);
                            }
                            if (powerups[a].Type == PowerUp.TYPE_QUINT_FIRE)
                            {
                                // Resetting the timer to zero restarts the effect's duration even
                                // if quint fire was already on.
                                player[i].IsQuintFired = true;
                                player[i].QuintTimer = 0f;
                                BigZoomingText[i].PrintPlayerText(Overdriven_Strings.Strings.X5, player[i].X, player[i].Y, Color.Blue);
                            }
                            if (powerups[a].Type == PowerUp.TYPE_WAVES_FIRE)
                            {
                                player[i].IsWavesFired = true;
                                player[i].WavesTimer = 0f;
                                BigZoomingText[i].PrintPlayerText(Overdriven_Strings.Strings.Waves, player[i].X, player[i].Y, Color.Yellow);
                            }
                            // Whatever the type, the powerup slot is released and the loot sound
                            // plays; a type matching none of the branches above is still consumed.
                            powerups[a].Reset();
                            soundManager.PlaySound(soundManager.KeyLootSound);
                        }
                    }
                }
                if (secretCow.IsActive && UserUtilities.Intersects(player[i].CollisionBox(), secretCow.BoundingBox))
                {
                    // Marks the cow for the world mapped from CurrentWorld, so the count below
                    // already includes this pickup.
                    savesAndAchievements.WorldCows[CorrespondingWorld[CurrentWorld]] = true;
                    secretCow.Reset();
                    for (int m = 0; m < UserUtilities.MaxElementsLooper; m++)
                        if (!RewardsText[m].IsActive)
                        {
                            int b = 0;
                            // Counts found cows in slots 1 to 10 only. With cows found in worlds
                            // 1, 3 and 4 and DLC1 set, the text ends in "(3/10)"; without DLC1 it
                            // is "(3/7)".
                            for (int o = 1; o < 11; o++)
                                if (savesAndAchievements.WorldCows[o])
                                    b++;
                            if (SavesAndAchievements.DLC1)
                                RewardsText[m].Print(secretCow.X, secretCow.Y, Overdriven_Strings.Strings.Secret_Cow_ + "(" + b + "/10)", false);
                            else
                                RewardsText[m].Print(secretCow.X, secretCow.Y, Overdriven_Strings.Strings.Secret_Cow_ + "(" + b + "/7)", false);
                            // Only the first free reward text slot is used; if none is free no
                            // text appears, but the cow is still recorded and the moo still plays.
                            break;
                        }
                    soundManager.PlaySound(soundManager.VacheMeuhSound);
                }
                for (int p = 0; p < iMaxKeys; p++)
                {
                    if (ItemKeys[p].IsActive && UserUtilities.Intersects(player[i].CollisionBox(), ItemKeys[p].CollisionBox))
                    {
                        // Records the key for the current run in TempWorldKey at the same index as
                        // the key item.
                        TempWorldKey[p] = true;
                        ItemKeys[p].Reset();
                        for (int q = 0; q < UserUtilities.MaxElementsLooper; q++)
                            if (!RewardsText[q].IsActive)
                            {
                                soundManager.PlaySound(soundManager.AlienArtifact);
                                // The label is the localized string followed by the key index, so
                                // key 2 shows the string with "2" appended.
                                RewardsText[q].Print(ItemKeys[p].X, ItemKeys[p].Y, Overdriven_Strings.Strings.ALIEN_ARTIFACT_NUMBER + p, false);
                                break;
                            }
                        // This sound plays for every key pickup, in addition to the artifact sound
                        // played only when a reward text slot was free.
                        soundManager.PlaySound(soundManager.Selected02Sound[0]);
                    }
                }
                // All damaging contacts below are skipped while the player is respawning.
                if (!player[i].IsRepoping)
                {
                    // Boss contact is checked only while the boss is alive and not in its dying
                    // sequence.
                    if (WorldBoss.IsActive && !WorldBoss.IsDying && !WorldBoss.IsDead)
                    {
                        if (WorldBoss.Type == 1)
                        {
                            // Boss type 1 hurts by plain rectangle overlap with its beam and
                            // bullet box, with no per-pixel test.
                            if (UserUtilities.Intersects(player[i].CollisionBox(), WorldBoss.BeamAndBulletsCollisionBox_1))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int r = 0; r < iMaxBullets; r++)
                                    if (!player[i].BulletImpactExplosions[r].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[r].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                        }
                        else if (WorldBoss.Type == 8)
                        {
                            // Builds the player's world transform: shift by -playerOrigin so the
                            // sprite origin sits at (0,0), a zero-angle rotation, then translate
                            // to the ship position. IntersectPixels uses it to map player texels
                            // into world space.
                            playerPos.X = player[i].X;
                            playerPos.Y = player[i].Y;
                            tempMatrix = Matrix.CreateTranslation(new Vector3(-playerOrigin, 0f)) * Matrix.CreateRotationZ(0f) * Matrix.CreateTranslation(new Vector3(playerPos, 0f));
                            // Boss type 8 has three parts, each tested per pixel against the
                            // player's texture data; every part the player overlaps deals its own
                            // -10, so touching two parts in one frame costs -20.
                            if (CollidableObject.IntersectPixels(tempMatrix, player[i].CollisionBox().Width, player[i].CollisionBox().Height, personTextureData, WorldBoss.colObject1.Transform, WorldBoss.PlayerCollisionBox_1.Width, WorldBoss.PlayerCollisionBox_1.Height, getBossOrganicTextureData()))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int s = 0; s < iMaxBullets; s++)
                                    if (!player[i].BulletImpactExplosions[s].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[s].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                            if (CollidableObject.IntersectPixels(tempMatrix, player[i].CollisionBox().Width, player[i].CollisionBox().Height, personTextureData, WorldBoss.colObject2.Transform, WorldBoss.PlayerCollisionBox_2.Width, WorldBoss.PlayerCollisionBox_2.Height, getBossOrganicTextureData()))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int t = 0; t < iMaxBullets; t++)
                                    if (!player[i].BulletImpactExplosions[t].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[t].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                            if (CollidableObject.IntersectPixels(tempMatrix, player[i].CollisionBox().Width, player[i].CollisionBox().Height, personTextureData, WorldBoss.colObject3.Transform, WorldBoss.PlayerCollisionBox_3.Width, WorldBoss.PlayerCollisionBox_3.Height, getBossOrganicTextureData()))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int u = 0; u < iMaxBullets; u++)
                                    if (!player[i].BulletImpactExplosions[u].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[u].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                        }
                        else if (UserUtilities.Intersects(player[i].CollisionBox(), WorldBoss.PlayerCollisionBox_1))
                        {
                            playerPos.X = player[i].X;
                            playerPos.Y = player[i].Y;
                            tempMatrix = Matrix.CreateTranslation(new Vector3(-playerOrigin, 0f)) * Matrix.CreateRotationZ(0f) * Matrix.CreateTranslation(new Vector3(playerPos, 0f));
                            if (CollidableObject.IntersectPixels(tempMatrix, player[i].CollisionBox().Width, player[i].CollisionBox().Height, personTextureData, WorldBoss.colObject1.Transform, WorldBoss.PlayerCollisionBox_1.Width, WorldBoss.PlayerCollisionBox_1.Height, bossTextureData1))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int v = 0; v < iMaxBullets; v++)
                                    if (!player[i].BulletImpactExplosions[v].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[v].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                        }
                        // Type 6 has a second part, checked separately against bossTextureData2,
                        // so it can hit in the same frame as the first.
                        if (WorldBoss.Type == 6 && UserUtilities.Intersects(player[i].CollisionBox(), WorldBoss.PlayerCollisionBox_2))
                        {
                            playerPos.X = player[i].X;
                            playerPos.Y = player[i].Y;
                            tempMatrix = Matrix.CreateTranslation(new Vector3(-playerOrigin, 0f)) * Matrix.CreateRotationZ(0f) * Matrix.CreateTranslation(new Vector3(playerPos, 0f));
                            if (CollidableObject.IntersectPixels(tempMatrix, player[i].CollisionBox().Width, player[i].CollisionBox().Height, personTextureData, WorldBoss.colObject2.Transform, WorldBoss.PlayerCollisionBox_2.Width, WorldBoss.PlayerCollisionBox_2.Height, bossTextureData2))
                            {
                                player[i].GetDamage(-10f, IsManiac);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                for (int w = 0; w < iMaxBullets; w++)
                                    if (!player[i].BulletImpactExplosions[w].IsActive)
                                    {
                                        player[i].BulletImpactExplosions[w].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                        break;
                                    }
                            }
                        }
                    }
                    // Touching the miniboss hurts both sides: -10 to the player and 1 point to the
                    // miniboss, repeated on every frame the boxes overlap.
                    if (miniboss.IsActive && UserUtilities.Intersects(player[i].CollisionBox(), miniboss.CollisionBox))
                    {
                        player[i].GetDamage(-10f, IsManiac);
                        miniboss.GetDamage(1);
                        soundManager.PlaySound(soundManager.OnHitSound);
                        for (int x = 0; x < iMaxBullets; x++)
                            if (!player[i].BulletImpactExplosions[x].IsActive)
                            {
                                player[i].BulletImpactExplosions[x].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                break;
                            }
                        if (miniboss.Life <= 0)
                        {
                            // ExplosionSomeWhere suppresses the sound, so several explosions in
                            // one frame do not stack the same sample.
                            if (!ExplosionSomeWhere)
                                soundManager.PlaySound(soundManager.ExplosionSound[0]);
                            DestroyMiniBoss();
                        }
                    }
                    if (endBoss.IsActive && !endBoss.IsDying && !endBoss.IsDead)
                    {
                        // For each end-boss part, the first player bullet overlapping its hit box
                        // is consumed with an impact effect at the bullet's position and scale;
                        // the inner break allows at most one bullet per part per call.
                        for (int y = 0; y < endBoss.bossParts.Length; y++)
                        {
                            for (int z = 0; z < player[i].Bullets.Length; z++)
                            {
                                if (UserUtilities.Intersects(player[i].Bullets[z].BoundingBox, endBoss.bossParts[y].hitBox))
                                {
                                    for (int aa = 0; aa < player[i].BulletImpactExplosions.Length; aa++)
                                        if (!player[i].BulletImpactExplosions[aa].IsActive)
                                        {
                                            player[i].BulletImpactExplosions[aa].Activate(player[i].Bullets[z].X, player[i].Bullets[z].Y, player[i].ChosenColor, player[i].Bullets[z].Scale);
                                            break;
                                        }
                                    player[i].Bullets[z].Reset();
                                    break;
                                }
                            }
                            if (UserUtilities.Intersects(player[i].CollisionBox(), endBoss.bossParts[y].hitBox))
                            {
                                // The part's texture is copied into a fresh Color array so the
                                // pixel test reads its current texels; this allocates on every
                                // overlapping frame.
                                blockTextureData = new Color[endBoss.bossParts[y].texture.Width * endBoss.bossParts[y].texture.Height];
                                endBoss.bossParts[y].texture.GetData(blockTextureData);
                                if (UserUtilities.IntersectPixels(player[i].CollisionBox(), personTextureData, endBoss.bossParts[y].hitBox, blockTextureData))
                                {
                                    for (int ab = 0; ab < iMaxBullets; ab++)
                                        if (!player[i].BulletImpactExplosions[ab].IsActive)
                                        {
                                            player[i].BulletImpactExplosions[ab].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                            break;
                                        }
                                    player[i].GetDamage(-10f, IsManiac);
                                    // Push-back compares the player's edges with the part's
                                    // centre. Screen Y grows downward, so a player below the
                                    // centre is pushed further down, with 8 extra pixels, and a
                                    // player above it is pushed up.
                                    if (player[i].CollisionBox().Top > endBoss.bossParts[y].hitBox.Center.Y)
                                        player[i].Y += player[i].iShipVerticalMoveRate + 8f;
                                    if (player[i].CollisionBox().Bottom < endBoss.bossParts[y].hitBox.Center.Y)
                                        player[i].Y -= player[i].iShipVerticalMoveRate;
                                    if (player[i].CollisionBox().Right < endBoss.bossParts[y].hitBox.Center.X)
                                        player[i].X -= player[i].iShipHorizontalMovementRate;
                                    if (player[i].CollisionBox().Left > endBoss.bossParts[y].hitBox.Center.X)
                                        player[i].X += player[i].iShipHorizontalMovementRate;
                                    soundManager.PlaySound(soundManager.OnHitSound);
                                    // Leaves the parts loop after the first pixel hit, so at most
                                    // one part pushes and damages the player per call; later parts
                                    // also skip their bullet checks this frame.
                                    break;
                                }
                            }
                        }
                    }
                    for (int ad = 0; ad < UserUtilities.MaxElementsLooper; ad++)
                    {
                        // Only active, airborne enemy objects are tested, and types 189, 190 and
                        // 191 are left out of contact damage.
                        if (occludersAndEnemies[ad].IsActive && !occludersAndEnemies[ad].IsOnFloor && occludersAndEnemies[ad].IsEnemy && occludersAndEnemies[ad].Type != 189 && occludersAndEnemies[ad].Type != 190 && occludersAndEnemies[ad].Type != 191)
                        {
                            if (UserUtilities.Intersects(player[i].CollisionBox(), occludersAndEnemies[ad].CollisionBox))
                            {
                                if (occludersAndEnemies[ad].IsOccluder)
                                {
                                    // Special occluders use a per-pixel test against their own
                                    // texture; ordinary occluders and enemies hurt on rectangle
                                    // overlap alone.
                                    if (occludersAndEnemies[ad].IsASpecOccluder)
                                    {
                                        blockTextureData = new Color[occludersAndEnemies[ad].specOccluderTex.Width * occludersAndEnemies[ad].specOccluderTex.Height];
                                        occludersAndEnemies[ad].specOccluderTex.GetData(blockTextureData);
                                        if (UserUtilities.IntersectPixels(player[i].CollisionBox(), personTextureData, occludersAndEnemies[ad].CollisionBox, blockTextureData))
                                        {
                                            soundManager.PlaySound(soundManager.OnHitSound);
                                            for (int ae = 0; ae < iMaxBullets; ae++)
                                                if (!player[i].BulletImpactExplosions[ae].IsActive)
                                                {
                                                    player[i].BulletImpactExplosions[ae].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                                    break;
                                                }
                                            // The vertical push here moves a player whose top is
                                            // above the centre upward by twice the move rate plus
                                            // the occluder's speed, else downward. The horizontal
                                            // push applies only while the matching GoR or GoL flag
                                            // is set.
                                            if (player[i].CollisionBox().Top < occludersAndEnemies[ad].CollisionBox.Center.Y)
                                                player[i].Y -= player[i].iShipVerticalMoveRate * 2f + occludersAndEnemies[ad].Speed;
                                            else if (player[i].CollisionBox().Bottom > occludersAndEnemies[ad].CollisionBox.Center.Y)
                                                player[i].Y += player[i].iShipVerticalMoveRate * 2f;
                                            if (player[i].CollisionBox().Right > occludersAndEnemies[ad].CollisionBox.Center.X && player[i].GoR)
                                                player[i].X -= player[i].iShipHorizontalMovementRate * 2f;
                                            else if (player[i].CollisionBox().Left < occludersAndEnemies[ad].CollisionBox.Center.X && player[i].GoL)
                                                player[i].X += player[i].iShipHorizontalMovementRate * 2f;
                                            if (occludersAndEnemies[ad].Type == 60 || occludersAndEnemies[ad].Type == 61 || occludersAndEnemies[ad].Type == 62 || occludersAndEnemies[ad].Type == 320 || occludersAndEnemies[ad].Type == 321 || occludersAndEnemies[ad].Type == 63)
                                            {
                                                // Types 60 to 63, 320 and 321 hurt most. Outside
                                                // story mode the hit is a flat -40; in story it
                                                // scales with difficultyLevel, so a level of 2 gives
                                                // -20.
                                                if (gameMode.current != GameMode.STORY)
                                                    player[i].GetDamage(-40f, IsManiac);
                                                else
                                                    player[i].GetDamage(-10f * gameMode.difficultyLevel, IsManiac);
                                            }
                                            else if (occludersAndEnemies[ad].Type == 71)
                                            {
                                                if (gameMode.difficultyLevel >= GameMode.NORMAL || gameMode.current != GameMode.STORY)
                                                    player[i].GetDamage(-10f, IsManiac);
                                                else
                                                    player[i].GetDamage(-1f, IsManiac);
                                            }
                                            else if (gameMode.difficultyLevel >= GameMode.NORMAL || gameMode.current != GameMode.STORY)
                                                player[i].GetDamage(-0.6f, IsManiac);
                                            else
                                                player[i].GetDamage(-0.1f, IsManiac);
                                        }
                                    }
                                    else
                                    {
                                        soundManager.PlaySound(soundManager.OnHitSound);
                                        for (int af = 0; af < iMaxBullets; af++)
                                            if (!player[i].BulletImpactExplosions[af].IsActive)
                                            {
                                                player[i].BulletImpactExplosions[af].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                                break;
                                            }
                                        // Ordinary occluders push the player away from their
                                        // centre: down by the move rate plus the occluder's speed
                                        // when below it, up when above, and sideways by one
                                        // horizontal rate.
                                        if (player[i].CollisionBox().Top > occludersAndEnemies[ad].CollisionBox.Center.Y)
                                            player[i].Y += player[i].iShipVerticalMoveRate + occludersAndEnemies[ad].Speed;
                                        if (player[i].CollisionBox().Bottom < occludersAndEnemies[ad].CollisionBox.Center.Y)
                                            player[i].Y -= player[i].iShipVerticalMoveRate;
                                        if (player[i].CollisionBox().Right < occludersAndEnemies[ad].CollisionBox.Center.X)
                                            player[i].X -= player[i].iShipHorizontalMovementRate;
                                        if (player[i].CollisionBox().Left > occludersAndEnemies[ad].CollisionBox.Center.X)
                                            player[i].X += player[i].iShipHorizontalMovementRate;
                                        if (occludersAndEnemies[ad].Type == 60 || occludersAndEnemies[ad].Type == 61 || occludersAndEnemies[ad].Type == 62 || occludersAndEnemies[ad].Type == 320 || occludersAndEnemies[ad].Type == 321 || occludersAndEnemies[ad].Type == 63)
                                        {
                                            if (gameMode.difficultyLevel >= GameMode.NORMAL || gameMode.current != GameMode.STORY)
                                                player[i].GetDamage(-20f, IsManiac);
                                            else
                                                player[i].GetDamage(-10f, IsManiac);
                                        }
                                        else if (occludersAndEnemies[ad].Type == 71)
                                        {
                                            if (gameMode.difficultyLevel >= GameMode.NORMAL || gameMode.current != GameMode.STORY)
                                                player[i].GetDamage(-3f, IsManiac);
                                            else
                                                player[i].GetDamage(-1f, IsManiac);
                                        }
                                        else if (occludersAndEnemies[ad].Type == 33 || occludersAndEnemies[ad].Type == 34)
                                        {
                                            // Types 33 and 34 are destroyed on contact, and the
                                            // player still takes the hit: -40 outside story or at
                                            // NORMAL and above, -2 otherwise.
                                            DestroyEnemy(ad);
                                            if (gameMode.current != GameMode.STORY || gameMode.difficultyLevel >= GameMode.NORMAL)
                                                player[i].GetDamage(-40f, IsManiac);
                                            else
                                                player[i].GetDamage(-2f, IsManiac);
                                        }
                                        else if (gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY)
                                            player[i].GetDamage(-0.8f, IsManiac);
                                        else
                                            player[i].GetDamage(-0.1f, IsManiac);
                                    }
                                }
                                else
                                {
                                    soundManager.PlaySound(soundManager.OnHitSound);
                                    for (int ag = 0; ag < iMaxBullets; ag++)
                                        if (!player[i].BulletImpactExplosions[ag].IsActive)
                                        {
                                            player[i].BulletImpactExplosions[ag].Activate(player[i].X, player[i].Y, player[i].ChosenColor, 2f);
                                            break;
                                        }
                                    if (player[i].CollisionBox().Top > occludersAndEnemies[ad].CollisionBox.Center.Y)
                                        player[i].Y += player[i].iShipVerticalMoveRate + occludersAndEnemies[ad].Speed;
                                    if (player[i].CollisionBox().Bottom < occludersAndEnemies[ad].CollisionBox.Center.Y)
                                        player[i].Y -= player[i].iShipVerticalMoveRate;
                                    if (player[i].CollisionBox().Right < occludersAndEnemies[ad].CollisionBox.Center.X)
                                        player[i].X -= player[i].iShipHorizontalMovementRate;
                                    if (player[i].CollisionBox().Left > occludersAndEnemies[ad].CollisionBox.Center.X)
                                        player[i].X += player[i].iShipHorizontalMovementRate;
                                    // Types 45 and 46 deal an extra -20 and are destroyed at once;
                                    // the generic contact damage below still runs afterwards.
                                    if (occludersAndEnemies[ad].Type == 45 || occludersAndEnemies[ad].Type == 46)
                                    {
                                        player[i].GetDamage(-20f, IsManiac);
                                        DestroyEnemy(ad);
                                    }
                                    // Contact trades damage with the enemy. At NORMAL or above, or
                                    // outside story, the player takes -10 and the enemy 1; on
                                    // easier story difficulty the player takes only -5 and the
                                    // enemy 5.
                                    if (gameMode.difficultyLevel >= GameMode.NORMAL || gameMode.current != GameMode.STORY)
                                    {
                                        player[i].GetDamage(-10f, IsManiac);
                                        occludersAndEnemies[ad].GetDamage(1);
                                    }
                                    else
                                    {
                                        player[i].GetDamage(-5f, IsManiac);
                                        occludersAndEnemies[ad].GetDamage(5);
                                    }
                                }
                                // Any contact that leaves the object's Life at zero or below
                                // destroys it, occluders included.
                                if (occludersAndEnemies[ad].Life <= 0)
                                {
                                    if (!ExplosionSomeWhere)
                                        soundManager.PlaySound(soundManager.ExplosionSound[0]);
                                    DestroyEnemy(ad);
                                }
                            }
                        }
                        else if (occludersAndEnemies[ad].texture == EnemiesTextures[177] && UserUtilities.Intersects(player[i].CollisionBox(), occludersAndEnemies[ad].CollisionBoxEnd) && occludersAndEnemies[ad].IsActive)
                            Wingame();

                    }
                    for (int ah = 0; ah < UserUtilities.MaxElementsLooper; ah++)
                    {
                        // Same claim-and-attract rule as the wormhole bonus: selectedPlayer 0
                        // means unclaimed.
                        if (Bonuses[ah].IsActive && UserUtilities.Intersects(player[i].CollisionBox(), Bonuses[ah].AspirationCollisionBoxBig) && (Bonuses[ah].selectedPlayer == 0 || Bonuses[ah].selectedPlayer == i))
                        {
                            Bonuses[ah].selectedPlayer = i;
                            Bonuses[ah].GoToPlace(player[i].X, player[i].Y);
                        }
                        if (Bonuses[ah].IsActive && UserUtilities.Intersects(player[i].CollisionBox(), Bonuses[ah].CollisionBox))
                        {
                            // The score text, the star count and theline.GetDamage() happen only
                            // if a free reward text slot exists. Score, credits, sound and the
                            // release of the bonus happen every time.
                            for (int ai = 0; ai < UserUtilities.MaxElementsLooper; ai++)
                                if (!RewardsText[ai].IsActive)
                                {
                                    RewardsText[ai].Print(Bonuses[ah].X, Bonuses[ah].Y, score_string_99_base_1000, true);
                                    // Stars are not counted while the player is overpowered.
                                    if (!player[i].IsOverPowered)
                                        player[i].StarsCounter++;
                                    theline.GetDamage();
                                    break;
                                }
                            soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
                            player[i].Score += 1000;
                            player[i].Credits++;
                            Bonuses[ah].Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when object slot x is active, not a tile, and overlaps player i's collision
        /// box. Only the rectangle is tested, with no pixel check, and the object's type and enemy
        /// flag are ignored.
        /// </summary>
        public bool CheckPlayerHitsToRespawn(int i, int x)
        {
            if (occludersAndEnemies[x].IsActive && !occludersAndEnemies[x].IsTile && UserUtilities.Intersects(player[i].CollisionBox(), occludersAndEnemies[x].CollisionBox))
                return true;
            return false;
        }

        /// <summary>
        /// Plays one explosion in the first free Explosions slot. With ChangedColor it starts a
        /// tinted shield explosion and stops there, so no sound and no big circle. Otherwise it
        /// plays a normal explosion, the sound unless ExplosionSomeWhere is set, and the big circle
        /// at the same index if that slot is free.
        /// </summary>
        public void ExplodeHere(float x, float y, bool ChangedColor, Color color)
        {
            for (int a = 0; a < UserUtilities.MaxElementsLooper; a++)
                if (!Explosions[a].IsActive)
                {
                    if (ChangedColor)
                    {
                        Explosions[a].ShieldActivate(x, y, color);
                        break;
                    }
                    Explosions[a].Activate(x, y);
                    if (!ExplosionSomeWhere)
                        soundManager.PlaySound(soundManager.ExplosionSound[0]);
                    if (!explosionBigCircle[a].IsActive)
                        explosionBigCircle[a].Activate(x, y);
                    break;
                }
        }

        /// <summary>
        /// Destroys enemy slot i with explosions and bonus drops, then hands the slot to
        /// enemySuicideBullets and resets it; the index must still point at the enemy when this is
        /// called. Objects larger than 128 pixels in both frame dimensions, and all occluders, take
        /// the big path; others take the small one. Because &amp;&amp; binds tighter than ||, a 200
        /// by 100 enemy that is not an occluder takes the small path.
        /// </summary>
        public void DestroyEnemy(int i)
        {
            // Kills of type 316 are counted in killedOctopussies, whichever path follows.
            if (occludersAndEnemies[i].Type == 316)
                killedOctopussies++;
            if (occludersAndEnemies[i].FrameWidth > 128 && occludersAndEnemies[i].FrameHeight > 128 || occludersAndEnemies[i].IsOccluder)
            {
                ActivateLittleScreenShake();
                if (!ExplosionSomeWhere)
                    soundManager.PlaySound(soundManager.ExplosionSound[0]);
                // The outer loop body runs once, since its step sets o to 16. Inside, o counts
                // explosions actually placed, so the pool walk stops spawning after 16, or earlier
                // if fewer free slots exist.
                for (int o = 0; o < 16; o = 16)
                    for (int p = 0; p < UserUtilities.MaxElementsLooper; p++)
                    {
                        if (o < 16)
                        {
                            // Each position is random within the enemy's frame. System.Random.Next
                            // excludes the upper bound, so for X = 300 and FrameWidth = 256 ExpX
                            // falls in 172 to 427. A new point is drawn for every pool slot
                            // visited, including busy ones.
                            ExpX = rndGen.Next((int)occludersAndEnemies[i].X - occludersAndEnemies[i].FrameWidth / 2, (int)occludersAndEnemies[i].X + occludersAndEnemies[i].FrameWidth / 2);
                            ExpY = rndGen.Next((int)occludersAndEnemies[i].Y - occludersAndEnemies[i].FrameHeight / 2, (int)occludersAndEnemies[i].Y + occludersAndEnemies[i].FrameHeight / 2);
                            if (!Explosions[p].IsActive)
                            {
                                Explosions[p].Activate(ExpX, ExpY);
                                // Each explosion in the big path also drops a bonus at the same
                                // point, so up to 16 bonuses, except for types 45 and 46.
                                if (occludersAndEnemies[i].Type != 45 && occludersAndEnemies[i].Type != 46)
                                    for (int q = 0; q < UserUtilities.MaxElementsLooper; q++)
                                        if (!Bonuses[q].IsActive)
                                        {
                                            Bonuses[q].Activate(ExpX, ExpY);
                                            break;
                                        }
                                o++;
                            }
                        }
                    }
                // After the scattered explosions, one big circle is placed at the enemy's centre
                // in the first free slot.
                for (int r = 0; r < UserUtilities.MaxElementsLooper; r++)
                    if (!explosionBigCircle[r].IsActive && !explosionBigCircle[r].IsActive)
                    {
                        explosionBigCircle[r].Activate(occludersAndEnemies[i].X, occludersAndEnemies[i].Y);
                        break;
                    }
            }
            else
            {
                // The small path uses only the first free explosion slot; if the pool is full, no
                // explosion, sound or drop happens, but the enemy is still reset below.
                for (int a = 0; a < UserUtilities.MaxElementsLooper; a++)
                {
                    if (!Explosions[a].IsActive)
                    {
                        Explosions[a].Activate(occludersAndEnemies[i].X, occludersAndEnemies[i].Y);
                        if (!ExplosionSomeWhere)
                            soundManager.PlaySound(soundManager.ExplosionSound[0]);
                        if (!explosionBigCircle[a].IsActive)
                            explosionBigCircle[a].Activate(occludersAndEnemies[i].X, occludersAndEnemies[i].Y);
                        if (occludersAndEnemies[i].Type != 45 && occludersAndEnemies[i].Type != 46)
                        {
                            // rndGen.Next(100) returns 0 to 99, so THE_WORMHOLE works as a percent
                            // chance of dropping the wormhole bonus; a value of 10 gives 10 in
                            // 100. The drop happens only if no wormhole bonus is already active,
                            // and the three bonuses are dropped instead otherwise.
                            if (rndGen.Next(100) < THE_WORMHOLE && !levelbonus.IsActive)
                            {
                                levelbonus.Activate(occludersAndEnemies[i].X, occludersAndEnemies[i].Y);
                            }
                            else
                            {
                                // Three separate searches place bonuses 32 pixels to the right,
                                // above and to the left of the centre; each takes the next free
                                // slot, since the previous one is now active.
                                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                                    if (!Bonuses[j].IsActive)
                                    {
                                        Bonuses[j].Activate(occludersAndEnemies[i].X + 32f, occludersAndEnemies[i].Y);
                                        break;
                                    }
                                for (int m = 0; m < UserUtilities.MaxElementsLooper; m++)
                                    if (!Bonuses[m].IsActive)
                                    {
                                        Bonuses[m].Activate(occludersAndEnemies[i].X, occludersAndEnemies[i].Y - 32f);
                                        break;
                                    }
                                for (int n = 0; n < UserUtilities.MaxElementsLooper; n++)
                                    if (!Bonuses[n].IsActive)
                                    {
                                        Bonuses[n].Activate(occludersAndEnemies[i].X - 32f, occludersAndEnemies[i].Y);
                                        break;
                                    }
                            }
                        }
                        break;
                    }

                }
            }
            // Called before Reset, so enemySuicideBullets still sees the enemy's slot as it was
            // when destroyed.
            enemySuicideBullets(i);
            occludersAndEnemies[i].Reset();
        }
    }
}
