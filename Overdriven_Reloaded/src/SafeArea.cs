/*
 * Draws a marker made of four spinning copies of one texture at different sizes, a dark overlay, a
 * bobbing down arrow and a centred label, placed in world coordinates and shifted by the camera
 * offset when drawn. Generate, Activate or ActivateScrolling place it, switch it on and restart
 * the arrow bob and animation timer, while Deactivate and Reset switch it off. Update moves it
 * each frame, spins and bobs it on a fixed tick, and switches it off once it leaves a fixed
 * region.
 */
namespace Overdriven_Reloaded
{
    #region

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    #endregion

    public class SafeArea
    {
        /// <summary>
        /// The size is set once here; BoundingBox only moves the corner, so the box stays 200 by
        /// 200 and centred on (X, Y).
        /// </summary>
        private Rectangle cBox = new Rectangle(0, 0, 200, 200);

        private float fAnimationTimer;
        /// <summary>
        /// Tick length, in the same units as Update's elapsed argument; each tick adds one degree
        /// of spin and one step of arrow bob.
        /// </summary>
        private float fAnimationTimerMax = 0.025f;
        private float fRotation;
        private Color GRAY_TRANSPARENT = new Color(160, 160, 160, 80);
        /// <summary>
        /// Arrow offset in pixels, bouncing between -5 and 5; MoverSens holds the current
        /// direction.
        /// </summary>
        public int Mover = 0;

        public int MoverSens = 1;

        private Rectangle SourceArrow;

        private Rectangle SourceRect = new Rectangle(0, 0, 64, 62);

        private Vector2 SourceCenter;

        private Texture2D T1;
        private Texture2D T2;
        private Texture2D ArrowDown;

        private Vector2 centerArrow;
        private Color BLACK_TRANSPARENT = new Color(20, 20, 20, 20);
        public bool IsActive;

        private Vector2 textPlace = new Vector2(0, 0);
        private Vector2 vecPlace = new Vector2(0, 0);

        public bool MovingArea;
        public bool Scrolling = false;
        public float Speed = 0;
        public float X;
        public float Y;

        public Rectangle BoundingBox()
        {
            // For example, X = 164 and Y = 300 give a box from (64, 200) to (264, 400).
            cBox.X = (int) X - 100;
            cBox.Y = (int) Y - 100;
            return cBox;
        }

        public void Deactivate()
        {
            IsActive = false;
            Mover = 0;
            MoverSens = 1;
            MovingArea = false;

            fAnimationTimer = 0;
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

            fAnimationTimer = 0;
        }

        public void Activate(int Slot)
        {
            // Slot 1 gives X = 64 and slot 3 gives X = 320, the centres of 128-pixel columns, with
            // Y starting at -256.
            Generate((Slot - 1)*128 + 64, -256f, true);
        }

        /// <summary>
        /// Unlike Generate, this leaves MovingArea unchanged, so an area that was moving keeps that
        /// drift as well as scrolling by Speed.
        /// </summary>
        public void ActivateScrolling(float x)
		{
			X = x;
			Y = -256.0F;
			IsActive = true;
			Scrolling = true;
			Mover = 0;
			MoverSens = 1;
			
			fAnimationTimer = 0.0F;
		}
        
        public void Reset()
        {
            // -512 matches the lower limit that Update uses for switching the area off.
            X = -512;
            Y = -512;

            IsActive = false;
            Scrolling = false;

            fAnimationTimer = 0;
        }

        public SafeArea(Game game)
        {
            ContentManager content = game.Content;

            T1 = content.Load<Texture2D>("Textures\\UI\\SafeAreaPart1");
            T2 = content.Load<Texture2D>("Textures\\UI\\SafeAreaPart2");
            ArrowDown = content.Load<Texture2D>("Textures\\UI\\ArrowDown");

            // This origin comes from T1's size but is also used when drawing T2.
            SourceCenter = new Vector2(T1.Width/2, T1.Height/2);
            SourceArrow = new Rectangle(0, 0, ArrowDown.Width, ArrowDown.Height);
            centerArrow = new Vector2(ArrowDown.Width/2, ArrowDown.Height/2);

            fAnimationTimer = 0;
        }

