using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

using Microsoft.Xna.Framework.Input;

namespace Overdriven_Reloaded
{
	public partial class Boss
	{
		public static float part1_recul = 0;
	
		public static float part2_recul = 0;
		public static float part3_recul = 0;
		public static float part4_recul = 0;
		public static float part5_recul = 0;
		public static float part6_recul = 0;
		public static float part7_recul = 0;

		public static float spotlightAngle1 = 90f;
		public static float spotlightAngle2 = 90f;
		public static float spotlightAngle3 = 90f;
		public static float spotlightAngle4 = 90f;
		public static float spotlightAngle5 = 90f;
		static float SpotlightTurnSpeed = 1f;

		static float BossCountDown = 60;

		static float RotationSpeed = 0.2f;

		static int TexturePartie1Width = 0;
		static int TexturePartie2Width = 0;
		static int TexturePartie3Width = 0;
		static int TexturePartie4Width = 0;
		static int TexturePartie5Width = 0; 
		static int TexturePartie6Width = 0;
		static int TexturePartie7Width = 0;

		static int TexturePartie1Height = 0;
		static int TexturePartie2Height = 0;
		static int TexturePartie3Height = 0;
		static int TexturePartie4Height = 0;
		static int TexturePartie5Height = 0;
		static int TexturePartie6Height = 0;
		static int TexturePartie7Height = 0;

		static float DeltaPart2And3 = 300;
		static int Senspart2And3 = 1;

		public static int Phase = 1;
		public static int LastPhase = 0;

		public static int Part1Life = 0;
		public static int Part2Life = 0;

		static int iChosenPlayer = 1;
		static int iType = 1;

		public static int iCurrentFrame = 0;
		static int iFrameCount = 1;

		static int iCurrentFrame2 = 0;
		static int iFrameCount2 = 1;

		static int iCurrentFrame3 = 0;
		static int iFrameCount3 = 1;

		static bool bAnimating = false;

		static bool GoRight = false;
		static bool GoLeft = false;

		static bool Part1IsFiring = false;
		static bool Part2IsFiring = false;
		static bool Part3IsFiring = false;
		static bool Part4IsFiring = false;
		static bool Part5IsFiring = false;
		static bool Part6IsFiring = false;
		static bool Part7IsFiring = false;

		static int EnmeyTimerMultiplier = 128;
	
		private static System.Random rndGen = new System.Random();

