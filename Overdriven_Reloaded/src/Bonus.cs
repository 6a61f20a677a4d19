/*
 * This is a falling bonus pickup drawn from a horizontal strip of 16 frames. Each Update it speeds
 * up, falls, spins and steps its animation, and it parks itself inactive once it leaves the play
 * area. GoToPlace can also steer it toward a point, one fixed step per call. All three box getters
 * rewrite the same cBox field and return it by value, so a box already returned is not changed by
 * later getter calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Overdriven_Reloaded
{
    public class Bonus
    {
        Texture2D texture;
        public float X;
        public float Y;
        int iFrameHeight;
        int iFrameWidth;
        /// <summary>
        /// The texture width is split into this many equal frames, so a 512-pixel-wide texture
        /// gives 32-pixel frames.
        /// </summary>
        int iFrameCount = 16;
        int iCurrentFrame;
        const float MoveSpeed = 1;
        bool bActive;
        public float AngleOfMove = 90;
        public bool SideScroll = false;
        private float fFrameRate = 0.05f;
        float fRotation;
        private float fAnimationTimer;
        public float speed = 1.0f;
        public int selectedPlayer = 0;
        Vector2 destination = new Vector2(0, 0);
        Point destinationPoint = new Point(0, 0);
        Vector2 screenPosition = new Vector2(0, 0);
        Rectangle cBox = new Rectangle(0, 0, 0, 0);
        public bool IsActive { get { return bActive; } set { bActive = value; } }

        public void GoToPlace(float toX, float toY)
        {
            destination.X = toX;
            destination.Y = toY;
            destinationPoint.X = (int)toX;
            destinationPoint.Y = (int)toY;
            screenPosition.X = X;
            screenPosition.Y = Y;
            // The returned angle goes straight into Math.Cos and Math.Sin, so it is used as
            // radians.
            AngleOfMove = UserUtilities.TurnToFace(screenPosition, destination, AngleOfMove, MoveSpeed);
                        
            // Each call moves the bonus 10 units along the new heading, whatever the distance to
            // the target.
            X += (float)(Math.Cos(AngleOfMove) * 10);
            Y += (float)(Math.Sin(AngleOfMove) * 10);

            // The accelerated box is 256 square and centred on the position after the step. If the
            // target lies within 128 units on both axes, the call moves 4 more, for 14 in all.
            if (AspirationCollisionBoxAccelerated.Contains(destinationPoint))
            {
                X += (float)(Math.Cos(AngleOfMove) * 4);
                Y += (float)(Math.Sin(AngleOfMove) * 4);
            }
        }
        /// <summary>
        /// This overload does the same as the float one but needs no truncation for
        /// destinationPoint.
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

            X += (float)(Math.Cos(AngleOfMove) * 10);
            Y += (float)(Math.Sin(AngleOfMove) * 10);

            if (AspirationCollisionBoxAccelerated.Contains(destinationPoint))
            {
                X += (float)(Math.Cos(AngleOfMove) * 4);
                Y += (float)(Math.Sin(AngleOfMove) * 4);
            }
        }                

        /// <summary>
        /// A 512-square box centred on (X, Y), twice the size of the accelerated box.
        /// </summary>
        public Rectangle AspirationCollisionBoxBig
        {
            get
            {
                cBox.X = (int)X - 256;
                cBox.Y = (int)Y - 256;
                cBox.Width = 512;
                cBox.Height = 512;                
                return cBox;                
            }
        }
        public Rectangle AspirationCollisionBoxAccelerated
        {
            get
            {
                cBox.X = (int)X - 128;
                cBox.Y = (int)Y - 128;
                cBox.Width = 256;
                cBox.Height = 256;
                return cBox;
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                // The frame-sized box anchored at (X, Y) is padded by 16 on each side. A 32x32
                // frame gives a 64x64 box from (X-16, Y-16).
                cBox.X = (int)X - 16;
                cBox.Y = (int)Y - 16;
                cBox.Width = iFrameWidth+32;
                cBox.Height = iFrameHeight+32;
                return cBox;
            }
        }
        public void Activate(float x, float y) 
        {
            // fAnimationTimer and fRotation are not cleared, so spin and frame timing carry over
            // from the last use.
            selectedPlayer = 0;
            iCurrentFrame = 0;
            X = x;
            Y = y;
            bActive = true;
            speed = 1;
        }
        public void Reset()
        {
            selectedPlayer = 0;
            iCurrentFrame = 0;
            // The bonus is parked just outside the left and top bounds that Update checks.
            X = -128;
            Y = -128;
            bActive = false;
            speed = 1;
            vectorPlace.X = -100;
            vectorPlace.Y = -100;
        }

        Rectangle sourceRect = new Rectangle(0, 0, 0, 0);        
        Vector2 origin = new Vector2(0, 0);
        Vector2 vectorPlace = new Vector2(-100, -100);
        Color shadowColor = new Color(0,0,0,90);
        Vector2 vectorPlaceShadow = new Vector2(0, 0);
        public Bonus(Texture2D texture1)
        {
            texture = texture1;
            iFrameHeight = texture.Height;
            iFrameWidth = texture.Width / iFrameCount;
            origin.X = iFrameWidth / 2;
            origin.Y = iFrameHeight / 2;
            vectorPlace.X = -100;
            vectorPlace.Y = -100;
            // A new bonus starts active at (0, 0) until Activate or Reset places it.
            bActive = true;
        }
        public Rectangle GetSourceRect()
        {
            // Only X selects the frame and Y stays 0, so the strip must be a single row.
            sourceRect.X = iFrameWidth * iCurrentFrame;
            sourceRect.Width = iFrameWidth;
            sourceRect.Height = iFrameHeight;            
            return sourceRect;
        }

        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (bActive)
            {                
                // The camera offset applies to X only, and the origin centres the frame on the
                // position.
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;
                sb.Draw(texture, vectorPlace, GetSourceRect(), Color.White,
                    MathHelper.ToRadians(fRotation), origin, 1.0f, SpriteEffects.None, 0);
            }
        }
        public void DrawShadows(SpriteBatch sb, float cameraX,  float ShadowDeplacementX, float ShadowDeplacementY)
        {
            if (bActive)
            {
                // The shadow moves by half the horizontal displacement and the full vertical one.
                // It is tinted translucent black with alpha 90.
                vectorPlaceShadow.X = X + cameraX + ShadowDeplacementX / 2;
                vectorPlaceShadow.Y = Y + ShadowDeplacementY;
                sb.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor,
                    MathHelper.ToRadians(fRotation), origin, 1.0f, SpriteEffects.None, 0);
            }
        }
        public void Update(int GameWidth, int GameHeight, float elapsed)
        {           
            if (bActive)
            {
                fAnimationTimer += elapsed;
                speed += 0.02f;
                // Speed grows by 0.02 per update but is truncated, so the fall stays 1 pixel per
                // update until the 50th update brings speed to 2.
                Y += (int)speed;
                fRotation += 1;
                // Rotation is in degrees, one per update, and wraps from 360 back to 1.
                if (fRotation == 360) { fRotation = 1; }

                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0;
                    }
                    // When the frame reaches 16 it drops to 0 in the same pass, so GetSourceRect
                    // never reads past the strip.
                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0;
                    }
                }

                // Bounds are checked after the move in world X, with no camera offset. Leaving by
                // more than 128 on the left or top, or past the width or height, resets the bonus.
                if (Y > GameHeight)
                {
                    Reset();
                }
                else if (Y < -128)
                {
                    Reset();
                }
                else if (X < -128)
                {
                    Reset();
                }
                else if (X > GameWidth)
                {
                    Reset();
                }
            }
        }
    }
}
