/*
 * A reusable enemy projectile. A firing method places it, records its path code and colour mode,
 * clears its hit flags and switches it on. After that, Update moves it and Draw renders it until
 * Update switches it off at the play-area limits. Paths 1 to 4 move along one axis, and paths 5
 * and 6 move along spotlightAngle, which the seven-argument firing methods aim at the target
 * point. Draw pairs the bullet sprite with a tinted glow, both scaled by the AlphaMover pulse that
 * Update advances.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Overdriven_Reloaded
{
    public class EnemyBulletGreen
    {
        // Position       
        public float X;
        public float Y;

        private float fAnimationTimer = 0;
        public float fAnimationTimerDelay = 0.1f;
        float iDestX;
        float iDestY;

        Rectangle bBox = new Rectangle(0, 0, 0, 0);
        Rectangle bBoxCounter = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Static, so every bullet shares them. Draw overwrites them with the size of whichever
        /// texture was drawn last, and they stay 0 until the first Draw.
        /// </summary>
        public static int Width;
        public static int Height;

        /// <summary>
        /// Used as a radian step by TurnToFace; a half turn lets one call turn the angle all the way
        /// to the target.
        /// </summary>
        private const float SpotlightTurnSpeed = MathHelper.Pi;
        /// <summary>
        /// Read as radians by Update and Draw, though it starts at 90.
        /// </summary>
        public float spotlightAngle = 90.0f;
        bool bActive;
        bool bRotate;
        private float fRotation = 0;
        float fElapsed;       
        /// <summary>
        /// Path code read by Update: 1 moves toward growing Y, 2 toward smaller Y, 3 left, 4 right,
        /// and 5 and 6 along spotlightAngle. Any other value leaves the bullet where it is.
        /// </summary>
        int BulletTrajectoire = 1;
        float fUpdateInterval = 0.001f;

        /// <summary>
        /// Pulse value that Update steps by 15 on every call, not per second. Draw turns it into
        /// the sprite and glow scales.
        /// </summary>
        int AlphaMover = 20; 
        int AlphaMoverSens = 1;

        Vector2 vectorPlace = new Vector2(0f, 0f);

        /// <summary>
        /// Distance per movement step. Paths 1 to 4 move iSpeed * 3 / 4 in integer math, so 18
        /// gives 13. Path 5 moves Speed / 3 (6) and path 6 moves Speed / 2 (9) along
        /// spotlightAngle.
        /// </summary>
        public int iSpeed = 18;
        public float iScale = 1f;

        Color color = new Color(125, 0, 125, 110);

        public bool SideScroll;
        /// <summary>
        /// When true, Draw turns the bullet sprite to spotlightAngle less a quarter turn instead of
        /// using the fixed path rotation.
        /// </summary>
        public bool Focusing;
        public bool IsViolet;

        /// <summary>
        /// Clears entries 0 to 3 of HasGivenHitToPlayer. Every firing method calls it first, so a
        /// reused bullet starts with those records cleared.
        /// </summary>
        private void ResetAllHasGivenHitToPlayer()
        {
            HasGivenHitToPlayer[0] = false;
            HasGivenHitToPlayer[1] = false;
            HasGivenHitToPlayer[2] = false;
            HasGivenHitToPlayer[3] = false;
        }

        public Color Tint = Color.Green;

        public bool[] HasGivenHitToPlayer = new bool[5];

        private static Random rndGen = new Random();  

        public EnemyBulletGreen()
        {
            X = 0;
            Y = 0;
            bActive = false;
            Focusing = false;
            IsViolet = false;
        }

        /// <summary>
        /// Turns currentAngle toward the direction from position to faceThis by at most turnSpeed
        /// and wraps the result into -pi..pi. The wrapped difference already lies within -pi..pi,
        /// so a turnSpeed of Pi never limits the turn. The result is therefore the exact aim angle:
        /// from (0,0) toward (0,10) it gives pi/2 whatever the current angle.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            //the vector that we want to face
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            //the angle we want to face
            float desiredAngle = (float)Math.Atan2(y, x);

            //the difference between our current angle and the desired angle
            float difference = WrapAngle(desiredAngle - currentAngle);

            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed); //clamp that between our max speed

            //so we don't go over 360
            return WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// Adds or subtracts whole turns until the angle lies within -pi..pi, so 4 becomes about
        /// -2.28. Each pass moves one turn, so a value of 90 takes 14 passes to reach about 2.04.
        /// </summary>
        private static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;

        }

        /// <summary>
        /// Square of side 8 * iScale centred on (X, Y) and truncated to whole pixels. At scale 1.5
        /// and X = 100 it starts at 94 and is 12 wide.
        /// </summary>
        public Rectangle BoundingBox()
        {
            bBox.X = (int)(X - (4 * iScale));
            bBox.Y = (int)(Y - (4 * iScale));
            bBox.Width = (int)(8 * iScale);
            bBox.Height = (int)(8 * iScale);
            return bBox;
        }

        /// <summary>
        /// Square on the same centre with three times the side of BoundingBox. At scale 1 and X =
        /// 100 it spans 88 to 112.
        /// </summary>
        public Rectangle BoundingBoxCounter()
        {
            bBoxCounter.X = (int)(X - (12 * iScale));
            bBoxCounter.Y = (int)(Y - (12 * iScale));
            bBoxCounter.Width = (int)(24 * iScale);
            bBoxCounter.Height = (int)(24 * iScale);
            return bBoxCounter;
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public bool IsRotating
        {
            get { return bRotate; }
            set { bRotate = value; }
        }

        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }     

        /// <summary>
        /// Fires as path 1 and leaves spotlightAngle unchanged. fRotation is not set here; Update
        /// puts it back to 0 on its first movement step.
        /// </summary>
        public void Fire(float x, float y, float DestX, float DestY, float Scale)
        {
            ResetAllHasGivenHitToPlayer();
            X = x;
            Y = y;
            iDestX = DestX;
            iDestY = DestY;
            bActive = true;
            iScale = Scale;
            BulletTrajectoire = 1;
            Focusing = false;
            IsViolet = false;
            Tint = Color.Green;
        }

        /// <summary>
        /// Trajectoire 1 to 4 sets a fixed sprite rotation in degrees, which is then added to the aim
        /// angle; other values add none.
        /// </summary>
        public void Fire(float x, float y, float DestX, float DestY, float Scale, int Trajectoire, bool Focus)
        {
            ResetAllHasGivenHitToPlayer();
            X = x;
            Y = y;
            iDestX = DestX;
            iDestY = DestY;
            bActive = true;
            Focusing = Focus;
            IsViolet = false;
            iScale = Scale;
            BulletTrajectoire = Trajectoire;
            fRotation = 0;
            // Only paths 1 to 4 get a fixed rotation. For 5 and 6 it stays 0, so nothing is added
            // below and the bullet flies straight at the target.
            if (BulletTrajectoire == 1)
            {
                fRotation = 0;
            }
            if (BulletTrajectoire == 2)
            {
                fRotation = 180;
            }
            if (BulletTrajectoire == 3)
            {
                fRotation = -90;
            }
            if (BulletTrajectoire == 4)
            {
                fRotation = 90;
            }
            // Turns from the last stored angle, as far as the target.
            spotlightAngle = TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, SpotlightTurnSpeed);
            // For paths 1 to 4 this adds the sprite rotation to the aim angle, so path 4 adds
            // pi/2. Update moves those paths along an axis, so the shifted angle shows only when
            // Draw uses Focusing.
            spotlightAngle = spotlightAngle + MathHelper.ToRadians(fRotation);
            Tint = Color.Green;
        }

        /// <summary>
        /// Same set-up as the seven-argument Fire, but IsViolet makes Draw use the pink texture and
        /// the violet glow.
        /// </summary>
        public void FireViolet(float x, float y, float DestX, float DestY, float Scale, int Trajectoire, bool Focus)
        {
            ResetAllHasGivenHitToPlayer();
            X = x;
            Y = y;
            iDestX = DestX;
            iDestY = DestY;
            bActive = true;
            Focusing = Focus;
            IsViolet = true;
            iScale = Scale;
            BulletTrajectoire = Trajectoire;
            fRotation = 0;
            if (BulletTrajectoire == 1)
            {
                fRotation = 0;
            }
            if (BulletTrajectoire == 2)
            {
                fRotation = 180;
            }
            if (BulletTrajectoire == 3)
            {
                fRotation = -90;
            }
            if (BulletTrajectoire == 4)
            {
                fRotation = 90;
            }
            spotlightAngle = TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, SpotlightTurnSpeed);
            spotlightAngle = spotlightAngle + MathHelper.ToRadians(fRotation);
            Tint = Color.Purple;
        }
               
        /// <summary>
        /// Does nothing while inactive. Otherwise it advances the pulse and takes at most one
        /// movement step, because fElapsed is zeroed rather than reduced. It then switches the
        /// bullet off once the uncorrected centre leaves Y 0..GameHeight or X -512..2048.
        /// </summary>
        public void Update(GameTime gameTime, int GameWidth, int GameHeight)
        {
            if (bActive)
            {

                // Reverses the pulse at its ends: from 20 it climbs 35, 50 up to 245 and then 260,
                // then falls back to 20. The peak is 260, not 255.
                if (AlphaMover <= 20)
                {
                    AlphaMoverSens = 15;
                }
                if (AlphaMover >= 255)
                {
                    AlphaMoverSens = -15;
                }
                AlphaMover = AlphaMover + AlphaMoverSens;
                

                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += elapsed;
                if (fAnimationTimer > fAnimationTimerDelay)
                {            
                    fAnimationTimer = 0;
                }
                
                if (fElapsed > fUpdateInterval)
                {
                    fElapsed = 0;

                    if (BulletTrajectoire == 1)
                    {
                        // Integer division truncates, so any iSpeed below 2 does not move the
                        // bullet at all.
                        Y += iSpeed * 3 / 4;
                        fRotation = 0;
                    }
                    if (BulletTrajectoire == 2)
                    {
                        Y -= iSpeed * 3 / 4;
                        fRotation = 180;
                    }
                    if (BulletTrajectoire == 3)
                    {
                        X -= iSpeed * 3 / 4;
                        fRotation = -90;
                    }
                    if (BulletTrajectoire == 4)
                    {
                        X += iSpeed * 3 / 4;
                        fRotation = 90;
                    }
                    if (BulletTrajectoire == 5)
                    {
                        // Math.Cos returns a double, so this division is not truncated. Speed 18
                        // moves 6 pixels per step, and positive angles turn toward growing Y.
                        X += (float)(Math.Cos(spotlightAngle) * Speed / 3);
                        Y += (float)(Math.Sin(spotlightAngle) * Speed / 3);
                    }
                    if (BulletTrajectoire == 6)
                    {
                        X += (float)(Math.Cos(spotlightAngle) * Speed / 2);
                        Y += (float)(Math.Sin(spotlightAngle) * Speed / 2);
                    }
                }

                if (Y > GameHeight)
                {
                    bActive = false;
                }
                else if (Y < 0)
                {
                    bActive = false;
                }
                else if (X < -512)
                {
                    bActive = false;
                }
                else if (X > 2048)
                {
                    bActive = false;
                }
            }
        }

        /// <summary>
        /// Draws nothing while inactive. Otherwise it draws the bullet texture and then the glow,
        /// both centred on (X + cameraX, Y). The pulse scales the bullet from about 0.91 to 1.07
        /// and the glow from about 1.02 to 1.24.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dTextureGreen, Texture2D t2dTexturePink, Texture2D BulletLight, float cameraX)
        {
            if (bActive == true)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;

                if (IsViolet == true)
                {
                    Width = t2dTexturePink.Width;
                    Height = t2dTexturePink.Height;
                    // A focusing bullet faces its flight direction, while its glow keeps the fixed
                    // path rotation.
                    if (Focusing == true)
                    {
                        spriteBatch.Draw(t2dTexturePink, vectorPlace, new Rectangle(0, 0, t2dTexturePink.Width, t2dTexturePink.Height), Color.White, spotlightAngle - MathHelper.ToRadians(90f), new Vector2(t2dTexturePink.Width / 2, t2dTexturePink.Height / 2), 0.90f + AlphaMover / 1500f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), color, MathHelper.ToRadians(fRotation), new Vector2(BulletLight.Width / 2, BulletLight.Height / 2), 1.0f + AlphaMover / 1100f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dTexturePink, vectorPlace, new Rectangle(0, 0, t2dTexturePink.Width, t2dTexturePink.Height), Color.White, MathHelper.ToRadians(fRotation), new Vector2(t2dTexturePink.Width / 2, t2dTexturePink.Height / 2), 0.90f + AlphaMover / 1500f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), color, MathHelper.ToRadians(fRotation), new Vector2(BulletLight.Width / 2, BulletLight.Height / 2), 1.0f + AlphaMover / 1100f, SpriteEffects.None, 0f);
                    }
                }
                else
                {
                    Width = t2dTextureGreen.Width;
                    Height = t2dTextureGreen.Height;
                    if (Focusing == true)
                    {
                        spriteBatch.Draw(t2dTextureGreen, vectorPlace, new Rectangle(0, 0, t2dTextureGreen.Width, t2dTextureGreen.Height), Color.White, spotlightAngle - MathHelper.ToRadians(90f), new Vector2(t2dTextureGreen.Width / 2, t2dTextureGreen.Height / 2), 0.90f + AlphaMover / 1500f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), new Color(0, 255, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(BulletLight.Width / 2, BulletLight.Height / 2), 1.0f + AlphaMover / 1100f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dTextureGreen, vectorPlace, new Rectangle(0, 0, t2dTextureGreen.Width, t2dTextureGreen.Height), Color.White, MathHelper.ToRadians(fRotation), new Vector2(t2dTextureGreen.Width / 2, t2dTextureGreen.Height / 2), 0.90f + AlphaMover / 1500f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(BulletLight, vectorPlace, new Rectangle(0, 0, BulletLight.Width, BulletLight.Height), new Color(0, 255, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(BulletLight.Width / 2, BulletLight.Height / 2), 1.0f + AlphaMover / 1100f, SpriteEffects.None, 0f);
                    }
                    
                }
            }
        }

    }
}
