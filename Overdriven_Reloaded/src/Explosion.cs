/*
 * A pooled sprite-sheet explosion. An activation method places it and restarts the animation, and
 * Update advances one frame per 25 ms while moving it with the camera. Once the last frame has
 * played, Update calls Reset, which switches the explosion off. Activate and ActivateFixed choose
 * a random texture, rotation and scale. ShieldActivate and PlayerDeathActivate keep the texture
 * and rotation from the previous activation. Draw and DrawAdditive render the current frame
 * centred on the position.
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
    public class Explosion
    {
        /// <summary>
        /// Needs at least three textures, since ChosenType runs from 0 to 2. Each texture is a
        /// sheet of iFrameCount frames across and iLineNbr rows.
        /// </summary>
        private Texture2D[] Textures;

        int iFrameCount = 16;
        int iLineNbr = 1;
        Rectangle sourceRect = new Rectangle(0, 0, 0, 0);

        private static Random rndGen = new Random();
        int ChosenType;

        private float X;
        private float Y = -100;
        int iCurrentFrame1;
        int iLine;
        public int AlphaMove = 255;
        /// <summary>
        /// Tint for both draw methods. PlayerDeathActivate and Reset leave it unchanged, so it
        /// keeps whatever the last activation set.
        /// </summary>
        public Color cColor;
        private float fRotation;
        private float fTimer1;
        private float fAnimationTimerDelay = 25;
        public bool Colored;
        public bool IsLittle;
        public bool SideScroll;
        private float fScale = 1;
        public bool isFixed;
        public bool IsActive;

        Vector2 vectorPlace = new Vector2(0f, 0f);
        Vector2 origin = new Vector2(0f, 0f);

        public Explosion(Texture2D[] textures)
        {
            Textures = textures;
        }

        /// <summary>
        /// Cuts the current frame out of the sheet. With a 1024-pixel-wide texture each frame is 64
        /// wide, so frame 5 starts at X = 320. With one row it always spans the full height.
        /// </summary>
        public Rectangle GetSourceRect1()
        {
            sourceRect.X = (Textures[ChosenType].Width / iFrameCount) * iCurrentFrame1;
            sourceRect.Y = (Textures[ChosenType].Height / (iLineNbr)) * iLine;
            sourceRect.Width = (Textures[ChosenType].Width / iFrameCount);
            sourceRect.Height = (Textures[ChosenType].Height / iLineNbr);
            return sourceRect;
        }

        public void Activate(float x, float y)
        {
            isFixed = false;
            // Next's upper bound is exclusive, so this picks texture 0, 1 or 2.
            ChosenType = rndGen.Next(0, 3);
            X = x;
            Y = y;
            IsActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            iCurrentFrame1 = 0;
            iLine = 0;
            Colored = false;
            cColor = Color.White;
            fRotation = rndGen.Next(1, 360);
            // Next(3, 5) returns 3 or 4, giving a scale of about 1.33 or exactly 1; Draw multiplies
            // its base scale by this value.
            fScale = 4f / rndGen.Next(3, 5);
            IsLittle = false;

        }

        public void ActivateFixed(float x, float y)
        {
            isFixed = true;
            ChosenType = rndGen.Next(0, 3);
            X = x;
            Y = y;
            IsActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            iCurrentFrame1 = 0;
            iLine = 0;
            Colored = false;
            cColor = Color.White;
            fRotation = rndGen.Next(1, 360);
            fScale = 4f / rndGen.Next(3, 5);
            IsLittle = false;

        }

        /// <summary>
        /// Keeps the previous ChosenType, rotation and scale, so the texture depends on whichever
        /// activation came before.
        /// </summary>
        public void ShieldActivate(float x, float y, Color color)
        {
            isFixed = false;
            X = x;
            Y = y;
            IsActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            iCurrentFrame1 = 0;
            iLine = 0;
            Colored = true;
            cColor = color;
            IsLittle = true;

        }

        /// <summary>
        /// Uses the caller's scale but keeps the texture, rotation and cColor from the previous
        /// activation.
        /// </summary>
        public void PlayerDeathActivate(float x, float y, float EnteredScale)
        {
            isFixed = false;
            X = x;
            Y = y;
            IsActive = true;
            AlphaMove = 255;
            fTimer1 = 0;
            iCurrentFrame1 = 0;
            iLine = 0;
            Colored = false;
            IsLittle = false;
            fScale = EnteredScale;
        }

        public void Reset()
        {
            X = 0;
            Y = 0;
            IsActive = false;
            AlphaMove = 255;
            fTimer1 = 0;
            iCurrentFrame1 = 0;
            iLine = 0;
            Colored = false;
            IsLittle = false;
            isFixed = false;
        }

        /// <summary>
        /// Milliseconds is the whole-millisecond part of the elapsed time, so a 16.7 ms frame adds
        /// 16 and the first step comes on the second frame. The timer builds up even while
        /// inactive, but every activation zeroes it.
        /// </summary>
        public void Update(GameTime gametime, int CameraUnit)
        {
            float timer = gametime.ElapsedGameTime.Milliseconds;
            fTimer1 = fTimer1 + timer;

            if (IsActive)
            {
                if (!SideScroll)
                {
                    Y = Y + CameraUnit;
                }
                else
                {
                    X--;
                }
                // Only one frame advances per Update, because the timer is zeroed rather than
                // reduced.
                if (fTimer1 >= fAnimationTimerDelay)
                {
                    iCurrentFrame1 = iCurrentFrame1 + 1;
                    fTimer1 = 0;

                    // The frame counter passes 16 before wrapping, so frame 16 falls outside the
                    // sheet before the wrap; Reset happens once the last line has been shown.
                    if (iCurrentFrame1 > iFrameCount)
                    {
                        iLine = iLine + 1;
                        iCurrentFrame1 = 0;
                    }
                    // With iLineNbr at 1, this runs as soon as the first row wraps, so frames 0 to
                    // 16 play: 17 steps of at least 25 ms each.
                    if (iLine >= iLineNbr)
                    {
                        Reset();
                    }
                }

            }
        }

        /// <summary>
        /// The origin is the centre of one frame, so the explosion is centred on its position and
        /// rotates about it. The base scale is 2 times fScale.
        /// </summary>
        public void Draw(SpriteBatch sb, float camera_X)
        {
            if (IsActive)
            {
                if (isFixed)
                {
                    vectorPlace.X = X;
                }
                else
                {
                    vectorPlace.X = X + camera_X;
                }
                vectorPlace.Y = Y;

                origin.X = (Textures[ChosenType].Width / iFrameCount) / 2;
                origin.Y = (Textures[ChosenType].Height / iLineNbr) / 2;

                sb.Draw(Textures[ChosenType], vectorPlace, new Rectangle?(GetSourceRect1()), cColor, MathHelper.ToRadians(fRotation), origin, 2f * fScale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Same placement as Draw, but at 2.2 times fScale.
        /// </summary>
        public void DrawAdditive(SpriteBatch sb, float camera_X)
        {
            if (IsActive)
            {
                if (isFixed)
                {
                    vectorPlace.X = X;
                }
                else
                {
                    vectorPlace.X = X + camera_X;
                }
                vectorPlace.Y = Y;

                origin.X = (Textures[ChosenType].Width / iFrameCount) / 2;
                origin.Y = (Textures[ChosenType].Height / iLineNbr) / 2;

                sb.Draw(Textures[ChosenType], vectorPlace, new Rectangle?(GetSourceRect1()), cColor, MathHelper.ToRadians(fRotation), origin, 2.2f * fScale, SpriteEffects.None, 0);
            }
        }
    }
}
