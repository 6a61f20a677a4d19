using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
	/// <summary>
	/// Pooled player-laser sprite. Only X, Y and the active flag are reset between shots, so Scale,
	/// Direction and ChangeDirection carry over to the next use.
	/// </summary>
	public class BossBigLazer
	{
		public float X;
		public float Y;

		private int iScale = 0;

		// This will be 0 or 1, and determines which direction the sprite is facing
		private int iFacing;
		private int Height = 40;
		private int Width = 20;

		// True or false, is the laser currently active or not.  When the object is inactive,
		// update and draw don't do anything.
		private bool bActive;

		// Horizontal direction used when the laser changes direction (1 or -1).
		private int iDirection = 1;

		private float fRotation;

		// This is how fast you want the sprite to move when fired.
		public int iSpeed;

		private int iCurrentFrame;
		private int iFrameCount = 1;
		private Color cTinting = Color.White;
		private bool bAnimating;

		private bool bRotating;

		private bool bChangeDirection;

		Rectangle bBox = new Rectangle(0, 0, 0, 0);

		public bool IsActive
		{
			get
			{
				return bActive;
			}

			set
			{
				this.bActive = value;
			}
		}

		public int Facing
		{
			get
			{
				return iFacing;
			}

			set
			{
				this.iFacing = value;
			}
		}

		public int Speed
		{
			get
			{
				return iSpeed;
			}

			set
			{
				this.iSpeed = value;
			}
		}

		public bool ChangeDirection
		{
			get
			{
				return bChangeDirection;
			}

			set
			{
				this.bChangeDirection = value;
			}
		}

		public float Rotation
		{
			get
			{
				return fRotation;
			}

			set
			{
				this.fRotation = value;
			}
		}

		public int Frame
		{
			get { return iCurrentFrame; }
			// The clamp allows iFrameCount itself, so the valid range is 0 to 1 inclusive while
			// iFrameCount is 1.
			set { iCurrentFrame = (int)MathHelper.Clamp((float)value, 0, iFrameCount); }
		}

		public bool IsAnimating
		{
			get { return bAnimating; }
			set { bAnimating = value; }
		}

		public int Direction
		{
			get { return iDirection; }
			set { iDirection = value; }
		}

		public bool IsRotating
		{
			get { return bRotating; }
			set { bRotating = value; }
		}

		public Color Tint
		{
			get { return cTinting; }
			set { cTinting = value; }
		}

		/// <summary>
		/// Returns the current bounding box for this laser
		/// </summary>
		public Rectangle BoundingBox
		{
			get
			{
				// The box is centred on X/Y with the 20x40 size multiplied by iScale (at least 1),
				// matching the drawn core sprite.
				int boxScale = Math.Max(1, iScale);
				bBox.X = (int)X - (Width * boxScale) / 2;
				bBox.Y = (int)Y - (Height * boxScale) / 2;
				bBox.Width = Width * boxScale;
				bBox.Height = Height * boxScale;

				return bBox;
			}
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one leaves origin at (0,0). Sprites built
		/// this way are drawn from their top-left corner instead of their centre.
		/// </summary>
		public BossBigLazer(Texture2D texture)
		{
			iFacing = 0;

			X = 0;
			Y = 0;

			bActive = false;
		}

		public BossBigLazer()
		{
			iFacing = 0;

			X = 0;
			Y = 0;

			bActive = false;

			bChangeDirection = false;

			origin = new Vector2(Width / 2, Height / 2);
		}

		/// <summary>
		/// This function is called when you want to remove this laser from the
		/// game (deactivate it)
		/// </summary>
		public void Reset()
		{
			iFacing = 0;

			X = 0;
			Y = 0;

			bActive = false;
		}

		/// <summary>
		/// This function is what gets called to fire the laser
		/// </summary>
		/// <param name="X">Sets up the X co-ord of the laser</param>
		/// <param name="Y">And the Y</param>
		public void Fire(float X, float Y, int Scale)
		{
			// Set the object to the co-ordinates we want it to be at
			this.X = X;
			this.Y = Y;

			this.iScale = Scale;

			// Assigns the field to itself, so facing is left as it was.
			iFacing = Facing;

			// Set the object to active, meaning it's now in-use
			bActive = true;
		}

		public bool CenterFire
		{
			get
			{
				return bCenterFire;
			}

			set
			{
				bCenterFire = value;
			}
		}
		private bool bCenterFire = false;

		public int Scale
		{
			get
			{
				return iScale;
			}
			set
			{
				iScale = value;
			}
		}

		private Vector2 origin = new Vector2(0, 0);

		Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
		public Rectangle GetSourceRect()
		{
			sourceRect.Width = Width;
			sourceRect.Height = Height;

			return sourceRect;
		}

		// Moves the active laser and deactivates it once it leaves the screen.
		public void Update(GameTime gameTime, int GameWidth, int GameHeight)
		{

			if (bActive)
			{
				// Speed is forced to -30 each frame, so any value set through Speed is ignored.
				// Negative means moving up the screen.
				iSpeed = -30;

				if (!bChangeDirection)
				{
					Y += iSpeed;
				}
				else
				{
					Y += iSpeed;
					// With a speed of -30 the horizontal step is -15 * iDirection, so Direction 1
					// drifts left and -1 drifts right.
					X += (int)(iDirection * iSpeed * 0.5);
				}

				// If this laser is dead (not active)
				if ((X < 0) || (X > GameWidth) || (Y < 0) || (Y > GameHeight))
				{
					bActive = false;
				}
			}
		}

		/// <summary>
		/// Overload that tracks a player. A straight laser moves up 20 px per frame and snaps X to
		/// PlayerX. A diagonal laser moves up 60 px per frame, shifts 30 px sideways, and forces
		/// scale 2.
		/// </summary>
		public void Update(GameTime gameTime, float PlayerX, float PlayerY, int GameWidth, int GameHeight)
		{

			if (bActive)
			{
				if (!bChangeDirection)
				{
					iSpeed = -20;

					Y += iSpeed;
					X = PlayerX;
				}
				else
				{
					iSpeed = -60;

					Y += iSpeed;
					X += (int)(iDirection * iSpeed * 0.5);
					iScale = 2;
				}

				// If this laser is dead (not active)
				if ((X < 0) || (X > GameWidth) || (Y < 0) || (Y > GameHeight))
				{
					bActive = false;
				}
			}
		}

		// Draw just handles drawing the active laser to the back buffer
		public void Draw(SpriteBatch spriteBatch, Texture2D texture1, Color ChosenColor, float cameraX)
		{
			if (bActive)
			{
				// Only X is offset by the camera. Y is drawn in screen space.
				vectorPlace.X = X + cameraX;
				vectorPlace.Y = Y;

				if (!bChangeDirection)
				{
					// Each sprite is drawn twice: white at iScale, then tinted with ChosenColor at
					// twice that scale, producing a glow around the core.
					spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(0), origin, iScale, SpriteEffects.None, 0f);
					spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), ChosenColor, MathHelper.ToRadians(0), origin, iScale * 2, SpriteEffects.None, 0f);
				}
				else
				{
					// A diagonal laser leans -30 degrees for Direction 1 and +30 for -1. Any other
					// Direction value draws nothing.
					if (iDirection == 1)
					{
						spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(-30), origin, iScale, SpriteEffects.None, 0f);
						spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), ChosenColor, MathHelper.ToRadians(-30), origin, iScale * 2, SpriteEffects.None, 0f);
					}
					else if (iDirection == -1)
					{
						spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(30), origin, iScale, SpriteEffects.None, 0f);
						spriteBatch.Draw(texture1, vectorPlace, GetSourceRect(), ChosenColor, MathHelper.ToRadians(30), origin, iScale * 2, SpriteEffects.None, 0f);
					}
				}
			}
		}

		Vector2 vectorPlace = new Vector2(0, 0);

		private static System.Random rndGen = new System.Random();
	}

	/// <summary>
	/// Plain int codes 0 to 3 for which side of the screen the boss health bar sits on.
	/// </summary>
	public static class Boss_HealthBar_Place
	{
		public static int Left = 0;
		public static int Right = 1;
		public static int Top = 2;
		public static int Bottom = 3;
	}
}
