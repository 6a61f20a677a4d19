/*
 * Animates a spiral hazard drawn as four stacked copies of one texture that spin at different
 * rates and scales. Generate, Activate or ActivateScrolling place it and set IsActive. Update then
 * moves it down by the enemy timer unit, by Speed or by both, steps the rotation on a fixed timer,
 * and clears IsActive once it leaves the play area. Draw shows it only while IsActive is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace Overdriven_Reloaded
{
	public class BlackHole
	{
		private float fAnimationTimerMax = 0.025f;

		private float fAnimationTimer = 0f;

		private Texture2D T1;

		/// <summary>
		/// The box is 512 by 512, and BoundingBox re-centres it on X and Y each time it is read.
		/// </summary>
		private Rectangle cBox = new Rectangle(0, 0, 512, 512);

		private Rectangle SourceRect = new Rectangle(0, 0, 64, 62);

		private Color GRAY_TRANSPARENT = new Color(160, 160, 160, 80);

		private Color BLACK_TRANSPARENT = new Color(20, 20, 20, 20);

		public float X;

		public float Y;

		private float fRotation;

		private Vector2 vecPlace = new Vector2(0f, 0f);

		public bool IsActive;

		public bool Scrolling;

		public int Mover = 0;

		public int MoverSens = 1;

		public bool MovingArea;

		public float Speed;

		private Vector2 SourceCenter;

		public Rectangle BoundingBox()
		{
			cBox.X = (int)X - 256;
			cBox.Y = (int)Y - 256;
			return cBox;
		}

		public BlackHole(Game game)
		{
			ContentManager content = game.Content;
			T1 = content.Load<Texture2D>("Textures\\Backgrounds\\Spiral");
			SourceCenter = new Vector2((float)(T1.Width / 2), (float)(T1.Height / 2));
			fAnimationTimer = 0f;
		}

		public void Deactivate()
		{
			IsActive = false;
			Mover = 0;
			MoverSens = 1;
			MovingArea = false;
			fAnimationTimer = 0f;
		}

		public void Generate(float x, float y, bool IsMoving)
		{
			X = x;
			Y = y;
			IsActive = true;
			Scrolling = false;
			Mover = 0;
			MoverSens = 1;
			MovingArea = IsMoving;
			fAnimationTimer = 0f;
		}

		public void Activate(int Slot)
		{
			// Slot picks a 128 pixel wide column and X is its centre: slot 1 gives 64 and slot 3
			// gives 320. A Y of -256 puts the 512 box from -512 to 0, just above the top edge.
			Generate((float)((Slot - 1) * 128 + 64), -256f, true);
		}

		public void ActivateScrolling(float x)
		{
			X = x;
			Y = -256f;
			IsActive = true;
			Scrolling = true;
			Mover = 0;
			MoverSens = 1;
			fAnimationTimer = 0f;
		}

		public void Reset()
		{
			X = -512f;
			Y = -512f;
			IsActive = false;
			Scrolling = false;
			fAnimationTimer = 0f;
		}

		public void Draw(SpriteBatch sb, SpriteFont sf1, string str, float cameraX)
		{
			if (IsActive)
			{
				// cameraX shifts only the horizontal position; Y is drawn as stored.
				vecPlace.X = X + cameraX;
				vecPlace.Y = Y;
				sb.Draw(T1, vecPlace, new Rectangle?(SourceRect), Color.Gold, MathHelper.ToRadians(fRotation / 2f), SourceCenter, 3f, SpriteEffects.None, 0f);
				sb.Draw(T1, vecPlace, new Rectangle?(SourceRect), Color.White, MathHelper.ToRadians(0f - fRotation), SourceCenter, 2.5f, SpriteEffects.None, 0f);
				sb.Draw(T1, vecPlace, new Rectangle?(SourceRect), Color.Gray, MathHelper.ToRadians(fRotation * 2f), SourceCenter, 2.1f, SpriteEffects.None, 0f);
				sb.Draw(T1, vecPlace, new Rectangle?(SourceRect), Color.White, MathHelper.ToRadians((0f - fRotation) * 2f), SourceCenter, 1.7f, SpriteEffects.None, 0f);
			}
		}

		public void Update(GameTime gameTime, int EnemyTimerUnit, float elapsed)
		{
			if (IsActive)
			{
				fAnimationTimer += elapsed;
				if (MovingArea)
				{
					Y += (float)EnemyTimerUnit;
				}
				if (Scrolling)
				{
					Y += Speed;
				}
				// The timer resets to zero rather than subtracting the interval, so at most one
				// rotation step happens per call and leftover time is dropped.
				if (fAnimationTimer >= fAnimationTimerMax)
				{
					fRotation += 1f;
					// Mover swings between -5 and 5 by one unit per step, turning round at each
					// end.
					if (Mover == 5)
					{
						MoverSens = -1;
					}
					else if (Mover == -5)
					{
						MoverSens = 1;
					}
					Mover += MoverSens;
					if (fRotation == 360f)
					{
						fRotation = 0.1f;
					}
					fAnimationTimer = 0f;
				}
				// The spiral turns off once Y leaves the range -512 to 1024 or X leaves -512 to
				// 1792, with both ends of each range counting as inside.
				if (Y > 1024f)
				{
					IsActive = false;
				}
				else if (Y < -512f)
				{
					IsActive = false;
				}
				else if (X < -512f)
				{
					IsActive = false;
				}
				else if (X > 1792f)
				{
					IsActive = false;
				}
			}
		}
	}
}
