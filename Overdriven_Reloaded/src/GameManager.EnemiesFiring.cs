using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Nuclex.Input;
using Steamworks;

namespace Overdriven_Reloaded
{
	public partial class GameManager
	{
		#region Main Game Functions

		/*###################
		 *#  SHOOT SECTION  #
		 ###################*/

		/// <summary>
		/// Iterates through all enemies for firing thread
		/// </summary>
		public void EnmiesFiring(int i)
		{
			if (occludersAndEnemies[i].IsFiring == true)
			{
				if (occludersAndEnemies[i].BulletsType == 1)
				{
					if(CorrespondingWorld[CurrentWorld] == 6 &&
						occludersAndEnemies[i].Type == -1)
					{
						for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
						{
							if (occludersAndEnemies[j].IsActive == false)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
									EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X;
								ChoseAPlayer(j);
								ChoseEnemyType(j,54);
								occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
								break;
							}
						}	
						occludersAndEnemies[i].IsFiring = false;
						return;
					}
					//Enemy Bullet
					FireEnemyBulletBlue(occludersAndEnemies[i].ChosenPlayer, i);
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				else if (occludersAndEnemies[i].BulletsType == 2)
				{
					if (occludersAndEnemies[i].Type == 5)
					{
						MiniBoss.WorldBossFireEnemyBulletPinkChaosReverse(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this, 0, true);
					}
					else if(occludersAndEnemies[i].Type == 6)
					{
						MiniBoss.WorldBossFireEnemyBulletPinkChaosReverse(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this, 180, true);
					}
					else
					{
						FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1.0f);
					}
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################s
				//# STANDARD SHOT AB #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 3)
				{
					//ENEMY BULLET
					FireEnemyBulletYellow(occludersAndEnemies[i].ChosenPlayer, i);
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# RANDOM PINK SHOT #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 4)
				{
					//ENEMY BULLET
					FireEnemyBulletPink(occludersAndEnemies[i].ChosenPlayer, i);
                    if (CorrespondingWorld[CurrentWorld] >= 6 || gameMode.difficultyLevel >= GameMode.HARD ||
                            (gameMode.current != GameMode.STORY && CorrespondingWorld[CurrentWorld] >= 5)) //Hard... and survival					
                    {
                        if(occludersAndEnemies[i].X > MAX_GAME_AREA / 2 + 32)
                        {
                            FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
                                MathHelper.ToRadians(180), true);
                            FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
                                MathHelper.ToRadians(135), true);
                        
                        } else
                        {
                            FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
                            	MathHelper.ToRadians(0), true);
                        	FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
                            	MathHelper.ToRadians(45), true);
                        
                        }
                    }
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//#############################
				//# RANDOM PINK SHOT AND GREEN#
				//#############################
				else if (occludersAndEnemies[i].BulletsType == 5)
				{
					//ENEMY BULLET
					FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
						20,15);
					
					FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
						-20,15);
					
					FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
						40,15);
					
					FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
						-40,15);
					
					if (gameMode.difficultyLevel >= GameMode.HARD ||
						gameMode.current != GameMode.STORY) //Hard... and survival
					{
						FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
							25,20);
						
						FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
							-25,20);
						
						FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
							45,20);
						
						FireEnemyBulletGreen(occludersAndEnemies[i].ChosenPlayer, i, 1,
							-45,20);
					}
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# MULTI BULLET       #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 6)
				{
					if (occludersAndEnemies[i].IsFocusing == true)
					{
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(45) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(67.5f) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(90) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(112.5f) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(135) - MathHelper.ToRadians(90), true);
					} else
					{
						//ENEMY BULLET
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, 
							MathHelper.ToRadians(45), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							MathHelper.ToRadians(135), true);
						if (gameMode.difficultyLevel >= GameMode.HARD ||
                            CorrespondingWorld[CurrentWorld] >= 2) //Hard... and survival
						{
							FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
								MathHelper.ToRadians(67.5f), true);
							FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
								MathHelper.ToRadians(112.5f), true);
					}
					}
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# RING BULLET        #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 7)
				{
					//ENEMY BULLET
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(0));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(22.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(45));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(67.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(90));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(112.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(135));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(157.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(180));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(202.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(225));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(247.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(270));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(292.5f));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(315));
					FireEnemyBulletPinkStableScrollable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(337.5f));
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# RING BULLET BOSS 2 #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 8)
				{
					WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
						occludersAndEnemies[i].Y, this);
					WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
						occludersAndEnemies[i].Y, this);
					WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
						occludersAndEnemies[i].Y, this);
					WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
						occludersAndEnemies[i].Y, this);
					if (gameMode.difficultyLevel >= GameMode.HARD ||
						gameMode.current != GameMode.STORY) //Hard... and survival
					{
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
						WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this);
					}
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//###########################
				//# ZEPPELIN MOVE N SHOOT  #
				//###########################
				else if (occludersAndEnemies[i].BulletsType == OccludersAndEnemies.ZEP_BULLET)
				{
					if (CorrespondingWorld[CurrentWorld] > 2 ||
						gameMode.difficultyLevel >= GameMode.HARD) //Hard or level... later
					{
						int Y = 0;
						for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
						{
							if (occludersAndEnemies[j].IsActive == false)
							{
								if (Y == 0)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X + 38,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X + 38;
								}
								if (Y == 1)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X - 38,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X - 38;
								}
								if (Y == 2)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X + 38,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X + 38;
								}
								if (Y == 3)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X - 38,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X - 38;
								}
								ChoseAPlayer(j);
								ChoseEnemyType(j, 54);
								occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
								Y++;
								if (Y >= 3)
								{
									break;
								}
							}
						}
					}
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 112, occludersAndEnemies[i].Y - 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 38, occludersAndEnemies[i].Y - 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 38, occludersAndEnemies[i].Y - 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 112, occludersAndEnemies[i].Y - 68);

					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 38, occludersAndEnemies[i].Y + 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 112, occludersAndEnemies[i].Y + 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 38, occludersAndEnemies[i].Y + 68);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 112, occludersAndEnemies[i].Y + 68);
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//###########################
				//# ZEPPELIN MOVE N SHOOT V #
				//###########################
				else if (occludersAndEnemies[i].BulletsType == OccludersAndEnemies.ZEP_BULLET_VERTICAL)
				{
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 68, occludersAndEnemies[i].Y - 34);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 68, occludersAndEnemies[i].Y - 112);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 68, occludersAndEnemies[i].Y - 34);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 68, occludersAndEnemies[i].Y - 112);

					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 68, occludersAndEnemies[i].Y + 34);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X - 68, occludersAndEnemies[i].Y + 112);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 68, occludersAndEnemies[i].Y + 34);
					FireEnemyBulletBlueFromPoint(occludersAndEnemies[i].ChosenPlayer,
						occludersAndEnemies[i].X + 68, occludersAndEnemies[i].Y + 112);
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# HOMING DINERO 3-WAY#
				//######################
				else if (occludersAndEnemies[i].BulletsType == 9)
				{
					if (CorrespondingWorld[CurrentWorld] > 2 ||
						gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY) //Hard or level... later
					{
						int Y = 0;
						for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
						{
							if (occludersAndEnemies[j].IsActive == false)
							{
								if (Y == 0)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X + 50,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X + 50;
								}
								if (Y == 1)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X;
								}
								if (Y == 2)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X - 50,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X - 50;
								}
								ChoseAPlayer(j);
								ChoseEnemyType(j, 54);
								occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
								Y++;
								if (Y >= 3)
								{
									break;
								}
							}
						}
					}

					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45),
						false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f),
						false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90),
						false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f),
						false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135),
						false);
					
					occludersAndEnemies[i].IsFiring = false;
				}
				//##############
				//# WORMHOLE!  #
				//##############
				else if (occludersAndEnemies[i].BulletsType == THE_WORMHOLE)
				{
					for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
					{
						if (occludersAndEnemies[j].IsActive == false)
						{
							occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
							EnemiesTextures[54], gpeButton);
							occludersAndEnemies[j].X = occludersAndEnemies[i].X;
							ChoseAPlayer(j);
							ChoseEnemyType(j, 54);
							occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
							break;
						}
					}
					occludersAndEnemies[i].IsFiring = false;
				}
				//#####################
				//# WORMHOLE!! AIMED  #
				//#####################
				else if (occludersAndEnemies[i].BulletsType == 11)
				{
					int X = 0;
					for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
					{
						if (occludersAndEnemies[j].IsActive == false)
						{
							if (X == 0)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X + 50,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X + 50;
							}
							if (X == 1)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X;
							}
							if (X == 2)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X - 50,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X - 50;
							}
							ChoseAPlayer(j);
							ChoseEnemyType(j, 54);
							occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
							X++;
							if(CorrespondingWorld[CurrentWorld] > 1 &&
								gameMode.difficultyLevel >= GameMode.HARD || gameMode.current != GameMode.STORY)
							{
								WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
								occludersAndEnemies[i].Y, this);
								WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
								occludersAndEnemies[i].Y, this);
								WorldBoss.WorldBossFireEnemyBulletPink(occludersAndEnemies[i].X,
								occludersAndEnemies[i].Y, this);
							}
							if (X >= 3)
							{
								break;
							}
						}
					}
					occludersAndEnemies[i].IsFiring = false;
				}
				//#####################
				//# WORMHOLE!! FREE FALL  #
				//#####################
				else if (occludersAndEnemies[i].BulletsType == 12)
				{
					int X = 0;
					for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
					{
						if (occludersAndEnemies[j].IsActive == false)
						{
							if (X == 0)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X + 50,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X + 50;
							}
							if (X == 1)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X;
							}
							if (X == 2)
							{
								occludersAndEnemies[j].Generate(occludersAndEnemies[i].X - 50,
								EnemiesTextures[54], gpeButton);
								occludersAndEnemies[j].X = occludersAndEnemies[i].X - 50;
							}
							ChoseAPlayer(j);
							ChoseEnemyType(j, 54);
							occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
							X++;
							FireEnemyBulletBlueMulti(i, 0, EnemyTimerUnit * 3);
							FireEnemyBulletBlueMulti(i, 0, -EnemyTimerUnit * 3);
							FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, 0);
							FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, 0);
							FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, EnemyTimerUnit * 3);
							FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, EnemyTimerUnit * 3);
							FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, -EnemyTimerUnit * 3);
							FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, -EnemyTimerUnit * 3);
							if (X >= 3)
							{
								break;
							}
						}
					}
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# RING BULLET PART 2 #
				//######################
				else if (occludersAndEnemies[i].BulletsType == 13)
				{
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(0), false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(22.5f), false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(45),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(67.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(90),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(112.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(135),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(157.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(180),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(202.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(225),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(247.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(270),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(292.5f),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(315),false);
					FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
											MathHelper.ToRadians(337.5f),false);
					occludersAndEnemies[i].IsFiring = false;
				}
				//#####################
				//# MULTI-BULLET PART 2  #
				//#####################
				else if (occludersAndEnemies[i].BulletsType == 14)
				{
					if(occludersAndEnemies[i].IsFocusing == true)
					{
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(45) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(67.5f) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(90) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(112.5f) - MathHelper.ToRadians(90), true);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i,
							occludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(135) - MathHelper.ToRadians(90), true);
					}else
					{
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(-45),
							false);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(0),
							false);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45),
							false);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135),
							false);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180),
							false);
						FireEnemyBulletPinkStable(occludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225),
							false);
						if (gameMode.difficultyLevel >= GameMode.HARD ||
                            CorrespondingWorld[CurrentWorld] >= 3) //Hard... and survival
						{
							for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
							{
								if (occludersAndEnemies[j].IsActive == false)
								{
									occludersAndEnemies[j].Generate(occludersAndEnemies[i].X,
									EnemiesTextures[54], gpeButton);
									occludersAndEnemies[j].X = occludersAndEnemies[i].X;
									ChoseAPlayer(j);
									ChoseEnemyType(j, 54);
									occludersAndEnemies[j].Y = occludersAndEnemies[i].Y;
									break;
								}
							}
						}
					}
					occludersAndEnemies[i].IsFiring = false;
				}
				else if (occludersAndEnemies[i].BulletsType == 15)
				{
					if (occludersAndEnemies[i].IsFocusing == true)
					{
						//ENEMY BULLET
						for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
						{
							if (EnemyBullets[j].IsActive == false)
							{
								EnemyBullets[j].FireViolet(
									occludersAndEnemies[i].X + (int)(Math.Cos(occludersAndEnemies[i].spotlightAngle) * 20),
									occludersAndEnemies[i].Y + (int)(Math.Sin(occludersAndEnemies[i].spotlightAngle) * 20),
									player[occludersAndEnemies[i].ChosenPlayer].X, player[occludersAndEnemies[i].ChosenPlayer].Y, 1.5f,
									6, true);
								break;
							}
						}
					}
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
				//######################
				//# ZIG-ZAG            #
				//######################
				else if (occludersAndEnemies[i].BulletsType == OccludersAndEnemies.ZIGZAG)
				{
					MiniBoss.WorldBossFireEnemyBulletPinkChaos(occludersAndEnemies[i].X,
							occludersAndEnemies[i].Y, this, occludersAndEnemies[i].spotlightAngle, true);
					//Makes unable to fire again
					occludersAndEnemies[i].IsFiring = false;
				}
			}
		}

		#endregion
	}
}
