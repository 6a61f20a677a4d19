/*
 * A switch that flips between on and off as damage is dealt to it. Generate or GenerateAfterSlot
 * activates it at a start position. Update then moves it by Speed, bobs its arrow, recolours it
 * from IsOn and calls Reset once it leaves the play area. VerifyPolarity drains Life and flips
 * IsOn each time Life runs out, and DrawAdditive shows the remaining Life as the size of the
 * light. DrawOpaque and DrawAdditive each draw only while IsActive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class GPEButton
    {
        /// <summary>
        /// Shared by every instance; Life starts at this value and is refilled to it on each toggle
        /// and on Reset.
        /// </summary>
        static float maxLife = 500;

        Texture2D t2dInterrupteurBase;
        Texture2D t2dInterrupteurColoredPart;
        Texture2D t2dLight;
        Texture2D ArrowDown;
        SpriteFont Sf1;

        public float X;
        public float Y;
        int iFrameWidth;
        int iFrameHeight;
        /// <summary>
        /// Vertical offset of the arrow in pixels; Update walks it between -5 and 5, one step at a
        /// time in the direction held by MoverSens.
        /// </summary>
        public int Mover;
        public float Speed;

        public bool SideScroll;
        public bool IsActive;
        public float Life = maxLife;
        public bool IsOn;

        Color ActivationColor = Color.Red;
        Color SmallGreen = new Color(0, 255, 0, 155);
        Color SmallRed = new Color(255, 0, 0, 155);


        /// <summary>
        /// The array needs at least four textures, in the order base, coloured part, light, arrow.
        /// The frame size is taken from the base texture and is used for drawing and for both
        /// boxes.
        /// </summary>
        public GPEButton(Texture2D[] textures,SpriteFont sf)
        {
            t2dInterrupteurBase = textures[0];
            t2dInterrupteurColoredPart = textures[1];
            t2dLight = textures[2];
            ArrowDown = textures[3];
            Sf1 = sf;

            iFrameWidth = t2dInterrupteurBase.Width;
            iFrameHeight = t2dInterrupteurBase.Height;
        }


        /// <summary>
        /// In top-down mode the button starts 128 pixels right of x at Y = -436, above the visible
        /// area. In side-scroll mode x is used as a vertical position: X is placed 512 past
        /// GameWidth and Y = x - 196, so x = 300 gives Y = 104.
        /// </summary>
        public void GenerateAfterSlot(float x, int GameWidth)
        {
            IsActive = true;

            if (!SideScroll)
            {
                X = x + 64 + 64;
                Y = -512+76;
            }
            else
            {
                X = GameWidth+512;
                Y = x + 84 - 280;
            }
        }

        /// <summary>
        /// The parameter X hides the field, so the field is reached through this. In top-down mode
        /// the button's own X is the argument shifted by 64.
        /// </summary>
        public void Generate(float X, int GameWidth, GameManager gameManager)
        {
            IsActive = true;
            
            if (!SideScroll)
            {
                this.X = X + 64;
                Y = -512 + 76;
            }
            else
            {
                this.X = GameWidth + 512;
                // Here X is still the parameter, the given position.
                Y = X + 84 - 280;
            }
        }

        /// <summary>
        /// Damage builds up until Life reaches zero or below, then IsOn flips and Life is refilled;
        /// damage beyond what was left is dropped. Example: Life 100 and Damage 150 give -50, so
        /// the state flips and Life becomes 500.
        /// </summary>
        public void VerifyPolarity(int Damage,GameManager gameManager)
        {
            Life -= Damage;
            if (Life <= 0)
            {
                if (IsOn)
                {
                    IsOn = false;
                    Life = maxLife;
                }
                else
                {
                    IsOn = true;
                    Life = maxLife;
                }
            }
        }

        public void Reset()
        {
            IsOn = false;
            IsActive = false;
            Life = maxLife;
        }

        #region Properties

        /// <summary>
        /// In side-scroll mode width and height are swapped, while the offsets from the centre
        /// still use the unswapped halves.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (!SideScroll)
                {
                    return new Rectangle((int)X - iFrameWidth / 2,
                                         (int)Y - iFrameHeight / 2,
                                         iFrameWidth + 0, iFrameHeight + 0);
                }
                else
                {
                    return new Rectangle((int)X - iFrameWidth / 2,
                                         (int)Y - iFrameHeight / 2,
                                         iFrameHeight + 0, iFrameWidth + 0);
                }
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                if (!SideScroll)
                {
                    return new Rectangle((int)X - iFrameWidth / 2,
                                         (int)Y - iFrameHeight / 2,
                                         iFrameWidth + 0, iFrameHeight + 0);
                }
                else
                {
                    return new Rectangle((int)X - iFrameWidth / 2,
                                         (int)Y - iFrameHeight / 2,
                                         iFrameHeight + 0, iFrameWidth + 0);
                }
            }
        }

        #endregion

        /// <summary>
        /// cameraX shifts only the horizontal position. The arrow is drawn at half scale above the
        /// button and raised by Mover. str is centred horizontally 100 pixels above the button's
        /// centre.
        /// </summary>
        public void DrawOpaque(SpriteBatch spriteBatch, string str, float cameraX)
        {
            if (IsActive)
            {
                
               spriteBatch.Draw(t2dInterrupteurBase, new Vector2(X +cameraX, Y), new Rectangle(0, 0, iFrameWidth, iFrameHeight), Color.White, MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1, 0, 0);
               spriteBatch.Draw(t2dInterrupteurColoredPart, new Vector2(X +cameraX, Y), new Rectangle(0, 0, iFrameWidth, iFrameHeight), ActivationColor, MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1, 0, 0);
               spriteBatch.Draw(ArrowDown, new Vector2(X + cameraX, Y - ArrowDown.Height / 2 - Mover), new Rectangle(0, 0, ArrowDown.Width, ArrowDown.Height), Color.White, MathHelper.ToRadians(0), new Vector2(ArrowDown.Width / 2, ArrowDown.Height / 2), 0.5f, 0, 0);
               spriteBatch.DrawString(Sf1, str, new Vector2(X + cameraX - (int)Sf1.MeasureString(str).X / 2, Y - 100), Color.White);
            }
        }

        public void DrawAdditive(SpriteBatch spriteBatch, float cameraX)
        {
            if (IsActive)
            {
                // The scale is twice the share of Life left: full Life gives 2 and Life 250 gives
                // 1, so the light shrinks as damage builds toward the next toggle.
                spriteBatch.Draw(t2dLight, new Vector2(X +cameraX, Y-24), new Rectangle(0, 0, t2dLight.Width, t2dLight.Height), ActivationColor, MathHelper.ToRadians(0), new Vector2(t2dLight.Width / 2, t2dLight.Height / 2), (float)(Life / maxLife)*2, 0, 0);
                spriteBatch.Draw(t2dLight, new Vector2(X +cameraX, Y-24), new Rectangle(0, 0, t2dLight.Width, t2dLight.Height), ActivationColor, MathHelper.ToRadians(0), new Vector2(t2dLight.Width / 2, t2dLight.Height / 2), (float)(Life / maxLife)*2, 0, 0);
            }
        }

        public void Update()
        {
            // The colour follows IsOn even while the button is inactive.
            if (IsOn)
            { ActivationColor = SmallGreen; }
            else
            { ActivationColor = SmallRed; }

            if (IsActive)
            {
                // Starting from 0 with MoverSens 1, Mover climbs to 5, then runs down to -5 and
                // back, a full cycle every 20 updates. The reversal depends on Mover landing
                // exactly on 5 or -5.
                if (Mover == 5)
                {
                    MoverSens = -1;
                }
                else if (Mover == -5)
                {
                    MoverSens = 1;
                }
                Mover += MoverSens;
                // Only Y moves here; X keeps the value Generate gave it unless a caller changes
                // it.
                Y += Speed;

                // Leaving -512..1024 vertically or -512..1792 horizontally deactivates the button.
                // The tests are strict, so a side-scroll start X of 1792 (GameWidth 1280) stays
                // active.
                if (Y > 1024)
                {
                    Reset();
                }

                if (Y < -512)
                {
                    Reset();
                }

                if (X < -512)
                {
                    Reset();
                }

                if (X > 1792)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// Direction of each Mover step, +1 or -1; Update flips it at the ends of the range.
        /// </summary>
        public int MoverSens = 1;
    }
}