		public void BossPartsExplosions(GameManager gameManager, SoundManager soundManager)
		{
			if(IsActive)
			{
				// Each flag is checked on its own, so several parts can explode in the same call,
				// each taking its own free slot. The sound plays once per explosion actually
				// started.
				if (IsExploding2)
				{
					// Find an inactive Explosion Object
					for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
					{
						// If the object is NOT active, let's Fire it!
						if (!gameManager.Explosions[i].IsActive)
						{
							gameManager.Explosions[i].Activate(Xpart2, YPart2);
							soundManager.PlaySound(soundManager.ExplosionSound[0]);
							break;
						}
					}
				}

				if (IsExploding3)
				{
					// Find an inactive Explosion Object
					for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
					{
						// If the object is NOT active, let's Fire it!
						if (!gameManager.Explosions[i].IsActive)
						{
							gameManager.Explosions[i].Activate(Xpart3, YPart3);
							soundManager.PlaySound(soundManager.ExplosionSound[0]);
							break;
						}
					}
				}

				if (IsExploding4)
				{
					// Find an inactive Explosion Object
					for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
					{
						// If the object is NOT active, let's Fire it!
						if (!gameManager.Explosions[i].IsActive)
						{
							gameManager.Explosions[i].Activate(Xpart4, YPart4);
							soundManager.PlaySound(soundManager.ExplosionSound[0]);
							break;
						}
					}
				}

				if (IsExploding5)
				{
					// Find an inactive Explosion Object
					for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
					{
						// If the object is NOT active, let's Fire it!
						if (!gameManager.Explosions[i].IsActive)
						{
							gameManager.Explosions[i].Activate(Xpart5, YPart5);
							soundManager.PlaySound(soundManager.ExplosionSound[0]);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns the spotlight angle of part PartNbr (1 to 5) toward player Cible by at most
		/// SpotlightTurnSpeed, then fires one blue bullet aimed at that player. Any other PartNbr
		/// skips the turn but still fires. Cible must be a valid index into gameManager.player.
		/// </summary>
		public void WorldBossFireEnemyBulletBlue(int Cible, float X, float Y, GameManager gameManager, int PartNbr)
		{
			// vecPlace is an instance field that is overwritten on every call. It holds the firing
			// point used as the turning origin.
			vecPlace.X = X;
			vecPlace.Y = Y;

			if (PartNbr == 1)
			{
				spotlightAngle1 = UserUtilities.TurnToFace(vecPlace,
					new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y),
					spotlightAngle1, SpotlightTurnSpeed);
			}
			else if (PartNbr == 2)
			{
				spotlightAngle2 = UserUtilities.TurnToFace(vecPlace,
					new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y),
					spotlightAngle2, SpotlightTurnSpeed);
			}
			else if (PartNbr == 3)
			{
				spotlightAngle3 = UserUtilities.TurnToFace(vecPlace,
					new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y),
					spotlightAngle3, SpotlightTurnSpeed);
			}
			else if (PartNbr == 4)
			{
				spotlightAngle4 = UserUtilities.TurnToFace(vecPlace,
					new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y),
					spotlightAngle4, SpotlightTurnSpeed);
			}
			else if (PartNbr == 5)
			{
				spotlightAngle5 = UserUtilities.TurnToFace(vecPlace,
					new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y),
					spotlightAngle5, SpotlightTurnSpeed);
			}

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					// Boss types 1 and 2 pass false as the last FireNormalBlue argument, and every
					// other type passes true. The static overload below always passes true.
					if (this.Type == 1 || this.Type == 2)
						gameManager.EnemyBullets[i].FireNormalBlue(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, false);
					else
						gameManager.EnemyBullets[i].FireNormalBlue(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, true);
					break;
				}
			}
		}

		/// <summary>
		/// Aims at a given point rather than at a player, so callers can fire at any target. The
		/// bullet is dropped if no pool slot is free.
		/// </summary>
		public static void WorldBossFireEnemyBulletBlueWithoutChosenPlayer(float X, float Y, float destX, float destY, GameManager gameManager)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalBlue(X, Y, destX, destY, true);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletGreen(int Cible, float X, float Y, float EnemyBulletScale, GameManager gameManager)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireGreen(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale);
					break;
				}
			}
		}

		/// <summary>
		/// Same as the overload above plus a trajectory value, with Focus fixed at false.
		/// </summary>
		public static void WorldBossFireEnemyBulletGreen(int Cible, float X, float Y, float EnemyBulletScale, GameManager gameManager, int Trajectoire)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireGreen(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, false);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletGreen(int Cible, float X, float Y, float EnemyBulletScale, GameManager gameManager, int Trajectoire,bool Focus)
		{
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireGreen(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyLazerViolet(int Cible, float X, float Y, float EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
		{
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireViolet(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);
					break;
				}
			}
			
		}

		public static void WorldBossFireEnemyBulletYellow(int Cible, float X, float Y, GameManager gameManager)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalYellow(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletYellow(float X, float Y,float DestX, float DestY, GameManager gameManager)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalYellow(X, Y, DestX, DestY);
					break;
				}
			}
		}

		/// <summary>
		/// Fires one pink bullet at a random whole angle. rndGen.Next(0, 360) returns 0 to 359, so
		/// 360 is never produced. The value is stored in the BulletAngle field, so the last shot's
		/// angle stays readable after the call.
		/// </summary>
		public void WorldBossFireEnemyBulletPink(float X, float Y, GameManager gameManager)
		{
			BulletAngle = rndGen.Next(0, 360);

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, false, true, gameManager, false);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletPinkWithAngle(float X, float Y, float angle, GameManager gameManager)
		{

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, angle, false, true, gameManager, false);
					break;
				}
			}
		}

		/// <summary>
		/// The X, Y and SaleAngle parameters of the free slot are not what set the angle: the shot
		/// uses the AngleALaCon field. The loop only checks that one slot is free before handing
		/// the shot to gameManager, which does its own allocation.
		/// </summary>
		public void WorldBossFireEnemyBulletPinkChaos(float X, float Y, GameManager gameManager, float SaleAngle)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.FireEnemyBulletPinkNormal(X, Y, AngleALaCon, false);
					break;
				}
			}
		}

		/// <summary>
		/// Mirror of the method above, firing at -AngleALaCon so the two together spread
		/// symmetrically.
		/// </summary>
		public void WorldBossFireEnemyBulletPinkChaosReverse(float X, float Y, GameManager gameManager, float SaleAngle)
		{
			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.FireEnemyBulletPinkNormal(X, Y, -AngleALaCon, false);
					break;
				}
			}
		}

		/// <summary>
		/// Five-bullet fan spanning 45 to 135 degrees in 22.5 degree steps.
		/// </summary>
		public static void WorldBossFirePleinDeBouletteRose(float X, float Y, GameManager gameManager)
		{
			gameManager.FireEnemyBulletPinkStable(X, Y, MathHelper.ToRadians(45f), false, false, false, false);
			gameManager.FireEnemyBulletPinkStable(X, Y, MathHelper.ToRadians(67.5f), false, false, false, false);
			gameManager.FireEnemyBulletPinkStable(X, Y, MathHelper.ToRadians(90f), false, false, false, false);
			gameManager.FireEnemyBulletPinkStable(X, Y, MathHelper.ToRadians(112.5f), false, false, false, false);
			gameManager.FireEnemyBulletPinkStable(X, Y, MathHelper.ToRadians(135f), false, false, false, false);
		}

		/// <summary>
		/// Sixteen bullets at 22.5 degree steps (360 / 16) form a full ring. The last angle is
		/// 337.5 because 360 would overlap the 0 shot.
		/// </summary>
		public static void WorldBossFirePleinDeBouletteRoseCercle(float X, float Y, GameManager gameManager)
		{
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(0f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(22.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(45f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(67.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(90f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(112.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(135f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(157.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(180f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(202.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(225f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(247.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(270f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(292.5f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(315f));
			gameManager.FireEnemyBulletPinkStableScrollableXY(X, Y, MathHelper.ToRadians(337.5f));
		}

		
		/// <summary>
		/// Fires two pink bullets sharing one random value in 0 to GameHeight/2 - 1, passed in as
		/// the angle. The second bullet's AngleSens is negated so the pair mirrors each other. Both
		/// bullets must come from separate free slots: the first one is active by the time the
		/// second loop runs, so it is skipped.
		/// </summary>
		public void WorldBossFireEnemyBulletPinkChaos(float X, float Y, GameManager gameManager)
		{

			//Barrage Rose
			BulletAngle = rndGen.Next(0,GameState.GameHeight / 2);

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, true, true, gameManager, false);
					break;
				}
			}

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, true, true, gameManager, false);
					// The sign flip must come after FireNormalPink, which would otherwise
					// overwrite AngleSens.
					gameManager.EnemyBullets[i].AngleSens = -gameManager.EnemyBullets[i].AngleSens;
					break;
				}
			}
		}

		/// <summary>
		/// Four parts fire at fRotation offset by 0, -90, -180 and -270 degrees, forming a cross.
		/// The part whose number equals randomShoot (1 to 4) stays silent. Any other randomShoot
		/// value, including 0, lets all four fire. fRotation is truncated to int before the offset
		/// is applied.
		/// </summary>
		public void RandomShootPinkStableBOSS_GHOST(GameManager gameManager)
		{
			if (randomShoot != 1)
			{
				WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
			}

			if (randomShoot != 2)
			{
				WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
			}

			if (randomShoot != 3)
			{
				WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
			}

			if (randomShoot != 4)
			{
				WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
			}
		}

		public static void WorldBossFireEnemyBulletPinkStable(float X, float Y, float BulletAngle, GameManager gameManager)
		{

			//Barrage Rose

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, false, true, gameManager, false);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletBlueStable(float X, float Y, float BulletAngle, GameManager gameManager)
		{

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalBlue(X, Y, BulletAngle, false, true, gameManager, false, true);
					break;
				}
			}
		}

		public static void WorldBossFireEnemyBulletYellowStable(float X, float Y, float BulletAngle, GameManager gameManager)
		{

			//Barrage jaune

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalYellow(X, Y, BulletAngle, false, true, gameManager, false, true);
					break;
				}
			}
		}

		/// <summary>
		/// Same as WorldBossFireEnemyBulletPinkStable, except the last FireNormalPink argument is
		/// true.
		/// </summary>
		public static void WorldBossFireEnemyBulletPinkStableAltBullet(float X, float Y, float BulletAngle, GameManager gameManager)
		{

			//Barrage Rose

			// Find an inactive Enemy Bullet Object
			for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
			{
				// If the object is NOT active, let's Fire it!
				if (!gameManager.EnemyBullets[i].IsActive)
				{
					gameManager.EnemyBullets[i].FireNormalPink(X, Y, BulletAngle, false, true, gameManager, true);
					break;
				}
			}
		}

	}
}
