/*
 * Translates keyboard, mouse and gamepad input into player actions: ship movement, ship type
 * selection before joining, color cycling, firing, beam charging, super bombs, pausing, skipping
 * the story and joining a running game. Most actions are debounced through
 * gamePadManager.ButtonTimer, indexed by the player's gamepad: a press is accepted only once that
 * timer exceeds ButtonTimerDelay (or half of it), and every accepted press resets it to 0. In
 * side-scrolling games the vertical keys also set each player's GoL/GoR flags and the
 * bMoveCameraL/R flags, which the camera helpers below read. The file ends with helpers for camera
 * scrolling, storm effects, a pulsing alpha value and enemy target selection.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
	public partial class GameManager
	{
		/// <summary>
		/// Runs only in STATE_IN_GAME. A living, active player moves vertically; a player who is
		/// ready but not yet active uses the same keys to browse ship types instead.
		/// </summary>
		public void CheckVerticalMovementKeys( KeyboardState ksKeys, int P )
		{
			if ( GameState.State == GameState.STATE_IN_GAME )
			{
				if ( ksKeys.IsKeyDown( Keys.Up ) || ksKeys.IsKeyDown(Keys.Z) || ksKeys.IsKeyDown(Keys.W) )
				{
					if( player[P].IsActive && !player[P].IsDead )
					{
						// Burst is called on every frame the key is held, even when the ship is
						// already at the top edge and does not move.
						player[P].Burst();
						
						// The edge test happens before the subtraction, so the ship can end
						// slightly past 32: with Y = 33 and a rate of 5, Y becomes 28.
						if ( player[P].Y > 32 )
						{
							player[P].Y -= player[P].VerticalMovementRate;
							
							// In side-scroll mode, up also steers the ship left (Facing 1, GoL),
							// and down steers it right, which lets the camera start moving toward
							// that side.
							if ( SideScrollGame == true )
							{
								player[P].Facing = 1;
								player[P].Thrusting = true;
								player[P].GoL = true;
								if ( bMoveCameraL == false )
									bMoveCameraL = true;
							}
						}
					}
					else if( player[P].IsReady )
					{
						// The type wraps around: from Type 1, the decrement gives 0, which is
						// below 1, so it becomes maxShipChoice.
						if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay )
						{
							player[P].Type--;
							if ( player[P].Type < 1 )
							{
								player[P].Type = menuManager.maxShipChoice;
							}
							
							gamePadManager.ButtonTimer[player[P].gamepad] = 0;
						}
					}
				}
				else if ( ksKeys.IsKeyDown( Keys.Down )  || ksKeys.IsKeyDown(Keys.S) )
				{
					if( player[P].IsActive && !player[P].IsDead )
					{
						if ( player[P].Y < GameState.GameHeight - 32 )
						{
							player[P].Y += player[P].VerticalMovementRate;
							
							if ( SideScrollGame == true )
							{
								player[P].Facing = 0;
								player[P].Thrusting = true;
								player[P].GoR = true;
								if ( bMoveCameraR == false )
									bMoveCameraR = true;
							}
						}
					}
					else if( player[P].IsReady )
					{
						if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay )
						{
							// Wraps the other way: maxShipChoice + 1 returns to 1. Resetting
							// ButtonTimer limits this to one step per delay period.
							player[P].Type++;
							if ( player[P].Type > menuManager.maxShipChoice )
							{
								player[P].Type = 1;
							}
							
							gamePadManager.ButtonTimer[player[P].gamepad] = 0;
						}
					}
					
				}
				else
				{
					// With no vertical key held, thrust and both direction flags are cleared,
					// which in turn lets resetCameraIsMovingOrNot clear the camera flags.
					if ( SideScrollGame == true )
					{
						player[P].Thrusting = false;
						player[P].GoL = false;
						player[P].GoR = false;
					}
				}
			}
		}
		
		/// <summary>
		/// The keyboard-and-mouse counterpart of CheckOtherKeys. Every check runs on every call, so
		/// several actions can fire in the same frame.
		/// </summary>
		public void CheckOtherKeysKeyboard( KeyboardState ksKeys, int P, GameTime gameTime )
		{
			//SKIP STORY
			if ( ksKeys.IsKeyDown( Keys.Enter ) && player[P].IsActive && ! player[P].IsDead && gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
			{
				// A negative EnemyTimer marks the intro phase. Setting it to 0 ends that phase at
				// once, and the story text and voice are stopped to match.
				if ( EnemyTimer < 0 )
				{
					EnemyTimer = 0;
					gamePadManager.ButtonTimer[player[P].gamepad] = 0;
					storyText.Reset();
					soundManager.StopVoice();
				}
			}
			
			// Scrolling the wheel down (a value below the stored scrollWheelValue) cycles colors
			// forward. The stored value is updated only when a change is accepted, so a scroll
			// made during the debounce period stays pending and takes effect once the timer allows
			// it.
			if ( ksKeys.IsKeyDown( Keys.Space ) || Mouse.GetState().ScrollWheelValue < scrollWheelValue )
			{
				if( player[P].IsActive && !player[P].IsDead )
				{
					if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
					{
						ChangePlayersColors( P );
						gamePadManager.ButtonTimer[player[P].gamepad] = 0;
						scrollWheelValue = Mouse.GetState().ScrollWheelValue;
					}
				}
			}
			
			if ( ksKeys.IsKeyDown( Keys.LeftControl ) || Mouse.GetState().ScrollWheelValue > scrollWheelValue )
			{
				if( player[P].IsActive && !player[P].IsDead )
				{
					if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
					{
						ChangePlayersColorsReverse( P );
						gamePadManager.ButtonTimer[player[P].gamepad] = 0;
						scrollWheelValue = Mouse.GetState().ScrollWheelValue;
					}
				}
			}
			
			// Pausing needs the full ButtonTimerDelay, not half of it. It rebuilds the menu texts,
			// zeroes board delays 1 to 4 and puts the cursor on the first choice.
			if ( ksKeys.IsKeyDown( Keys.Escape ) || ksKeys.IsKeyDown( Keys.Back ) )
			{
				if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay )
				{
					GameState.State = GameState.STATE_PAUSE;
					menuManager.setMenuTexts( gameState, savesAndAchievements, soundManager, this, gameTime );
					menuManager.fBoardUpdateDelay[1] = 0;
					menuManager.fBoardUpdateDelay[2] = 0;
					menuManager.fBoardUpdateDelay[3] = 0;
					menuManager.fBoardUpdateDelay[4] = 0;
					menuManager.Choice = 1;
					
					gamePadManager.ButtonTimer[player[P].gamepad] = 0;
					soundManager.PauseMusic( this );
					
				}
			}
			
			//GET A PLAYER BACK ON THE GAME
			if( ksKeys.IsKeyDown( Keys.Enter ) && player[P].IsActive == false && ! player[P].IsDead )
			{
				// In ARCADE and MANIC, joining takes two accepted presses and needs a continue:
				// the first press sets IsReady, the second activates the player and spends one
				// continue. With Continues at 0, Enter does nothing.
				if ( gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay )
				{
					if ( gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC )
					{
						if ( Continues > 0 )
						{
							
							if( player[P].IsReady )
							{
								player[P].IsActive = true;
								
								//Don't allow 2 players to use the same color on selection
								UsedPlayerColor[player[P].ChosenColorNbr] = true;
								
								Continues--;
							}
							else
								player[P].IsReady = true;
							
							gamePadManager.ButtonTimer[player[P].gamepad] = 0;
						}
					}
					else
					{
						if( player[P].IsReady )
						{
							player[P].IsActive = true;
							//Don't allow 2 players to use the same color on selection
							UsedPlayerColor[player[P].ChosenColorNbr] = true;
						}
						else
						{
							// In COLOR_REFLEX and THE_LINE, a single press both activates the
							// player and marks them ready. Other modes still need a second press.
							if ( gameMode.current == GameMode.COLOR_REFLEX || gameMode.current == GameMode.THE_LINE )
							{
								player[P].IsActive = true;
								//Don't allow 2 players to use the same color on selection
								UsedPlayerColor[player[P].ChosenColorNbr] = true;
							}
							player[P].IsReady = true;
						}
						
						gamePadManager.ButtonTimer[player[P].gamepad] = 0;
					}
				}
			}
			
			
			if( player[P].IsActive && !player[P].IsDead )
			{
				if ( ksKeys.IsKeyDown( Keys.X ) || ksKeys.IsKeyDown( Keys.J ) || Mouse.GetState().LeftButton == ButtonState.Pressed )
				{
					// Firing is gated by the ship's own BulletDelayTimer rather than ButtonTimer,
					// so holding the key gives continuous fire at the FireDelay rate.
					if( ! player[P].IsMorfling && player[P].BulletDelayTimer >= player[P].FireDelay )
					{
						player[P].FireBullet( this, GameState.GameWidth, GameState.GameHeight, MenuBarAlpha );
						player[P].BulletDelayTimer = 0;
					}
				}
				
				if ( ksKeys.IsKeyDown( Keys.C ) || ksKeys.IsKeyDown( Keys.K ) || Mouse.GetState().RightButton == ButtonState.Pressed )
				{
					if( ! player[P].IsMorfling )
					{
						// Holding the beam key keeps the ship overdriven and charging by 80, and
						// it also fires normal shots.
						player[P].IsOverdriven = true;
						player[P].Charge( 80 );
						
						if( player[P].BulletDelayTimer >= player[P].FireDelay )
						{
							player[P].FireBullet( this, GameState.GameWidth, GameState.GameHeight, MenuBarAlpha );
							player[P].BulletDelayTimer = 0;
						}
					}
				}
				else
				{
					// On every frame the beam key is up, the beam is reset and the charge is
					// dropped. A morphing ship keeps its current state.
					if( ! player[P].IsMorfling )
					{
						player[P].IsOverdriven = false;
						player[P].beam.Reset();
						player[P].UnCharge();
					}
				}
				
				if ( ksKeys.IsKeyDown( Keys.V ) || ksKeys.IsKeyDown( Keys.L ) || Mouse.GetState().MiddleButton == ButtonState.Pressed )
				{
					// The boss-phase bomb needs SuperBombTimer above twice SuperBombDelay, world
					// type 1 and EnemyTimer between -2816 and -2176 inclusive (-2048 - 128 - 640
					// and -2048 - 128). It does not use up a stored bomb. ExecuteSuperBomb runs
					// once here and again when a free explosion slot is found.
					if( player[P].SuperBombTimer > player[P].SuperBombDelay * 2 && CorrespondingWorld[CurrentWorld] == 1 && EnemyTimer <= (-2048 - 128) && EnemyTimer >= (-2048 - 128 - 640) )
					{
						player[P].SuperBombTimer = 0;
						
						ExecuteSuperBomb( P );
						
						// Each loop pass before the first free explosionBigCircle slot
						// re-activates the electricity animation. Only the first inactive slot is
						// used, and if every slot is busy, no circle is shown.
						for ( int i = 0 ; i < UserUtilities.MaxElementsLooper ; i++ )
						{
							player[P].shipelectricityanimation.Activate( player[P].X, player[P].Y, player[P].ChosenColor );
							if ( explosionBigCircle[i].IsActive == false )
							{
								explosionBigCircle[i].Activate( player[P].X, player[P].Y );
								ExecuteSuperBomb( P );
								break;
							}
							
						}
					}
					else if( player[P].SuperBombTimer > player[P].SuperBombDelay && player[P].SuperBombs > 0 )
					{
						soundManager.PlaySound( soundManager.BossExplosion );
						
						player[P].shipelectricityanimation.Activate( player[P].X, player[P].Y, player[P].ChosenColor );
						
						player[P].SuperBombs--;
						player[P].SuperBombTimer = 0;
						
						ExecuteSuperBomb(P);
						for ( int i = 0 ; i < UserUtilities.MaxElementsLooper ; i++ )
						{
							if ( explosionBigCircle[i].IsActive == false )
							{
								explosionBigCircle[i].Activate( player[P].X, player[P].Y );
								ExecuteSuperBomb(P);
								break;
							}
							
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gamepad version of the same actions. The first block handles a living, active player,
		/// and the second handles a living player who is not yet active.
		/// </summary>
		public void CheckOtherKeys( int playerIndex, GameTime gameTime )
		{
			if( player[ playerIndex ].IsActive && !player[ playerIndex ].IsDead )
			{
				//SKIP STORY
				if ( gamePadManager.BackButton_IsPressed( player[playerIndex].gamepad ) && gamePadManager.ButtonTimer[player[playerIndex].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
				{
					if ( EnemyTimer < 0 )
					{
						EnemyTimer = 0;
						gamePadManager.ButtonTimer[player[playerIndex].gamepad] = 0;
						storyText.Reset();
						soundManager.StopVoice();
					}
				}
				
				if ( gamePadManager.NextColorButton_IsPressed( player[playerIndex].gamepad ) )
				{
					if ( gamePadManager.ButtonTimer[player[playerIndex].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
					{
						ChangePlayersColors( playerIndex );
						gamePadManager.ButtonTimer[player[playerIndex].gamepad] = 0;
					}
				}
				
				if ( gamePadManager.PrevColorButton_IsPressed( player[playerIndex].gamepad ) )
				{
					if ( gamePadManager.ButtonTimer[player[playerIndex].gamepad] > gamePadManager.ButtonTimerDelay / 2 )
					{
						ChangePlayersColorsReverse( playerIndex );
						gamePadManager.ButtonTimer[player[playerIndex].gamepad] = 0;
					}
				}
				
				//Pause
				if ( gamePadManager.PauseButton_IsPressed( player[playerIndex].gamepad ) )
				{
					// Unlike the keyboard path, the pause button has no ButtonTimer check and does
					// not reset the timer.
					GameState.State = GameState.STATE_PAUSE;
					menuManager.setMenuTexts( gameState, savesAndAchievements, soundManager, this, gameTime );
					menuManager.fBoardUpdateDelay[1] = 0;
					menuManager.fBoardUpdateDelay[2] = 0;
					menuManager.fBoardUpdateDelay[3] = 0;
					menuManager.fBoardUpdateDelay[4] = 0;
					menuManager.Choice = 1;
					
					soundManager.PauseMusic( this );
				}
				
				
				if ( gamePadManager.BeamButton_IsPressed( player[playerIndex].gamepad ) )
				{
					if( ! player[playerIndex].IsMorfling )
					{
						player[playerIndex].IsOverdriven = true;
						player[playerIndex].Charge( 80 );
						if ( player[playerIndex].BulletDelayTimer >= player[playerIndex].FireDelay )
						{
							player[playerIndex].FireBullet( this, GameState.GameWidth, GameState.GameHeight, MenuBarAlpha );
							player[playerIndex].BulletDelayTimer = 0;
						}
					}
				}
				else
				{
					if( ! player[playerIndex].IsMorfling )
					{
						player[playerIndex].IsOverdriven = false;
						player[playerIndex].beam.Reset();
						player[playerIndex].UnCharge();
					}
				}
				
				// The shot button is gated only by FireDelay and morphing, not by ButtonTimer.
				if ( gamePadManager.ShotButton_IsPressed( player[playerIndex].gamepad ) && player[playerIndex].BulletDelayTimer >= player[playerIndex].FireDelay && ! player[playerIndex].IsMorfling )
				{
					player[playerIndex].FireBullet( this, GameState.GameWidth, GameState.GameHeight, MenuBarAlpha );
					player[playerIndex].BulletDelayTimer = 0;
				}
				
				
				if ( gamePadManager.BombButton_IsPressed( player[playerIndex].gamepad ) )
				{
					//CONDITION TO ACTIVATE WHEN IN BOSS MODE
					if( player[playerIndex].SuperBombTimer > player[playerIndex].SuperBombDelay * 2 && CorrespondingWorld[CurrentWorld] == 1 && EnemyTimer <= (-2048 - 128) && EnemyTimer >= (-2048 - 128 - 640) )
					{
						player[playerIndex].SuperBombTimer = 0;
						
						ExecuteSuperBomb( playerIndex );
						
						for ( int i = 0 ; i < UserUtilities.MaxElementsLooper ; i++ )
						{
							player[playerIndex].shipelectricityanimation.Activate( player[playerIndex].X, player[playerIndex].Y, player[playerIndex].ChosenColor);
							if ( explosionBigCircle[i].IsActive == false )
							{
								explosionBigCircle[i].Activate( player[playerIndex].X, player[playerIndex].Y );
								ExecuteSuperBomb( playerIndex );
								break;
							}
							
						}
					}
					// This is a separate if, not an else. Because the boss branch sets
					// SuperBombTimer to 0, it blocks this branch in the same frame whenever
					// SuperBombDelay is zero or more.
					if( player[playerIndex].SuperBombTimer > player[playerIndex].SuperBombDelay && player[playerIndex].SuperBombs > 0 )
					{
						player[playerIndex].shipelectricityanimation.Activate( player[playerIndex].X, player[playerIndex].Y, player[playerIndex].ChosenColor);
						player[playerIndex].SuperBombs--;
						player[playerIndex].SuperBombTimer = 0;
						
						ExecuteSuperBomb( playerIndex );
						for ( int i = 0 ; i < UserUtilities.MaxElementsLooper ; i++ )
						{
							if ( explosionBigCircle[i].IsActive == false )
							{
								explosionBigCircle[i].Activate( player[playerIndex].X, player[playerIndex].Y );
								ExecuteSuperBomb( playerIndex );
								break;
							}
							
						}
					}
				}
			}
			
			//GET A PLAYER BACK ON THE GAME
			if ( ! player[playerIndex].IsDead && ! player[playerIndex].IsActive )
			{
				// The shot button activates an inactive player directly, with no ready step. In
				// ARCADE and MANIC a continue is spent if one is left, but activation does not
				// depend on having one.
				if ( gamePadManager.ShotButton_IsPressed( player[playerIndex].gamepad ) )
				{
					if ( gamePadManager.ButtonTimer[player[playerIndex].gamepad] > gamePadManager.ButtonTimerDelay )
					{
						player[playerIndex].IsActive = true;
						
						//Don't allow 2 players to use the same color on selection
						UsedPlayerColor[player[playerIndex].ChosenColorNbr] = true;
						
						//ARCADE MODE
						if ( gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC )
						{
							if ( Continues > 0 )
							{
								Continues--;
							}
						}
						gamePadManager.ButtonTimer[player[playerIndex].gamepad] = 0;
					}
				}
				
				// The bomb button on a ready, inactive player frees their gamepad for another
				// player, sets the player back to gamepad 0 and clears IsReady.
				if ( gamePadManager.BombButton_IsPressed( player[playerIndex].gamepad ) )
				{
					if ( player[playerIndex].IsReady == true && ! player[playerIndex].IsActive )
					{
						gamePadManager.ButtonTimer[player[playerIndex].gamepad] = 0;
						takenGamePad[player[playerIndex].gamepad] = false;
						player[playerIndex].setGamePad( 0 );
						player[playerIndex].IsReady = false;
					}
				}
			}
		}

		/// <summary>
		/// Checks players 1 to 4 only. The sound plays only for a morphing, living player who is
		/// not on the keyboard. A positive DurationTimer alone enters the block but triggers
		/// nothing.
		/// </summary>
		public void PlayerControllerVibration()
		{
			if ( GameState.State == GameState.STATE_IN_GAME )
			{
				//FOUR PLAYERS
				if ( ( player[1].IsMorfling || player[1].DurationTimer > 0 ) && ! player[1].IsKeyboard && ! player[1].IsDead )
				{
					if ( player[1].IsMorfling )
						soundManager.PlaySound( soundManager.NoSound ); //power!!
				}
				
				if ( ( player[2].IsMorfling || player[2].DurationTimer > 0 ) && ! player[2].IsKeyboard && ! player[2].IsDead )
				{
					if ( player[2].IsMorfling )
						soundManager.PlaySound( soundManager.NoSound ); //power!!
				}
				
				if ( ( player[3].IsMorfling || player[3].DurationTimer > 0 ) && ! player[3].IsKeyboard && ! player[3].IsDead )
				{
					if ( player[3].IsMorfling )
						soundManager.PlaySound( soundManager.NoSound ); //power!!
				}
				
				if ( ( player[4].IsMorfling || player[4].DurationTimer > 0 ) && ! player[4].IsKeyboard && ! player[4].IsDead )
				{
					if ( player[4].IsMorfling )
						soundManager.PlaySound( soundManager.NoSound ); //power!!
				}
			}
		}
		
		/// <summary>
		/// Each camera flag is cleared as soon as any one of players 1 to 4 has that direction flag
		/// off, so a flag stays set only while all four are moving that way.
		/// </summary>
		private void resetCameraIsMovingOrNot()
		{
			if ( ( player[1].GoL == false || player[2].GoL == false || player[3].GoL == false || player[4].GoL == false ) )
				bMoveCameraL = false;
			
			if ( ( player[1].GoR == false || player[2].GoR == false || player[3].GoR == false || player[4].GoR == false ) )
				bMoveCameraR = false;
		}
		
		/// <summary>
		/// Returns 2 when ForceQuatreTiers is set and 1 otherwise.
		/// </summary>
		public int coeffCamera()
		{
			if ( GameState.ForceQuatreTiers )
				return 2;
			
			return 1;
		}
		
		/// <summary>
		/// Moves the camera only while it is within its limits and the player, in screen terms (X +
		/// camera_X), is past the centre on the side they are heading toward. The step is X times
		/// 2.5 or 1.5, and the int cast then drops the fraction: camera_X 10 with X 3 and factor
		/// 1.5 gives 14.5, stored as 14.
		/// </summary>
		public void MoveOccludersAndEnemiesX( float X, int playerNumber )
		{
			if ( camera_X <= GameState.CAMERA_MAX && camera_X >= GameState.CAMERA_MIN )
			{
				if( ( player[playerNumber].GoL == true && player[playerNumber].X + camera_X < GameState.GameWidth / 2 ) ||
				   ( player[playerNumber].GoR == true && player[playerNumber].X + camera_X > GameState.GameWidth / 2 ) )
				{
					if ( GameState.ForceQuatreTiers )
						camera_X += X * 2.5f;
					else
						camera_X += X * 1.5f;
					camera_X = ( int ) ( camera_X );
				}
			}
			
			
			// The final clamp pulls back any overshoot from the last step, so camera_X always ends
			// within CAMERA_MIN and CAMERA_MAX.
			if ( camera_X > GameState.CAMERA_MAX )
				camera_X = GameState.CAMERA_MAX;
			else if ( camera_X < GameState.CAMERA_MIN )
				camera_X = GameState.CAMERA_MIN;
		}
		
		/// <summary>
		/// Plays the first storm sound and starts Thunder in mode 1, exactly as ActivateFlash does.
		/// </summary>
		public void ActivateThunder()
		{
			soundManager.PlaySound( soundManager.StormSound[0] );
			Thunder.Activate( 1 );
		}
		
		public void ActivateFlash()
		{
			soundManager.PlaySound( soundManager.StormSound[0] );
			Thunder.Activate( 1 );
		}
		
		/// <summary>
		/// Uses the coil sound and Thunder mode 2.
		/// </summary>
		public void ActivateBlackOut()
		{
			soundManager.PlaySound( soundManager.Coil2Sound );
			Thunder.Activate( 2 );
		}

		/// <summary>
		/// AlphaMoveBloody doubles on each call. Starting from 0, it goes 2, 4, 8, ... 128, 256. At
		/// 256 it is set to -1 and doubled to -2. The next call sees a value of 0 or below and
		/// restarts at 2.
		/// </summary>
		public void UpdateAlphaBloody()
		{
			if ( AlphaMoveBloody <= 0 )
				AlphaMoveBloody = 1;
			else if ( AlphaMoveBloody >= 255 )
				AlphaMoveBloody = -1;
			
			AlphaMoveBloody += AlphaMoveBloody;
		}

		/// <summary>
		/// Picks the target for enemy i and stores it in the enemy's ChosenPlayer. Whenever player
		/// 0 is active, every enemy targets player 0.
		/// </summary>
		public void ChoseAPlayer( int i )
		{
			if ( player[0].IsActive )
				occludersAndEnemies[i].ChosenPlayer = 0;
			else
			{
				ChosenPlayer = occludersAndEnemies[i].ChosenPlayer;
				
				// The enemy keeps its current target while that player is active and alive.
				// Otherwise a random index from 0 to 4 is drawn, because Random.Next excludes the
				// upper bound.
				if ( player[ChosenPlayer].IsActive == false || player[ChosenPlayer].IsDead )
				{
					ChosenPlayer = rndGen.Next( 0, 5 );
					countertostop = 0;
					// Redraws up to 30 more times, and only while at least one of players 1 to 4
					// is active. After that the last draw is stored even if that player is
					// inactive or dead.
					while ( ( player[ChosenPlayer].IsActive == false || player[ChosenPlayer].IsDead ) && ( player[1].IsActive || player[2].IsActive || player[3].IsActive || player[4].IsActive ) && countertostop < 30 )
					{
						ChosenPlayer = rndGen.Next( 0, 5 );
						countertostop++;
					}
					occludersAndEnemies[i].ChosenPlayer = ChosenPlayer;
				}
			}
		}
		
	}
	
	
}
