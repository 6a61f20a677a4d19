using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
	public partial class GameManager
	{
//we count all enemies that are active
public void ActiveEnemiesCount()
{
	//always reset the counter
	ActiveEnemiesCounter = 0;
		
	// The counter is rebuilt from zero on each call, so it reflects only the current state of the
	// array.
	for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
	{
		if (occludersAndEnemies[i].IsActive == true)
		{
			//add 1 to the counter for each active enemy
			ActiveEnemiesCounter++;
		}
	}
}

/// <summary>
/// z must index occludersAndEnemies and correspondingGPEButton must index gpeButton; only types 60
/// and 61 are affected.
/// </summary>
public void UpdateButtonAndWall(int z)
{
	//can only happen to enemies that are active
	if (occludersAndEnemies[z].IsActive == true)
	{
		//if it's a door or force field
		if (occludersAndEnemies[z].Type == 60 || occludersAndEnemies[z].Type == 61)
		{
			//if it has a corresponding GPE button
			if (gpeButton[occludersAndEnemies[z].correspondingGPEButton].IsActive == true)
			{
				//deactivate the door or force field if the corresponding GPE Button is enabled (is ON on the map)
				occludersAndEnemies[z].IsStopped = !gpeButton[occludersAndEnemies[z].correspondingGPEButton].IsOn;
				//if the player hasn't unlocked the open the door success yet
				if (savesAndAchievements.Achievements[OverdrivenSuccess.OPEN_THE_DOOR] == false)
				{
					//inform the savesAndAchievements class to store that the player has unlocked the success "Open Sesame"
					savesAndAchievements.unlockSuccess(OverdrivenSuccess.OPEN_THE_DOOR);
				}
			}
			else
			{
				//if there's no corresponding GPE button the door remains active and stopped all the time.  
				//the player has to pass through it by destroying the doorway during its overdrive
				occludersAndEnemies[z].IsStopped = false;
			}
		}
	}
}

//verify all puzzles on the map and open the golden doors if conditions are met, means if the puzzle has been solved
//puzzles solved diagonaly and the color match, will open the doors
public void PuzzleRules()
{
	//a puzzle has to be verified
	for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
	{
		if (occludersAndEnemies[i].IsPuzzle == true)
		{
			// Pieces are matched by EnemyTimerID, PuzzleColor and a SlotId offset; the anchor i
			// also satisfies the colour and ID test for itself, but its SlotId offset of zero
			// never equals plus or minus one, so it is never counted twice.
			for(int a = 0; a < UserUtilities.MaxElementsLooper; a++)
			{
				//a part of the puzzle has to belong to the puzzle being verified
				if (occludersAndEnemies[a].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a].IsPuzzle == true && occludersAndEnemies[a].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
				{
					//if there is another one in the upper right
					if (occludersAndEnemies[a].SlotId == occludersAndEnemies[i].SlotId + 1)
					{
						// This scan and the inner ones start at index 1, while the outer scan
						// starts at 0, so an element in slot 0 can only ever act as the anchor of
						// a diagonal line, never as its second or third piece.
						for (int a1 = 1; a1 < UserUtilities.MaxElementsLooper; a1++)
						{
							//a piece of the puzzle has to belong to the puzzle being verified
							if(occludersAndEnemies[a1].IsPuzzle == true && occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a1].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
							{
								//if there's another one one slot further in the upper right
								if (occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId + 2)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one one more slot further upper right
											if (occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId + 3)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									// The same slot may be both the upper-right and the lower-left
									// neighbour, so these three parts lock even when the
									// golden-door search above finds nothing; the parts are marked
									// immune regardless of whether a door was opened.
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									// ColorPhase advances at most once until
									// HasAlreadyChangedTheColor is cleared elsewhere, so several
									// puzzles solved in the same pass still move the phase by one.
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
								//else if there's another piece one slot further in the lower left
								else if (occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId - 1)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one one more slot further in the lower left
											if (occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId - 2)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									// Anchor plus pieces one slot down-left and one slot up-right
									// form a centred run of three, so an anchor in the middle of a
									// line still solves it.
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
							}
						}
					}
					//else if there's another piece one slot further in the lower left
					else if (occludersAndEnemies[a].SlotId == occludersAndEnemies[i].SlotId - 1)
					{
						for (int a1 = 1; a1 < UserUtilities.MaxElementsLooper; a1++)
						{
							//a piece of the puzzle has to belong to the puzzle being verified
							if(occludersAndEnemies[a1].IsPuzzle == true && occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a1].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
							{
								//if there's another one two slots further in the lower left
								if (occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId - 2)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one three slots further in the lower left
											if (occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId - 3)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
								//else if there's another one one slot further in the upper right
								else if (occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId + 1)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one two slots further in the upper right
											if (occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId + 2)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
							}
						}
					}
				}
			}
		}
	}
}

//verify all puzzles on the map and open the golden doors if conditions are met, means if the puzzle has been solved
//puzzles solved vertically and the color match, will open the doors
public void PuzzleRulesVertical()
{
	//a puzzle has to be verified
	for (int i = 1; i < UserUtilities.MaxElementsLooper; i++)
	{
		if (occludersAndEnemies[i].IsPuzzle == true)
		{
			for(int a = 1; a < UserUtilities.MaxElementsLooper; a++)
			{
				//a part of the puzzle has to belong to the puzzle being verified
				if (occludersAndEnemies[a].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a].IsPuzzle == true && occludersAndEnemies[a].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
				{
					//if there is another one to the top
					if (occludersAndEnemies[a].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID + 128)
					{
						for (int a1 = 1; a1 < UserUtilities.MaxElementsLooper; a1++)
						{
							//a piece of the puzzle has to belong to the puzzle being verified
							if(occludersAndEnemies[a1].IsPuzzle == true && occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a1].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
							{
								//if there's another one one slot further to the top
								if (occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID + 256)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one one more slot further to the top
											if (occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID + 384)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
								//else if there's another piece one slot further to the bottom
								else if (occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID - 128)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one one more slot further to the bottom
											if (occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID - 256)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									// Centred vertical case: pieces at -128 and -256 from the
									// anchor give a run of three ending below it, with the door
									// checked at -256 as well, so the door search can hit a puzzle
									// piece rather than a door.
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
							}
						}
					}
					//else if there's another piece one slot further under
					else if (occludersAndEnemies[a].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID - 128)
					{
						for (int a1 = 1; a1 < UserUtilities.MaxElementsLooper; a1++)
						{
							//a piece of the puzzle has to belong to the puzzle being verified
							if(occludersAndEnemies[a1].IsPuzzle == true && occludersAndEnemies[a1].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a1].PuzzleColor == occludersAndEnemies[i].PuzzleColor)
							{
								//if there's another one two slots further to the bottom
								if (occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID - 256)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one three slots further to the bottom
											if (occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID - 384)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
								//else if there's another one one slot further to the top
								else if (occludersAndEnemies[a1].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID + 128)
								{
									for (int a2 = 1; a2 < UserUtilities.MaxElementsLooper; a2++)
									{
										if (occludersAndEnemies[a2].IsPuzzle == true)
										{
											//if there is yet another one two slots further to the top
											if (occludersAndEnemies[a2].SlotId == occludersAndEnemies[i].SlotId && occludersAndEnemies[a2].PuzzleColor == occludersAndEnemies[i].PuzzleColor && occludersAndEnemies[a2].EnemyTimerID == occludersAndEnemies[i].EnemyTimerID + 256)
											{
												//deactivate the golden wall in front of the puzzle to stop it, this is the golden door
												occludersAndEnemies[a2].IsImmune = true;
											}					
										}
									}
									//deactivate the puzzle parts to stop it and prepair for next puzzle if any
									occludersAndEnemies[i].IsImmune = true;
									occludersAndEnemies[a].IsImmune = true;
									occludersAndEnemies[a1].IsImmune = true;
									if (HasAlreadyChangedTheColor == false)
									{
										ColorPhase = ColorPhase + 1;
										HasAlreadyChangedTheColor = true;
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
		
//just a composition of CheckBulletHitsEnemies() and CheckBulletHits() tweaked to work well with the beam of the player.
public void CheckBeamHitsEnemies(int p, int x)
{
	//active beam hits an enemy and is not a tile
	if (player[p].beam.IsActive == true && occludersAndEnemies[x].IsActive == true && UserUtilities.Intersects(player[p].beam.BoundingBox, occludersAndEnemies[x].CollisionBox) == true && occludersAndEnemies[x].IsTile == false)
	{
		//reduce the beam length to the enemy ypos. 
		//Important because shapes are not just squares thus we have to use a bounding box that is removed from the squares. 
		//We don't want an invisible beam touching the enemy, we want to see the beam colliding with the enemie's textures.
		player[p].beam.AdjustLength(occludersAndEnemies[x].Y);
		//check this condition in the beam class in order to know when to draw the colliding sprite on its end
		player[p].beam.IsImpacting = true;
		
		//if the thing it hit is an enemy (some enemies are used as immovable walls) and is not immune
		if (occludersAndEnemies[x].IsEnemy == true && occludersAndEnemies[x].IsImmune == false)
		{
			//if it's a puzzle trigger
			if (occludersAndEnemies[x].Type == 301 || occludersAndEnemies[x].Type == 302 || occludersAndEnemies[x].Type == 303 || occludersAndEnemies[x].Type == 304)
			{
				//modify the color of the trigger to the one of the beam's end
				occludersAndEnemies[x].PuzzleColor = player[p].ChosenColorNbr;
				// Only colours 1 to 4 swap the texture; any other ChosenColorNbr still writes
				// PuzzleColor but leaves the old texture, so the look and the puzzle state can
				// differ.
				if (player[p].ChosenColorNbr == 1)
				{
					occludersAndEnemies[x].texture = EnemiesTextures[153];
				}
				else if (player[p].ChosenColorNbr == 2)
				{
					occludersAndEnemies[x].texture = EnemiesTextures[152];
				}
				else if (player[p].ChosenColorNbr == 3)
				{
					occludersAndEnemies[x].texture = EnemiesTextures[154];
				}
				else if (player[p].ChosenColorNbr == 4)
				{
					occludersAndEnemies[x].texture = EnemiesTextures[155];
				}
				//recall the puzzle rules
				PuzzleRules();
				PuzzleRulesVertical();
			}			
			//triggers were not the cases
			else
			{
				//Don't injure the enemy if it's a puzzle trigger!!!!
				occludersAndEnemies[x].GetDamage(BeamPower);
				
				//if it killed the enemy
				if (occludersAndEnemies[x].Life <= 0)
				{	
					//if the line enemy is active, call for a special method of the line
					if (theline.IsActive == true)
					{
						//call for another method in the line class
						theline.GetDamage();
					}
				
					//not the DummyEye or PainlessEye won't add to the combo counter, will not increase scores
					if (occludersAndEnemies[x].Type != 45 && occludersAndEnemies[x].Type != 46)
					{
						//don't add to the counter or the score if the player hits a doomed enemy
						player[p].TimerHit = 0;
						// TimerHit is reset before the counter grows, keeping the combo alive; the
						// achievement checks test for exactly 1000 and 5000, so they fire on the
						// kill that reaches the value and not again.
						player[p].HitsCounter = player[p].HitsCounter + 1;
						
						//give success if achievement of 1000 hits isn't unlocked yet
						if (savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS] == false && player[p].HitsCounter == 1000)
						{
							savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
						}
						
						//give success if achievement of 5000 hits isn't unlocked yet
						if (savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS] == false && player[p].HitsCounter == 5000)
						{
							savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);
						}
					
						//Score different if in story since the score is multiplied by the difficulty level
						if (gameMode.current == GameMode.STORY)
						{
							//calculating it with the same methods used to increase the score between levels give bigger numbers so let's adjust this a little
							player[p].Score = player[p].Score + (THE_WORMHOLE * player[p].HitsCounter * gameMode.difficultyLevel);
						}
						else
						{
							// Arcade score grows with the combo: the tenth consecutive beam kill
							// adds 20 * 10 = 200 points.
							player[p].Score = player[p].Score + (20 * player[p].HitsCounter);
						}	
					}
					
					//if enough time has elapsed spawn powerups, only if active enemies don't collide between themselves.
					//This is to limit chances to spawn a powerup where there is an active enemy already
					if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
					{
						//generate a random powerup item at the location of the destroyed enemy
						GeneratePowerUps(occludersAndEnemies[x].X, occludersAndEnemies[x].Y);
						//reinit this counter
						PowerUpSpawnCounter = 0;
					}
					//step inside DestroyEnemy so see the rules governing cba's collisions when it dies
					DestroyEnemy(x);
				}
			}
		}	
	}
}

//control the timers and respawn of dead players if it's arcade or manic difficulty. 
//Control the timers and gamePad availability for respawning after ten seconds
//if a player isn't active and isn't registred
private void resetDeadPlayerArcadeOrManic(float elapsed)
{
	// Starts at 1, so the player in slot 0 is never reset by this method.
	for (int i = 1; i < deadTimer.Length; i++)
	{
		//if the game mode isn't arcade or manic skip this
		if (gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC)
		{
			//if this player is dead
			if (player[i].IsDead == true)
			{
				//increment its timer
				deadTimer[i] = deadTimer[i] + elapsed;
				//if four seconds elapsed
				if (deadTimer[i] >= 4.0f)
				{
					//make it inactive and unregister it to let it load on the next initialiseGame
					player[i].IsActive = false;
					// Clearing IsReady lets the slot be registered again on the next
					// initialiseGame; Life and Lives are refilled so the player rejoins with a
					// full stock of 3 lives.
					player[i].IsReady = false;
					player[i].IsDead = false;
					//put it to 3 lives and full life
					player[i].Life = player[i].MaxLife;
					player[i].Lives = 3;					
					//reset its respawn timer
					deadTimer[i] = 0;
				}
			}
		}
		//if the unregistered player's gamePad is free for ten seconds
		if (player[i].IsActive == false && player[i].IsReady == true && gamePadManager.ButtonTimer[player[i].gamepad] > gamePadManager.ButtonTimerDelay * 10)
		{
			//let the player load if it's next gamepad is pressed
			gamePadManager.ButtonTimer[player[i].gamepad] = 0;
			// Freeing the gamepad only after ten ButtonTimerDelay periods without input stops the
			// same press from re-registering the player at once.
			takenGamePad[player[i].gamepad] = false;
			player[i].IsReady = false;
			// The player is reassigned to gamepad 0 until it registers again.
			player[i].setGamePad(0);
		}
	}
}

//check if the beam hits the boss or miniboss and trigger the GPE buttons as the player enters an area	
public void CheckBeamHitsBossMiniBossAndGPE(int p)
{
	//if the beam hits boss box parts. Mostly depends on that second ypart because second boss part is higher
	if (player[p].beam.IsActive == true)
	{
		//Stop the beam above the main boss, each if being a different part of the boss
		//if the main world boss is active
		if (WorldBoss.IsActive == true)
		{
			//the first part of the world boss. This one is lower than the one just above
			if (UserUtilities.Intersects(player[p].beam.BoundingBox, WorldBoss.BeamAndBulletsCollisionBox_1) == true)
			{
				// The part index tells WorldBoss which collision box was hit; passing this gives
				// it access to the manager.
				WorldBoss.GetDamage(BeamPower, 1, this);
				//Allow the beam and spawning to stop at the correct height above the world Boss
				player[p].beam.AdjustLength(WorldBoss.YPart1);
				player[p].beam.IsImpacting = true;
								
				//if enough time has elapsed spawn powerups
				if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
				{
					//generate a random powerup item above the boss
					GeneratePowerUps(rndGen.Next(0, GameState.GameWidth), -256);
					//reinit this counter
					PowerUpSpawnCounter = 0;
					//add a few stars to the background to make it more visible
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
				}
			}			
			//the second part of the world boss which is the highest
			if (WorldBoss.Type == 6 && UserUtilities.Intersects(player[p].beam.BoundingBox,WorldBoss.BeamAndBulletsCollisionBox_2) == true)
			{
				WorldBoss.GetDamage(BeamPower, 2, this);
				//Allow the beam and spawning to stop at the correct height above the world Boss
				player[p].beam.AdjustLength(WorldBoss.YPart2);
				player[p].beam.IsImpacting = true;
								
				//if enough time has elapsed spawn powerups
				if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
				{
					//generate a random powerup item above the boss
					GeneratePowerUps(rndGen.Next(0, GameState.GameWidth), -256);
					//reinit this counter
					PowerUpSpawnCounter = 0;
					//add a few stars to the background to make it more visible
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
				}
			}
		}
		if (endBoss.IsActive)
		{
			for (int i = 0; i<endBoss.bossParts.Length; i++)
			{
				// Every intersecting armour part shortens the beam to its bottom edge without
				// taking damage; when several overlap, the last one in array order sets the
				// length.
				if (UserUtilities.Intersects(player[p].beam.BoundingBox, endBoss.bossParts[i].hitBox))
				{
					player[p].beam.AdjustLength(endBoss.bossParts[i].hitBox.Bottom);
					player[p].beam.IsImpacting = true;
				}
			}
			// for the weak part
			if (UserUtilities.Intersects(player[p].beam.BoundingBox, endBoss.weakBox))
			{
				// Only weakBox takes damage, and it is tested after the armour parts, so its
				// bottom edge overrides their length.
				endBoss.GetDamage(BeamPower);
				player[p].beam.AdjustLength(endBoss.weakBox.Bottom);
				player[p].beam.IsImpacting = true;
				
				//if enough time has elapsed spawn powerups
				if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
				{
					//generate a random powerup item above the boss
					GeneratePowerUps(rndGen.Next(0, GameState.GameWidth), -256);
					//reinit this counter
					PowerUpSpawnCounter = 0;
					//add a few stars to the background to make it more visible
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					ShineStars();
					// The end boss drops a second power-up at x 600 to 999 and y -200 on top of
					// the random one.
					GeneratePowerUps(rndGen.Next(600, 1000), -200);

				}
			}
		}

		//if the beam hits miniboss
		if (miniboss.IsActive == true && UserUtilities.Intersects(player[p].beam.BoundingBox, miniboss.CollisionBox) == true)
		{
			// Damage is applied on every frame the beam overlaps, before the life test below, so
			// the kill is detected on the same frame.
			miniboss.GetDamage(BeamPower);
						
			//the beam stops at the miniboss
			player[p].beam.AdjustLength(miniboss.Y);
			player[p].beam.IsImpacting = true;
			
			//if enough time has elapsed spawn powerups
			if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
			{
				//generate a random powerup item at the location of the miniboss
				GeneratePowerUps(miniboss.X, miniboss.Y);
				//reinit this counter
				PowerUpSpawnCounter = 0;
			}
			
			//if the miniboss will explode
			if (miniboss.Life <= 0)
			{
				// Miniboss kills always count toward the combo and achievements, without the type
				// 45 and 46 exclusions used for ordinary enemies.
				player[p].TimerHit = 0;
				player[p].HitsCounter = player[p].HitsCounter + 1;
				
				//give success if achievement of 1000 hits isn't unlocked yet
				if (savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS] == false && player[p].HitsCounter == 1000)
				{
					savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
				}
				
				//give success if achievement of 5000 hits isn't unlocked yet
				if (savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS] == false && player[p].HitsCounter == 5000)
				{
					savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);	
				}							
						
				//Sounds
				//if there wasn't an explosion enemy
				if (ExplosionSomeWhere == false)
				{
					// The explosion sound plays only when no other explosion is already flagged,
					// avoiding a doubled sound.
					soundManager.PlaySound(soundManager.ExplosionSound[0]);
				}
				
				//if the line enemy is active, call for a special method of the line
				if (theline.IsActive == true)
				{
					//call for another method in the line class
					theline.GetDamageBig();
				}
				
				//give more score to the player if he killed it
				//Score different if in story since the score is multiplied by the difficulty level
				if (gameMode.current == GameMode.STORY)
				{
					// Story mode: combo 3 at difficulty 2 adds 100 * 3 * 2 = 600 points; arcade
					// uses 150 per combo step instead.
					player[p].Score = player[p].Score + (100 * player[p].HitsCounter * gameMode.difficultyLevel);
				}
				else
				{
					//get more in arcade
					player[p].Score = player[p].Score + (150 * player[p].HitsCounter);
				}
				
				//kill miniboss and create player lives
				DestroyMiniBoss();
				
			}	
		}
		
		//activate GPE buttons
		for (int i = 0; i < 2; i++)
		{
			//check if the beam hits a GPE button and if there are any that are active
			if (gpeButton[i].IsActive == true && UserUtilities.Intersects(player[p].beam.BoundingBox,gpeButton[i].CollisionBox) == true)
			{
				player[p].beam.AdjustLength(gpeButton[i].Y);
				player[p].beam.IsImpacting = true;
				soundManager.PlaySound(soundManager.OnHitSound);
				// Buttons are toggled with BulletPower, not BeamPower, even when hit by the beam.
				gpeButton[i].VerifyPolarity(BulletPower,this);
			}
		}															
	}
}

//check beam and bullet hits	
public void CheckBulletHitsEnemies(int p, int x)
{
	//check collisions of bullets with the enemies
	for (int i = 0; i < iMaxBullets; i++)
	{
		//if a player's bullet is active and hits an active enemy or miniboss
		if (player[p].Bullets[i].IsActive == true && occludersAndEnemies[x].IsActive == true &&
			UserUtilities.Intersects(player[p].Bullets[i].BoundingBox, occludersAndEnemies[x].CollisionBox) == true && occludersAndEnemies[x].IsEnemy == true)
		{										
			//bullet is now inactive
			player[p].RemoveBullet(i);
			
			//if it's not a wall, and its type 3, let the enemy bullets index know which enemy it hit since home enemies are destroyed instantly on the 3rd player's bullet impact
			if (occludersAndEnemies[x].IsOccluder == false && player[p].Type == 3)
			{
				// For a type 3 player the target position is recorded before damage, so it is
				// taken even if the hit kills the enemy.
				player[p].setType3Target(occludersAndEnemies[x].X, occludersAndEnemies[x].Y);
			}
			//if it's a puzzle trigger
			if (occludersAndEnemies[x].Type == 301 || occludersAndEnemies[x].Type == 302 || occludersAndEnemies[x].Type == 303 || occludersAndEnemies[x].Type == 304)
			{
				//if the trigger isn't immune, eg: it's deactivated following the completion of a puzzle
				if (occludersAndEnemies[x].IsImmune == false)
				{
					//modify the color of the trigger to the one of the beam's end
					occludersAndEnemies[x].PuzzleColor = player[p].ChosenColorNbr;
					if (player[p].ChosenColorNbr == 1)
					{
						occludersAndEnemies[x].texture = EnemiesTextures[153];
					}
					else if (player[p].ChosenColorNbr == 2)
					{
						occludersAndEnemies[x].texture = EnemiesTextures[152];
					}
					else if (player[p].ChosenColorNbr == 3)
					{
						occludersAndEnemies[x].texture = EnemiesTextures[154];
					}
					else if (player[p].ChosenColorNbr == 4)
					{
						occludersAndEnemies[x].texture = EnemiesTextures[155];
					}
					//recall the puzzle rules
					PuzzleRules();
					PuzzleRulesVertical();
				}
			}
			
			//else for the rest of the cases
			else
			{
				//Don't injure the enemy if it's a puzzle trigger!!!!
				//bullet injures enemy
				//injure enemy up to its death for enemies
				occludersAndEnemies[x].GetDamage(BulletPower * player[p].BulletScale);
				//sound
				soundManager.PlaySound(soundManager.OnHitSound);
	
				//if it killed the enemy
				if (occludersAndEnemies[x].Life <= 0)
				{		
					player[p].TimerHit = 0;
					// The combo counts even for type 45 and 46 here; only their score is skipped,
					// unlike the beam path, which skips both.
					player[p].HitsCounter = player[p].HitsCounter + 1;
					
					//give success if achievement of 1000 hits isn't unlocked yet
					if (savesAndAchievements.Achievements[OverdrivenSuccess.THOUSAND_HITS] == false && player[p].HitsCounter == 1000)
					{
						savesAndAchievements.unlockSuccess(OverdrivenSuccess.THOUSAND_HITS);
					}
					
					//give success if achievement of 5000 hits isn't unlocked yet
					if (savesAndAchievements.Achievements[OverdrivenSuccess.FIVE_THOUSAND_HITS] == false && player[p].HitsCounter == 5000)
					{
						savesAndAchievements.unlockSuccess(OverdrivenSuccess.FIVE_THOUSAND_HITS);		
					}
				
				
					//if the line enemy is active, call for a special method of the line
					if (theline.IsActive == true)
					{
						//call for another method in the line class
						theline.GetDamage();
					}
				
					//don't give score if the player hits a doomed dummy or a painless eye
					if (occludersAndEnemies[x].Type != 45 && occludersAndEnemies[x].Type != 46)
					{
						//Score different if in story since the score is multiplied by the difficulty level
						if (gameMode.current == GameMode.STORY)
						{
							// Bullet kills in story give 25 * combo * difficulty, in arcade 50 *
							// combo.
							player[p].Score = player[p].Score + (25 * player[p].HitsCounter * gameMode.difficultyLevel);
						}
						else
						{
							player[p].Score = player[p].Score + (50 * player[p].HitsCounter);
						}
					}
					
					//if enough time has elapsed spawn powerups, only if active enemies don't collide between themselves.
					//This is to limit chances to spawn a powerup where there is an active enemy already
					if (PowerUpSpawnCounter > fPowerUpSpawnDelay && EnemyTimer > 0)
					{
						//generate a random powerup item at the location of the destroyed enemy
						GeneratePowerUps(occludersAndEnemies[x].X, occludersAndEnemies[x].Y);
						//reinit this counter
						PowerUpSpawnCounter = 0;
					}
					
					//step inside DestroyEnemy so see the rules governing cba's collisions when it dies
					DestroyEnemy(x);
				}
			}
			
			//make an explosion on bullet impact on the enemies
			//activate explosions sprites on bullet impacts ASSIGN FIRST THAT WAS INACTIVE so the other stay active and don't change sprites
			for (int i2 = 0; i2 < iMaxBullets; i2++)
			{
				// The first free impact explosion is taken so running ones keep their sprite; if
				// all iMaxBullets slots are busy, no explosion is shown.
				if (player[p].BulletImpactExplosions[i2].IsActive == false)
				{
					// The removed bullet's X, Y and Scale are still read here, so RemoveBullet
					// must leave those values in place.
					player[p].BulletImpactExplosions[i2].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
					break;
				}
			}
		}
	}
	
	//update hitscounter
	player[p].UpdateHitsCounter();
}
	}
}
