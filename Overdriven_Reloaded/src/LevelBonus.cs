/*
 * An animated bonus pickup: a 16-frame strip spins and drifts down the screen, or left in
 * side-scroll mode, on each Update and switches itself off once it leaves the screen. GoToPlace
 * pulls it towards a point one step per call, moving faster once the point is inside a 256-pixel
 * square around it. Three rectangle properties give a 2-pixel padded hit box and two larger catch
 * areas, and the two Draw overloads paint the sprite or a dark offset shadow.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class LevelBonus
    {
        Texture2D texture;
        public float X, Y;

        int iFrameHeight;
        int iFrameWidth;
        int iCurrentFrame;
        bool bActive;

        public bool SideScroll;

        int iFrameCount = 16;
        float fFrameRate = 0.05f;
        float fElapsed;
        float fRotation;
        float fAnimationTimer;

        /// <summary>
        /// Passed to TurnToFace as its last argument; the step length itself is fixed at 10 pixels.
        /// </summary>
        const float MoveSpeed = 1f;

        public bool IsActive
        {
            set
            {
                this.bActive = value;

            }
            get
            {
                return this.bActive;
            }
        }

        public Rectangle BoundingBox
        {
            get
            {
                // Same box as CollisionBox, built fresh on each read: the frame padded by 2 pixels
                // on every side, e.g. a 64 by 64 frame at (100,200) gives (66,166) sized 68 by 68.
                return new Rectangle((int)this.X - (iFrameWidth / 2) - 2, (int)this.Y - (iFrameHeight / 2) - 2, this.iFrameWidth + 4, this.iFrameHeight + 4);
            }
        }

        public float AngleOfMove = 90;
        Vector2 destination = new Vector2(0, 0);
        Point destinationPoint = new Point(0, 0);
        Vector2 screenPosition = new Vector2(0, 0);
        public int selectedPlayer;


        /// <summary>
        /// Each call is one step: the heading comes from TurnToFace, then X and Y move 10 pixels
        /// along it, truncated to whole pixels, e.g. a heading of 0.785 radians moves (7,7).
        /// </summary>
        public void GoToPlace(float toX, float toY)
        {
            destination.X = toX;
            destination.Y = toY;

            destinationPoint.X = (int)toX;
            destinationPoint.Y = (int)toY;

            screenPosition.X = X;
            screenPosition.Y = Y;

            AngleOfMove = UserUtilities.TurnToFace(screenPosition, destination, AngleOfMove, MoveSpeed);
            X += (int)(Math.Cos(AngleOfMove) * 10);
            Y += (int)(Math.Sin(AngleOfMove) * 10);
            // Four more pixels are added once the target lies inside the 256 by 256 area around
            // the bonus, so a heading of 0 gives 14 pixels that step.
            if (AspirationCollisionBoxAccelerated.Contains(destinationPoint))
            {
                X += (int)(Math.Cos(AngleOfMove) * 4);
                Y += (int)(Math.Sin(AngleOfMove) * 4);
            }
        }
        /// <summary>
        /// Integer overload with the same steps as the float one.
        /// </summary>
        public void GoToPlace(int toX, int toY)
        {
            destination.X = toX;
            destination.Y = toY;

            destinationPoint.X = toX;
            destinationPoint.Y = toY;

            screenPosition.X = X;
            screenPosition.Y = Y;

            AngleOfMove = UserUtilities.TurnToFace(screenPosition, destination, AngleOfMove, MoveSpeed);
            X += (int)(Math.Cos(AngleOfMove) * 10);
            Y += (int)(Math.Sin(AngleOfMove) * 10);
            if (AspirationCollisionBoxAccelerated.Contains(destinationPoint))
            {
                X += (int)(Math.Cos(AngleOfMove) * 4);
                Y += (int)(Math.Sin(AngleOfMove) * 4);
            }
        }

        /// <summary>
        /// One shared rectangle backs all three box properties; Rectangle is a struct, so each
        /// getter returns its own copy and a later read does not change an earlier result.
        /// </summary>
        Rectangle cBox = new Rectangle(0, 0, 0, 0);
        public Rectangle AspirationCollisionBoxBig
        {
            get
            {
                cBox.X = (int)(X) - 256;
                cBox.Y = (int)(Y) - 256;

                cBox.Width = 512;
                cBox.Height = 512;
                return cBox;
            }
        }
        public Rectangle AspirationCollisionBoxAccelerated
        {
            get
            {
                cBox.X = (int)(X) - 128;
                cBox.Y = (int)(Y) - 128;

                cBox.Width = 256;
                cBox.Height = 256;
                return cBox;
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                cBox.X = (int)X - (iFrameWidth / 2) - 2;
                cBox.Y = (int)Y - (iFrameHeight / 2) - 2;

                cBox.Width = this.iFrameWidth + 4;
                cBox.Height = this.iFrameHeight + 4;
                return cBox;
            }
        }

        public void Activate(float x, float y)
        {
            this.selectedPlayer = 0;
            this.iCurrentFrame = 0;
            this.X = x;
            this.Y = y;
            bActive = true;
        }

        public void Reset()
        {
            this.selectedPlayer = 0;
            this.iCurrentFrame = 0;
            bActive = false;
        }

        public LevelBonus(Texture2D texture1)
        {
            texture = texture1;
            iFrameHeight = texture.Height;
            // The texture is a horizontal strip of 16 equal frames, e.g. 1024 pixels wide gives
            // 64-pixel frames.
            iFrameWidth = texture.Width / iFrameCount;
            // A new bonus starts active; Reset and Activate switch it off and on later.
            bActive = true;
        }

        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (bActive)
            {
                sb.Draw(texture, new Vector2(X + cameraX, Y), GetSourceRect(), Color.White,
                MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2),
                1.0f, SpriteEffects.None, 0f);
            }
        }
        /// <summary>
        /// Shadow pass: the X argument replaces the field, and the sprite is shifted 60 pixels
        /// right and down and drawn in translucent black.
        /// </summary>
        public void Draw(SpriteBatch sb, float X, float cameraX)
        {
            if (bActive)
            {
                sb.Draw(texture, new Vector2(X + cameraX + 60, Y + 60), GetSourceRect(), new Color(0, 0, 0, 90),
                MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2),
                1.0f, SpriteEffects.None, 0f);
            }
        }

        public void Update(GameTime gameTime, int GameWidth, int GameHeight)
        {
            if (bActive)
            {
                fElapsed = fElapsed + (float)gameTime.ElapsedGameTime.TotalSeconds;
                
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (!SideScroll)
                    this.Y++;
                else
                    this.X--;

                // Spin rises one degree per Update, wrapping from 360 back to 1.
                fRotation++;
                if (fRotation == 360)
                {
                    fRotation = 1;
                }

                // The frame advances once more than 0.05 s has built up; stepping to 16 wraps
                // straight back to 0 in the same call, so frames 0..15 cycle.
                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0f;
                    }

                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0f;
                    }
                }

                // Leaving the screen only deactivates the bonus; X and Y stay where they were
                // until the next Activate.
                if (Y > GameHeight)
                {
                    Reset();
                }
                if (Y < -128)
                {
                    Reset();
                }
                if (X < -128)
                {
                    Reset();
                }
                if (X > GameWidth)
                {
                    Reset();
                }
            }
        }
    }
}
