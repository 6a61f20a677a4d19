/*
 * Advances one gameplay tick, but only once the accumulated frame time passes the update interval.
 * In the in-game state it reads player input and updates players, enemies, bosses, effects,
 * timers, scripts and the scrolling background. In the game-over and stage-clear states it
 * animates the score tallies and turns shot, bomb and back presses into continues, retries, menu
 * changes or the next world. All of these steps share the manager's fields (EnemyTimer, player,
 * camera_X, the effect arrays), so their order within a tick matters. GameState.State picks the
 * branch, and a branch may change the state for the next tick.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Overdriven_Strings;
using Nuclex.Input;
namespace Overdriven_Reloaded {
	public partial class GameManager {
		/// <summary>
		/// Entry point for a frame. elapsed feeds fGameUpdateDelay and the per-player timers, and
		/// MilliSecondsElapsed drives the millisecond counters. The whole body is skipped until
		/// fGameUpdateDelay passes fGameUpdateInterval, and it is reset to zero at the end rather
		/// than reduced, so any leftover time is dropped.
		/// </summary>
		public void Update(GameTime gameTime, float elapsed, float MilliSecondsElapsed) {
			fGameUpdateDelay += elapsed;
			if (fGameUpdateDelay > fGameUpdateInterval) {
				// The keyboard is sampled once per tick, and every later key check in this method
				// reads this same snapshot.
				keystate = Keyboard.GetState();
				gameOverText.IncreaseY(elapsed);
				stageClearText.IncreaseY(elapsed);
				PlayerControllerVibration();
				// Counts down one per tick and stops at zero, so it never goes negative.
				if (RemovePinkBulletsTimer > 0) {
					RemovePinkBulletsTimer--;
				}
				if (GameState.State == GameState.STATE_IN_GAME) {
					// Gives seats 1 to 4 a chance to join on each in-game tick. Seat 0 is never
					// offered.
					for(int jsim = 1; jsim < 5; jsim++) {
						playerJoinGame(jsim);
					}
					// Seats 0 to 4 are all updated and hit-tested, but only seats 1 to 4 read
					// input and are checked for disconnection.
					for (int i = 0; i < 5; i++) {
						if (i != 0) {
							resetDeadPlayerArcadeOrManic(elapsed);
							if(storyText.isActive()) {
								replacePlayerInPlayerArea(i);
							}
							if (!player[i].IsKeyboard) {
								// Gamepad input is read only when the seat has a non-zero pad
								// index and that pad is marked taken. Otherwise the seat gets no
								// movement or action input this tick.
								if (player[i].gamepad != 0 && takenGamePad[player[i].gamepad]) {
									// Each axis is accepted only after its change counter passes
									// HorizontalChangeDelay. The counters grow by elapsed below,
									// which limits how often a direction change registers.
									if (player[i].VerticalChangeCount > player[i].HorizontalChangeDelay) {
										CheckVerticalMovementKeys(i);
									}
									if (player[i].HorizontalChangeCount > player[i].HorizontalChangeDelay) {
										CheckHorizontalMovementKeys(i);
									}
									CheckOtherKeys(i, gameTime);
								}
							} else {
								if (player[i].VerticalChangeCount > player[i].HorizontalChangeDelay) {
									CheckHorizontalMovementKeys(keystate, i);
								}
								if (player[i].HorizontalChangeCount > player[i].HorizontalChangeDelay) {
									CheckVerticalMovementKeys(keystate, i);
								}
								CheckOtherKeysKeyboard(keystate, i, gameTime);
							}
						}
						// Impact explosions are stored per bullet slot, so up to iMaxBullets of
						// them can animate at once for each seat.
						for(int k = 0; k < iMaxBullets; k++) {
							if (player[i].BulletImpactExplosions[k].IsActive) {
								player[i].BulletImpactExplosions[k].Update(gameTime);
							}
						}
						// The player moves before its timers grow by elapsed, so delay checks in
						// the next tick see this tick's time.
						player[i].Update(gameTime, gameMode.current == GameMode.COLOR_REFLEX, GameState.GameWidth, GameState.GameHeight, EnemyTimerUnit, IsManiac, camera_X);
						player[i].UpdateState();
						player[i].TimerHit += elapsed;
						player[i].BulletDelayTimer += elapsed;
						player[i].VerticalChangeCount += elapsed;
						player[i].HorizontalChangeCount += elapsed;
						player[i].UpdateBullets(gameTime, soundManager, this, GameState.GameWidth, GameState.GameHeight, camera_X);

						BigZoomingText[i].Update();
						// Hit checks run after the player and its bullets have moved, so they test
						// this tick's positions.
						CheckPlayerHits(i);
						CheckBeamHitsBossMiniBossAndGPE(i);
						CheckBulletHitsMiniBossAndGPE(i);
						CheckMustDie(i);
						if (i != 0) {
							IfDisconnected(i, gameTime);
						}
					}

					resetCameraIsMovingOrNot();
					// sunPlace 0 raises ShadowCoeff and 1 lowers it, each by 0.1 per tick. Because
					// the test comes before the step, the value can go one step past the bound,
					// e.g. 1.0 becomes about 1.1. Case 2 eases it toward zero and snaps it to 0
					// once it is within 0.1.
					switch (sunPlace) {
						case 0:
							if(ShadowCoeff <= 1.0f) {
								ShadowCoeff += 0.1f;
							}
							break;
						case 1:
							if(ShadowCoeff >= -1.0f) {
								ShadowCoeff -= 0.1f;
							}
							break;
						case 2:
							if (ShadowCoeff > 0.0f) {
								ShadowCoeff -= 0.1f;
							} else if (ShadowCoeff < 0.0f) {
								ShadowCoeff += 0.1f;
							}
							if (ShadowCoeff < 0.1f && ShadowCoeff > -0.1f) {
								ShadowCoeff = 0.0f;
							}
							break;
						default:
							break;
					}
					// The shadow offsets drift by one per tick. With an active sky they fall while
					// at or above 32, so they settle at 31. Otherwise they rise while at or below
					// 60, so they settle at 61.
					if (backgroundManager.SkyBackground.IsActive) {
						if(ShadowDeplacementY >= 32.0f) {
							ShadowDeplacementY-= 1.0f;
						}
						if(ShadowDeplacementX >= 32.0f) {
							ShadowDeplacementX-= 1.0f;
						}
					} else {
						if(ShadowDeplacementY <= 60.0f) {
							ShadowDeplacementY+= 1.0f;
						}
						if(ShadowDeplacementX <= 60.0f) {
							ShadowDeplacementX+= 1.0f;
						}
					}
					// The X offset grows with camera_X. For example, ShadowCoeff 1.0,
					// ShadowDeplacementX 60 and camera_X 320 give 60 + 1 * 2 * 320 / 32 = 80. A
					// negative coefficient mirrors the shadow.
					finalShadowDeplacement = (int)(ShadowCoeff * (ShadowDeplacementX + (ShadowDeplacementX / 60.0f) * 2.0f * camera_X / 32.0f));
					ElapsedSeconds = gameTime.ElapsedGameTime.Milliseconds / 1000;
					lensFlare.update(gameTime, graphics, EnemyTimerUnit, GameState.GameWidth, GameState.GameHeight, camera_X);
					// && binds tighter than ||, so in CHALLENGES world 1 always counts down, while
					// worlds 2 and 5 count down only while WorldBoss.YPart1 is above zero. The
					// countdown is in seconds, but BOSS_RUSH adds raw milliseconds instead.
					if ((gameMode.current == GameMode.CHALLENGES) && (CorrespondingWorld[CurrentWorld] == 1) ||
						(gameMode.current == GameMode.CHALLENGES) && (CorrespondingWorld[CurrentWorld] == 2) &&
						(WorldBoss.YPart1 > 0) || (gameMode.current == GameMode.CHALLENGES) && (CorrespondingWorld[CurrentWorld] == 5) &&
						(WorldBoss.YPart1 > 0)) {
						SecondToShow -= (MilliSecondsElapsed / 1000.0f);
					} else if (gameMode.current == GameMode.BOSS_RUSH) {
						SecondToShow += MilliSecondsElapsed;
					}
					// Makes the menu bar alpha bounce between the two limits. It climbs by
					// THE_WORMHOLE once it is at or below 20 and falls by 10 once it reaches 240.
					if (MenuBarAlpha <= 20) {
						iMenuBarSens = THE_WORMHOLE;
					} else if (MenuBarAlpha >= 240) {
						iMenuBarSens = -10;
					}
					MenuBarAlpha += iMenuBarSens;
					PlayerCounter();
					levelbonus.Update(gameTime, GameState.GameWidth, GameState.GameHeight);
					ExplodeSomeWhere();
					for (int i = 0; i < iMaxPowerups; i++) {
						powerups[i].Update(gameTime,GameState.GameWidth,GameState.GameHeight);
					}
					for (int i = 0; i < MaxFishes; i++) {
						Fishes[i].Update(gameTime, EnemyTimerUnit, camera_X, elapsed);
					}
					// Each element slot is tested against beams and bullets from all five seats.
					// Inactive slots skip the hit tests but are still updated below.
					for(int i = 0; i < UserUtilities.MaxElementsLooper; i++) {
						for (int j = 0; j < 5; j++) {
							if (occludersAndEnemies[i].IsActive) {
								CheckBeamHitsEnemies(j, i);
								CheckBulletHitsEnemies(j, i);
							}
						}
						// Picks a new target when the current one has left or died, so the Update
						// calls below never aim at a dead or inactive seat.
						if(!(player[occludersAndEnemies[i].ChosenPlayer].IsActive) ||
							player[occludersAndEnemies[i].ChosenPlayer].IsDead) {
							ChoseAPlayer(i);
						}
						// Story passes the chosen difficulty, Arcade and Manic always pass HARD,
						// and every other mode passes NORMAL. The miniboss and the world boss
						// below use the same mapping.
						if(gameMode.current == GameMode.STORY) {
							occludersAndEnemies[i].Update(gameTime,
								player[occludersAndEnemies[i].ChosenPlayer].X,
								player[occludersAndEnemies[i].ChosenPlayer].Y,
								gameMode.difficultyLevel, soundManager, this);
						} else if(gameMode.current == GameMode.ARCADE) {
							occludersAndEnemies[i].Update(gameTime,
								player[occludersAndEnemies[i].ChosenPlayer].X,
								player[occludersAndEnemies[i].ChosenPlayer].Y,
								GameMode.HARD, soundManager, this);
						} else if(gameMode.current == GameMode.MANIC) {
							occludersAndEnemies[i].Update(gameTime,
								player[occludersAndEnemies[i].ChosenPlayer].X,
								player[occludersAndEnemies[i].ChosenPlayer].Y,
								GameMode.HARD, soundManager, this);
						} else {
							occludersAndEnemies[i].Update(gameTime,
								player[occludersAndEnemies[i].ChosenPlayer].X,
								player[occludersAndEnemies[i].ChosenPlayer].Y,
								GameMode.NORMAL, soundManager, this);
						}
						UpdateButtonAndWall(i);
						// In THE_LINE, any active element whose box touches the line sets
						// EnemyInRedZone and ends the game at once.
						if (gameMode.current == GameMode.THE_LINE && occludersAndEnemies[i].IsActive &&
							UserUtilities.Intersects(occludersAndEnemies[i].CollisionBox, theline.CollisionBox)) {
							EnemyInRedZone = true;
							GameOver();
						}
						EnmiesFiring(i);
						UpdateEnemyBullets(i, gameTime, elapsed);
						GouttesImpacts[i].Update(gameTime, EnemyTimerUnit, elapsed);
						GouttesTombantes[i].Update(gameTime, EnemyTimerUnit, elapsed);
						ShiningStars[i].Update(gameTime, EnemyTimerUnit, elapsed);
						fallingsnow[i].Update(gameTime, EnemyTimerUnit, GameState.GameHeight, elapsed);
						if(Explosions[i].IsActive) {
							Explosions[i].Update(gameTime, EnemyTimerUnit);
						}
						if(explosionBigCircle[i].IsActive) {
							explosionBigCircle[i].Update(gameTime, EnemyTimerUnit);
						}
						if(Bonuses[i].IsActive) {
							Bonuses[i].Update(GameState.GameWidth, GameState.GameHeight, elapsed);
						}
						if(RewardsText[i].IsActive) {
							RewardsText[i].Update(gameTime);
						}
					}
					updateLazerBlocksMovingX();
					for(int i = 0; i < iMaxKeys; i++) {
						if(ItemKeys[i].IsActive) {
							ItemKeys[i].Update(gameTime, EnemyTimerUnit, GameState.GameWidth, GameState.GameHeight);
						}
					}
					backgroundManager.MoveX(camera_X);
					movingParallaxEffects.MoveX(camera_X);
					parallaxEffects.MoveX(camera_X);
					theline.Update(EnemyTimer, LinePhase, GameState.GameHeight);
					UpdateBullets(gameTime);
					CenterText.Update(gameTime, CorrespondingWorld[CurrentWorld]);
					fadetoblack.Update();
					storyText.Update(elapsed);
					if (IsAutoScrollingGame) {
						backgroundManager.Update(this);
					}
					if (backgroundManager.MagicalBackground.IsActive) {
						ExplodeSomeWhereBomb();
					}
					parallaxEffects.Update(EnemyTimerUnit);
					movingParallaxEffects.Update(globalMapColor);
					// The total score sums seats 1 to 4 only. Seat 0's score is never added.
					Score = player[1].Score + player[2].Score + player[3].Score + player[4].Score;
					for(int i = 0; i < 2; i++) {
						gpeButton[i].Update();
					}
					UpdateBoard();
					// The power-up spawn counter runs only while EnemyTimer is positive and is
					// cleared otherwise.
					if (EnemyTimer > 0) {
						PowerUpSpawnCounter += elapsed;
					} else {
						PowerUpSpawnCounter = 0.0f;
					}
					// Wraps a millisecond counter at one second. It is set to zero rather than
					// reduced, so 1012 ms becomes 0, not 12. This value is what the world scripts
					// receive.
					Elapsed2 += MilliSecondsElapsed;
					if (Elapsed2 >= 1000.0f) {
						Elapsed2 = 0.0f;
					}
					// Once a color change is flagged, the flag clears after 500 ms of accumulated
					// time.
					if (HasAlreadyChangedTheColor) {
						fMusicSamplesUpdate += MilliSecondsElapsed;
						if (fMusicSamplesUpdate >= 500.0f) {
							fMusicSamplesUpdate = 0.0f;
							HasAlreadyChangedTheColor = false;
						}
					}
					// Recomputed on every tick. Only an active miniboss outside THE_LINE freezes
					// time, and that also calls DestroyTiles each tick. While time is frozen,
					// EnemyTimer and the world scripts pause.
					TimeIsStopped = false;
					if (miniboss.IsActive && gameMode.current != GameMode.THE_LINE) {
						TimeIsStopped = true;
						DestroyTiles();
					}
					// EnemyTimer advances only in auto-scrolling games, by EnemyTimerUnit scaled
					// by EnemyTimerCoeff.
					if (!TimeIsStopped && IsAutoScrollingGame) {
						EnemyTimer += EnemyTimerUnit * EnemyTimerCoeff;
					}
					safeArea.Update(gameTime, EnemyTimerUnit, elapsed);
					if (secretCow.IsActive) {
						secretCow.Update(gameTime, GameState.GameWidth, GameState.GameHeight);
					}

				    if((gameMode.current != GameMode.STORY) || (gameMode.current == GameMode.STORY)) {
				    	if(!TimeIsStopped) {
				        		RunWorldScripts(Elapsed2);
				        }
				    }
				    // Ready and Go fire only on the ticks where EnemyTimer equals 2 and 100
				    // exactly.
				    if (EnemyTimer == 2) {
						BigZoomingText[0].PrintText(Strings.Ready);
						soundManager.PlaySound(soundManager.ReadySound);
					}
					if (EnemyTimer == 100) {
						BigZoomingText[0].PrintText(Strings.Go);
						soundManager.PlaySound(soundManager.GoSound);
					}
					if (miniboss.IsActive) {
						if (gameMode.current == GameMode.STORY) {
							miniboss.Update(gameTime, this, soundManager, MAX_GAME_AREA, GameState.GameHeight, gameMode.difficultyLevel);
						} else if(gameMode.current == GameMode.ARCADE) {
							miniboss.Update(gameTime, this, soundManager, MAX_GAME_AREA, GameState.GameHeight, GameMode.HARD);
						} else if(gameMode.current == GameMode.MANIC) {
							miniboss.Update(gameTime, this, soundManager, MAX_GAME_AREA, GameState.GameHeight, GameMode.HARD);
						} else {
							miniboss.Update(gameTime, this, soundManager, MAX_GAME_AREA, GameState.GameHeight, GameMode.NORMAL);
						}
					}
					if (WorldBoss.IsActive) {
						WorldBoss.Update(gameTime, this, elapsed, MilliSecondsElapsed);
						// While the boss is dying, its behaviour stops and the dying event runs on
						// each tick until GoNext is set. BossPartsExplosions runs in both cases.
						if (WorldBoss.IsDying){
							if (!GoNext) {
								BossIsDyingEvent();
							}
						} else if (gameMode.current == GameMode.STORY) {
							WorldBoss.BossBehaviour(this, soundManager, gameTime, MAX_GAME_AREA, GameState.GameHeight, gameMode.difficultyLevel, EnemyTimer);
						} else if(gameMode.current == GameMode.ARCADE) {
							WorldBoss.BossBehaviour(this, soundManager, gameTime, MAX_GAME_AREA, GameState.GameHeight, GameMode.HARD, EnemyTimer);
						} else if(gameMode.current == GameMode.MANIC) {
							WorldBoss.BossBehaviour(this, soundManager, gameTime, MAX_GAME_AREA, GameState.GameHeight, GameMode.HARD, EnemyTimer);
						} else {
							WorldBoss.BossBehaviour(this, soundManager, gameTime, MAX_GAME_AREA, GameState.GameHeight, GameMode.NORMAL, EnemyTimer);
						}

						WorldBoss.BossPartsExplosions(this, soundManager);
					}
					if (endBoss.IsActive) {
						endBoss.Update(gameTime.ElapsedGameTime.TotalMilliseconds, camera_X, this, soundManager);
						if (endBoss.IsDying && !GoNext) {
							BossIsDyingEvent();
						}
					}
					// Network callbacks are pumped once per in-game tick, just before
					// EndGameManager checks the frame's end conditions.
					NetworkServiceWrapper.RunCallBacks();
					EndGameManager();
				}
				// Screen shake, chromatic effect, rain, snow, stars and fish keep animating on the
				// game-over, stage-clear and editor screens, not only in play.
				if (GameState.State == GameState.STATE_IN_GAME || GameState.State == GameState.STATE_GAME_OVER ||
					GameState.State == GameState.STATE_STAGE_CLEAR || GameState.State == GameState.STATE_EDITOR) {
					ScreenShake();
					ScreenChromaticDilatation();
					Rain();
					Snow();
					ShineStars();
					SwimFishes();
				}
				//INPUTS//
				if (GameState.State == GameState.STATE_GAME_OVER) {
					// fAllButtonsDelay grows only while none of these keys, buttons or the left
					// mouse button is held. A press is therefore acted on only after a release and
					// once the delay exceeds fBoardUpdateInterval, so one long press cannot
					// trigger two screens in a row.
					if (!keystate.IsKeyDown(Keys.Escape) &&
						!keystate.IsKeyDown(Keys.Back) && !gamePadManager.BombButton_IsPressed(1) &&
						!gamePadManager.BombButton_IsPressed(2) && !gamePadManager.BombButton_IsPressed(3) &&
						!gamePadManager.BombButton_IsPressed(4) && !keystate.IsKeyDown(Keys.J) && !keystate.IsKeyDown(Keys.X) &&
						!keystate.IsKeyDown(Keys.Enter) && !keystate.IsKeyDown(Keys.Space) &&
						mouseState.LeftButton != ButtonState.Pressed && !gamePadManager.ShotButton_IsPressed(1) &&
						!gamePadManager.ShotButton_IsPressed(2) && !gamePadManager.ShotButton_IsPressed(3) &&
						!gamePadManager.ShotButton_IsPressed(4)) {
						fAllButtonsDelay += elapsed;
					}
					CenterText.Update(gameTime, CorrespondingWorld[CurrentWorld]);
					storyText.Update(elapsed);
					BigZoomingText[0].Update();
					backgroundManager.Update(this);
					parallaxEffects.Update(EnemyTimerUnit);
					UpdateBoard();
					// Arcade and Manic show a continue countdown in seconds. When its whole-second
					// part changes, e.g. from 10 to 9 at 9.99, the timer's scale jumps to 3 and
					// then shrinks by 0.01 per tick, pulsing once a second.
					if (gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC) {
						ContinuesTimeCounter -= (MilliSecondsElapsed / 1000.0f);
						if (lastContinueTime != (int)(ContinuesTimeCounter)) {
							fContinueTimerSCale = 3.0f;
							lastContinueTime = (int)(ContinuesTimeCounter);
						}
						fContinueTimerSCale -= 0.01f;
						for (int i = 1; i < 5; i++) {
							// && binds tighter than ||, so this reads as: a keyboard seat pressing
							// a confirm key or the left mouse button, or any seat with a pad
							// pressing shot on that pad.
							if (player[i].IsKeyboard &&
								(keystate.IsKeyDown(Keys.Space) || keystate.IsKeyDown(Keys.Enter) ||
								keystate.IsKeyDown(Keys.X) || keystate.IsKeyDown(Keys.J) ||
								mouseState.LeftButton == ButtonState.Pressed) || 
								player[i].gamepad != 0 && this.gamePadManager.ShotButton_IsPressed(player[i].gamepad)) {
								if (fAllButtonsDelay > fBoardUpdateInterval) {
									fAllButtonsDelay = 0.0f;
									// A continue needs both a continue left and time remaining. It
									// revives everyone, revives seat 0 at full life, and restarts
									// the countdown at 10. lastContinueTime is set to 11 so the
									// next tick sees a change and pulses again. The break stops
									// the other seats from acting on the same press.
									if(Continues > 0 && ContinuesTimeCounter > 0f) {
										ArcadeRezAll(i);
										Continues--;
										if (player[0].IsActive && player[0].IsDead) {
											player[0].IsDead = false;
											player[0].Life = player[0].MaxLife;
										}
										ContinuesTimeCounter = 10f;
										lastContinueTime = 11;
										fContinueTimerSCale = 3f;
										GameState.State = GameState.STATE_IN_GAME;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.UnpauseMusic();
										break;
									} else {
										fAllButtonsDelay = 0.0f;
										player[i].Reset(GameState.GameWidth * i / 5,
											GameState.GameHeight / 2);
										player[i].IsActive = false;
										player[i].IsReady = false;
										GameState.State = GameState.STATE_MAIN_MENU;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.StopMusic();
										break;
									}
								}
							}
							// Escape or Delete on a keyboard seat, or bomb or back on its pad,
							// quits to the main menu. All game objects are deactivated first.
							if(player[i].IsKeyboard &&
								(keystate.IsKeyDown(Keys.Escape) || (keystate.IsKeyDown(Keys.Delete))) ||
								(player[i].gamepad != 0 && gamePadManager.BombButton_IsPressed(player[i].gamepad)) ||
								(player[i].gamepad != 0 && gamePadManager.BackButton_IsPressed(player[i].gamepad))) {
								if(fAllButtonsDelay > fBoardUpdateInterval) {
									fAllButtonsDelay = 0.0f;
									player[i].Reset(GameState.GameWidth * i / 5,
										GameState.GameHeight / 2);
									player[i].IsActive = false;
									player[i].IsReady = false;
									soundManager.StopMusic();
									DeactivateAll();
									GameState.State = GameState.STATE_MAIN_MENU;
									menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									soundManager.StopMusic();
									break;
								}
							}
						}
					} else {
						EnemyTimer += EnemyTimerUnit;
						for(int i = 0; i < UserUtilities.MaxElementsLooper; i++) {
							if (Explosions[i].IsActive) {
								Explosions[i].Update(gameTime, EnemyTimerUnit);
							}
						}
						// Only the first seat whose scale is above 1 and whose seat is active
						// shrinks on each tick, so seats 1 to 4 animate in turn. Each loses 0.2
						// per tick. The first time it gets within 0.2 of 1, it snaps to 1 and
						// plays the impact sound. When no seat qualifies, the tally is marked
						// complete.
						if (!ScoresAreScaled) {
							if (StageClearAndGameOverScale[1] > 1 && player[1].IsActive) {
								StageClearAndGameOverScale[1] -= 0.2f;
								if (StageClearAndGameOverScale[1] <= 1.2f && !ScoreSoundPlayed[1]) {
									ScoreSoundPlayed[1] = true;
									StageClearAndGameOverScale[1] = 1;
									soundManager.PlaySound(soundManager.ImpactSound);
								}
							} else if (StageClearAndGameOverScale[2] > 1  && player[2].IsActive) {
								StageClearAndGameOverScale[2] -= 0.2f;
								if (StageClearAndGameOverScale[2] <= 1.2f && !ScoreSoundPlayed[2]) {
									ScoreSoundPlayed[2] = true;
									StageClearAndGameOverScale[2] = 1;
									soundManager.PlaySound(soundManager.ImpactSound);
								}
							} else if (StageClearAndGameOverScale[3] > 1 && player[3].IsActive) {
								StageClearAndGameOverScale[3] -= 0.2f;
								if (StageClearAndGameOverScale[3] <= 1.2f && !ScoreSoundPlayed[3]) {
									ScoreSoundPlayed[3] = true;
									StageClearAndGameOverScale[3] = 1;
									soundManager.PlaySound(soundManager.ImpactSound);
								}
							} else if (StageClearAndGameOverScale[4] > 1 && player[4].IsActive) {
								StageClearAndGameOverScale[4] -= 0.2f;
								if (StageClearAndGameOverScale[4] <= 1.2f && !ScoreSoundPlayed[4]) {
									ScoreSoundPlayed[4] = true;
									StageClearAndGameOverScale[4] = 1;
									soundManager.PlaySound(soundManager.ImpactSound);
								}
							} else {
								ScoresAreScaled = true;
								// Clears the button timer of each seat's gamepad index. Seats
								// without a pad share index 0.
								for (int i = 0; i < 5; i++) {
									StageClearAndGameOverScale[i] = 1.0f;
									gamePadManager.ButtonTimer[player[i].gamepad] = 0.0f;
								}
							}
						}
						// The first bomb or escape press skips the tally animation. A later press
						// leaves to the menu that matches the mode. In COLOR_REFLEX the submenu
						// comes from the world number, e.g. world 40 passes the check for 39 and
						// goes to COLOR_REFLEX_3.
						if (keystate.IsKeyDown(Keys.Escape) || mouseState.RightButton == ButtonState.Pressed ||
							gamePadManager.BombButton_IsPressed(1) ||
							gamePadManager.BombButton_IsPressed(2) ||
							gamePadManager.BombButton_IsPressed(3) ||
							gamePadManager.BombButton_IsPressed(4)) {
							if (fAllButtonsDelay > fBoardUpdateInterval) {
								fAllButtonsDelay = 0.0f;
								if (!ScoresAreScaled) {
									ScoresAreScaled = true;
									soundManager.PlaySound(soundManager.ImpactSound);
									for (int i = 0; i < 5; i++) {
										StageClearAndGameOverScale[i] = 1.0f;
										gamePadManager.ButtonTimer[player[i].gamepad] = 0.0f;
									}
								} else {
									if (gameMode.current == GameMode.CHALLENGES) {
										GameState.State = GameState.STATE_CHALLENGES;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.ReinitBackgroundMusic("MainTheme");
									} else if (gameMode.current == GameMode.THE_LINE) {
										GameState.State = GameState.STATE_MINIGAMES_MENU;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.ReinitBackgroundMusic("MainTheme");
									} else if (gameMode.current == GameMode.BOSS_RUSH) {
										GameState.State = GameState.STATE_MINIGAMES_MENU;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.ReinitBackgroundMusic("MainTheme");
									} else if (gameMode.current == GameMode.COLOR_REFLEX) {
										if (CorrespondingWorld[CurrentWorld] >= 53) {
											GameState.State = GameState.STATE_COLOR_REFLEX_4;
											menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										} else if (CorrespondingWorld[CurrentWorld] >= 39) {
											GameState.State = GameState.STATE_COLOR_REFLEX_3;
											menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										} else if (CorrespondingWorld[CurrentWorld] >= 25) {
											GameState.State = GameState.STATE_COLOR_REFLEX_2;
											menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										} else {
											GameState.State = GameState.STATE_COLOR_REFLEX_1;
											menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										}
										soundManager.ReinitBackgroundMusic("MainTheme");
									} else {
										GameState.State = GameState.STATE_STORY_GAME_MENU;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
										soundManager.ReinitBackgroundMusic("MainTheme");
									}
									DeactivateAll();
									soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
									for (int i = 0; i < 5; i++) {
										gamePadManager.ButtonTimer[player[i].gamepad] = 0.0f;
									}
								}
							}
						} else if (keystate.IsKeyDown(Keys.J) || keystate.IsKeyDown(Keys.X) ||
							keystate.IsKeyDown(Keys.Enter) || keystate.IsKeyDown(Keys.Space) ||
							mouseState.LeftButton == ButtonState.Pressed ||
							gamePadManager.ShotButton_IsPressed(1) ||
							gamePadManager.ShotButton_IsPressed(2) ||
							gamePadManager.ShotButton_IsPressed(3) ||
							gamePadManager.ShotButton_IsPressed(4)) {
							if (fAllButtonsDelay > fBoardUpdateInterval) {
								fAllButtonsDelay = 0.0f;
								DeactivateAll();
								soundManager.StopMusic();
								StartNewGame(gameMode.current);
								soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
								for (int i = 0; i < 5; i++) {
									gamePadManager.ButtonTimer[player[i].gamepad] = 0.0f;
								}
							}
						}
					}
				}
				// Stage clear keeps the board, background and texts animating while it waits for
				// input. Its release-then-delay rule for input is the same as on the game-over
				// screen.
				if (GameState.State == GameState.STATE_STAGE_CLEAR) {
					CenterText.Update(gameTime, CorrespondingWorld[CurrentWorld]);
					storyText.Update(elapsed);
					BigZoomingText[0].Update();
					backgroundManager.Update(this);
					parallaxEffects.Update(EnemyTimerUnit);
					movingParallaxEffects.Update(globalMapColor);
					UpdateBoard();
					if (!keystate.IsKeyDown(Keys.Escape) && !keystate.IsKeyDown(Keys.Back) &&
						!gamePadManager.BombButton_IsPressed(1) &&
						!gamePadManager.BombButton_IsPressed(2) &&
						!gamePadManager.BombButton_IsPressed(3) &&
						!gamePadManager.BombButton_IsPressed(4) &&
						!keystate.IsKeyDown(Keys.X) && !keystate.IsKeyDown(Keys.J) &&
						!keystate.IsKeyDown(Keys.Enter) && !keystate.IsKeyDown(Keys.Space) &&
						mouseState.LeftButton != ButtonState.Pressed &&
						!gamePadManager.ShotButton_IsPressed(1) &&
						!gamePadManager.ShotButton_IsPressed(2) &&
						!gamePadManager.ShotButton_IsPressed(3) &&
						!gamePadManager.ShotButton_IsPressed(4)) {
						fAllButtonsDelay += elapsed;
					}
					EnemyTimer += EnemyTimerUnit;
					for(int i = 0; i < UserUtilities.MaxElementsLooper; i++) {
						if (Explosions[i].IsActive) {
							Explosions[i].Update(gameTime, EnemyTimerUnit);
						}
					}
					// This tally works like the game-over one. A confirm press during it sets
					// every scale to 1 and ends the animation. The impact sound is played once per
					// loop pass, five times in all.
					if (!ScoresAreScaled) {
						if (StageClearAndGameOverScale[1] > 1 && player[1].IsActive) {
							StageClearAndGameOverScale[1] -= 0.2f;
							if (StageClearAndGameOverScale[1] <= 1.2f && !ScoreSoundPlayed[1]) {
								ScoreSoundPlayed[1] = true;
								StageClearAndGameOverScale[1] = 1;
								soundManager.PlaySound(soundManager.ImpactSound);
							}
						} else if (StageClearAndGameOverScale[2] > 1 && player[2].IsActive) {
							StageClearAndGameOverScale[2] -= 0.2f;
							if (StageClearAndGameOverScale[2] <= 1.2f && !ScoreSoundPlayed[2]) {
								ScoreSoundPlayed[2] = true;
								StageClearAndGameOverScale[2] = 1;
								soundManager.PlaySound(soundManager.ImpactSound);
							}
						} else if (StageClearAndGameOverScale[3] > 1 && player[3].IsActive) {
							StageClearAndGameOverScale[3] -= 0.2f;
							if (StageClearAndGameOverScale[3] <= 1.2f && !ScoreSoundPlayed[3]) {
								ScoreSoundPlayed[3] = true;
								StageClearAndGameOverScale[3] = 1;
								soundManager.PlaySound(soundManager.ImpactSound);
							}
						} else if (StageClearAndGameOverScale[4] > 1 && player[4].IsActive) {
							StageClearAndGameOverScale[4] -= 0.2f;
							if (StageClearAndGameOverScale[4] <= 1 + 0.2f && !ScoreSoundPlayed[4]) {
								ScoreSoundPlayed[4] = true;
								StageClearAndGameOverScale[4] = 1;
								soundManager.PlaySound(soundManager.ImpactSound);
							}
						} else {
							ScoresAreScaled = true;
							for (int i = 0; i < 5; i++) {
								StageClearAndGameOverScale[i] = 1.0f;
								gamePadManager.ButtonTimer[player[i].gamepad] = 0.0f;
							}
						}
						if (keystate.IsKeyDown(Keys.X) || keystate.IsKeyDown(Keys.Enter) ||
							keystate.IsKeyDown(Keys.Space) || keystate.IsKeyDown(Keys.J) ||
							mouseState.LeftButton == ButtonState.Pressed ||
							gamePadManager.ShotButton_IsPressed(1) ||
							gamePadManager.ShotButton_IsPressed(2) ||
							gamePadManager.ShotButton_IsPressed(3) ||
							gamePadManager.ShotButton_IsPressed(4)) {
							if (fAllButtonsDelay > fBoardUpdateInterval) {
								ScoresAreScaled = true;
								fAllButtonsDelay = 0.0f;
								for (int i = 0; i < 5; i++) {
									StageClearAndGameOverScale[i] = 1.0f;
									soundManager.PlaySound(soundManager.ImpactSound);
								}
							}
						}
					} else {
						// After the tally, a confirm press moves on. It stops the boss explosion
						// sound if that is still playing or paused, then picks the next screen
						// from the mode and the world.
						for(int i = 0; i < UserUtilities.MaxElementsLooper; i++) {
							if (Explosions[i].IsActive) {
								Explosions[i].Update(gameTime, EnemyTimerUnit);
							}
						}
						if (keystate.IsKeyDown(Keys.X) || keystate.IsKeyDown(Keys.Enter) ||
							keystate.IsKeyDown(Keys.Space) || keystate.IsKeyDown(Keys.J) ||
							mouseState.LeftButton == ButtonState.Pressed ||
							gamePadManager.ShotButton_IsPressed(1) ||
							gamePadManager.ShotButton_IsPressed(2) ||
							gamePadManager.ShotButton_IsPressed(3) ||
							gamePadManager.ShotButton_IsPressed(4)) {
							if (fAllButtonsDelay > fBoardUpdateInterval) {
								fAllButtonsDelay = 0.0f;
								soundManager.PlaySound(soundManager.Selector03reverseSound[0]);
								if (soundManager.BossExplosion.State == SoundState.Playing ||
									soundManager.BossExplosion.State == SoundState.Paused) {
									soundManager.BossExplosion.Stop();
								}
								if (gameMode.current == GameMode.COLOR_REFLEX) {
									if (CorrespondingWorld[CurrentWorld] >= 53) {
										GameState.State = GameState.STATE_COLOR_REFLEX_4;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									} else if (CorrespondingWorld[CurrentWorld] >= 39) {
										GameState.State = GameState.STATE_COLOR_REFLEX_3;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									} else if (CorrespondingWorld[CurrentWorld] >= 25) {
										GameState.State = GameState.STATE_COLOR_REFLEX_2;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									} else {
										GameState.State = GameState.STATE_COLOR_REFLEX_1;
										menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									}
									soundManager.ReinitBackgroundMusic("MainTheme");
								} else if (gameMode.current == GameMode.THE_LINE) {
									GameState.State = GameState.STATE_MINIGAMES_MENU;
									menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									soundManager.ReinitBackgroundMusic("MainTheme");
								} else if (gameMode.current == GameMode.CHALLENGES) {
									GameState.State = GameState.STATE_CHALLENGES;
									menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									soundManager.ReinitBackgroundMusic("MainTheme");
								} else if (CorrespondingWorld[CurrentWorld] == 7) {
									GameState.State = GameState.STATE_END_GAME;
									menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									soundManager.StopMusic();
									soundManager.ReinitBackgroundMusic("MainThemeEnd");
								} else if ((gameMode.current == GameMode.STORY &&
									savesAndAchievements.StageIsUnlocked[CorrespondingWorld[CurrentWorld + 1]]) ||
									(gameMode.current == GameMode.ARCADE ||
									gameMode.current == GameMode.MANIC ||
									gameMode.current == GameMode.BOSS_RUSH)) {
									NextWorld(gameTime);
								} else if (gameMode.current == GameMode.STORY) {
									GameState.State = GameState.STATE_STORY_GAME_MENU;
									menuManager.setMenuTexts(gameState, savesAndAchievements, soundManager, this, gameTime);
									soundManager.ReinitBackgroundMusic("MainTheme");
								}
							}
						}
					}
				}
				// The interval check starts over from zero on the next call. This runs whichever
				// state was handled above.
				fGameUpdateDelay = 0.0f;
			}
		}
	}
}