        public void Draw(SpriteBatch sb, SpriteFont sf1, string str, float cameraX)
        {
            if (IsActive)
            {
                vecPlace.X = X + cameraX;
                vecPlace.Y = Y;
                // The degree counter is scaled by 1/2, -1, 2 and -2, so the copies turn at
                // different rates and in opposite directions; the largest is drawn first, so it
                // sits behind the others.
                sb.Draw(T1, vecPlace, SourceRect, Color.Gold, MathHelper.ToRadians(fRotation/2), SourceCenter, 3.0f,
                        SpriteEffects.None, 0.0f);
                sb.Draw(T1, vecPlace, SourceRect, Color.White, MathHelper.ToRadians(-fRotation), SourceCenter, 2.5f,
                        SpriteEffects.None, 0.0f);
                sb.Draw(T1, vecPlace, SourceRect, Color.Gray, MathHelper.ToRadians(fRotation*2), SourceCenter, 2.1f,
                        SpriteEffects.None, 0.0f);
                sb.Draw(T1, vecPlace, SourceRect, Color.White, MathHelper.ToRadians(-fRotation*2), SourceCenter, 1.7f,
                        SpriteEffects.None, 0.0f);

                sb.Draw(T2, vecPlace, SourceRect, BLACK_TRANSPARENT, MathHelper.ToRadians(0), SourceCenter, 1.7f,
                        SpriteEffects.None, 0.0f);

                // The arrow sits above the centre by its own height, plus the bob offset.
                vecPlace.Y = Y - ArrowDown.Height - Mover;
                sb.Draw(ArrowDown, vecPlace, SourceArrow, GRAY_TRANSPARENT, MathHelper.ToRadians(0), centerArrow, 2.0f,
                        SpriteEffects.None, 0.0f);

                // Subtracting half the measured width centres the label; 100 pixels up is the top
                // edge of the bounding box.
                textPlace.X = X + cameraX - (int) sf1.MeasureString(str).X/2;
                textPlace.Y = Y - 100;
                sb.DrawString(sf1, str, textPlace, Color.White);
            }
        }


        public void Update(GameTime gameTime, int EnemyTimerUnit, float elapsed)
        {
            if (IsActive)
            {
                fAnimationTimer += elapsed;

                if (MovingArea)
                {
                    // This step is added once per frame and is not scaled by elapsed.
                    Y += EnemyTimerUnit;
                }
                
                if (Scrolling)
                {
                    Y += Speed;
                }

                if (fAnimationTimer >= fAnimationTimerMax)
                {
                    // A tick adds one degree however far the timer overshot, and resetting the
                    // timer to zero below drops that excess.
                    fRotation += 1;

                    // Starting from 0, Mover rises to 5 and then falls to -5 before rising again,
                    // so one full bob takes 20 ticks.
                    if (Mover == 5)
                    {
                        MoverSens = -1;
                    }
                    else if (Mover == -5)
                    {
                        MoverSens = 1;
                    }

                    Mover += MoverSens;

                    if (fRotation == 360)
                    {
                        fRotation = 0.1f;
                    }
                    fAnimationTimer = 0;
                }

                // The limits use world X without the camera offset, so the area stays active while
                // X is between -512 and 1792 and Y is between -512 and 1024.
                if (Y > 1024f) // Désactivation
                {
                    IsActive = false;
                }
                else if (Y < -128 * 4) // Désactivation
                {
                    IsActive = false;
                }
                else if (X < -128 * 4) // Désactivation
                {
                    IsActive = false;
                }
                else if (X > 1792f) // Désactivation
                {
                    IsActive = false;
                }
            }
        }
    }
}
