/*
 * A 128-pixel block obstacle: Generate sets its texture, type and off-screen spawn point and marks
 * it active, Update moves it by Speed and keeps CollisionBox centred on X,Y, and Draw paints the
 * frame twice with two tints taken from MenuBarAlpha. Types 1 and 2 also slide it sideways back
 * and forth through the MovingInitX offset. The block leaves play through Reset once it moves
 * outside a fixed area around the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class LazerBlock
    {
        Texture2D texture;

        public float X;
        public float Y;
        public float Speed;
        
        public float MovingInitX;
        public float MovingInitY;
        public float MovingDestX = 128;
        public float MovingDestY = 128;
        
        public bool SideScroll;

        public bool IsActive;

        public int Type;

        private int iFrameWidth = 128;
        private int iFrameHeight = 128;

        /// <summary>
        /// Step sign for the sideways sweep, flipped at each end; both sweep types read and change
        /// this one field.
        /// </summary>
        public int XDirection = 1;
        public int YDirection = -1;

        public Rectangle CollisionBox = new Rectangle(0, 0, 0, 0);

        public Vector2 vectorPlace = new Vector2(0, 0);
        public Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        public Vector2 origin = new Vector2(0, 0);

        Color color = new Color(0, 0, 0);
        Color color2 = new Color(0, 0, 0);

        public LazerBlock()
        {
        }

        /// <summary>
        /// The X parameter shadows the field; it is adjusted locally and then stored in this.X along
        /// with Y, Type, texture and IsActive.
        /// </summary>
        public void Generate(float X, Texture2D texture1, int GameWidth, int type)
        {
            this.texture = texture1;
            this.Type = type;
            this.IsActive = true;
            // Vertical mode shifts the spawn X right by 64 and starts the block 512 pixels above
            // the top edge.
            if (!SideScroll)
            {
                X += 64;
                this.Y = -512;
            }
            else
            {
                // In side-scroll mode Y is taken from the spawn X before it is replaced, e.g. a
                // spawn X of 600 gives Y = 600 + 64 - 280 = 384.
                this.Y = X + 64 - 280;
                X = GameWidth + 512;
            }
            this.X = X;
        }

        public void Reset()
        {
            IsActive = false;
        }

        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, float MenuBarAlpha, float cameraX)
        {
            vectorPlace.X = X + cameraX;
            vectorPlace.Y = Y;
            // MenuBarAlpha is cast to byte, so it is meant to lie in 0..255; at 0 this tint is
            // (255,0,0) and at 255 it is (0,255,255).
            color.R = (byte)(255f - MenuBarAlpha);
            color.G = (byte)MenuBarAlpha;
            color.B = (byte)MenuBarAlpha;
            color.A = (byte)250;
            spriteBatch.Draw(texture, vectorPlace, sourceRect, color, MathHelper.ToRadians(0), origin, 1f, SpriteEffects.None, 0f);
            color2.R = (byte)MenuBarAlpha;
            color2.G = (byte)(MenuBarAlpha / 2f);
            color2.B = (byte)MenuBarAlpha;
            color2.A = (byte)250;
            spriteBatch.Draw(texture, vectorPlace, sourceRect, color2, MathHelper.ToRadians(0), origin, 1f, SpriteEffects.None, 0f);
        }

        public void Update(int GameWidth, int GameHeight)
        {
            float previousMovingInitX = MovingInitX;
            if (this.Type == 2)
            {
                // Type 2 sweeps between 0 and MovingDestX: from 0 with XDirection 1 it counts up
                // to 128, flips and steps back to 127, then counts down, and reaching 0 flips it
                // again, so after the start it stays within 1..127.
                if (MovingInitX < MovingDestX)
                {
                    MovingInitX += XDirection;
                }
                if (MovingInitX == MovingDestX)
                {
                    XDirection = -XDirection;
                    MovingInitX += XDirection;
                }
                if (MovingInitX == 0)
                {
                    XDirection = -XDirection;
                    MovingInitX += XDirection;
                }
            }
            else if (this.Type == 1)
            {
                // Type 1 mirrors this on the negative side: it subtracts XDirection, runs down to
                // -128, flips, and climbs back towards 0 where it flips again, so it stays within
                // -127..-1.
                if (MovingInitX > -128)
                {
                    MovingInitX -= XDirection;
                }
                if (MovingInitX == 0)
                {
                    XDirection = -XDirection;
                    MovingInitX -= XDirection;
                }
                if (MovingInitX == -128)
                {
                    XDirection = -XDirection;
                    MovingInitX -= XDirection;
                }
            }

            if (this.IsActive == true)
            {
                // MovingInitX is a sweep offset: the wall moves by its change each frame, so it
                // sweeps 128 px to one side and back.
                this.Y += Speed;
                if (!SideScroll)
                {
                    this.X += MovingInitX - previousMovingInitX;
                }
                else
                {
                    this.Y += MovingInitY;
                }

                // Frame size and origin are filled in here, so sourceRect has zero size until the
                // first active Update.
                sourceRect.Width = iFrameWidth;
                sourceRect.Height = iFrameHeight;

                origin.X = (iFrameWidth) / 2;
                origin.Y = (iFrameHeight) / 2;

                CollisionBox.X = (int)X - (iFrameWidth / 2);
                CollisionBox.Y = (int)Y - (iFrameHeight / 2);

                CollisionBox.Width = iFrameWidth;
                CollisionBox.Height = iFrameHeight;

                // With GameHeight 900 the block resets once Y passes 1200 (integer 900*4/3) or
                // drops below -900, or when X leaves -512..2048.
                if (Y > GameHeight * 4 / 3)
                {
                    Reset();
                }
                else if (Y < -GameHeight)
                {
                    Reset();
                }
                else if (X < -512)
                {
                    Reset();
                }
                else if (X > 2048)
                {
                    Reset();
                }

            }
        }
    }
}
