using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Power-up dropped by a destroyed enemy: one icon per type over a pulsing light. It drifts
    /// down, or left when SideScroll is set, and can be steered toward a player.
    /// </summary>
    public class PowerUp
    {
        public const int TYPE_ENERGY = 0;
        public const int TYPE_1UP = 1;
        public const int TYPE_SUPERBOMB = 2;
        public const int TYPE_QUINT_FIRE = 3;
        public const int TYPE_WAVES_FIRE = 4;

        /// <summary>
        /// Icons indexed by TYPE_* value.
        /// </summary>
        Texture2D[] Textures = new Texture2D[5];
        Texture2D t2dLight;

        float X, Y;
        int iType;
        bool bActive;

        public bool SideScroll;
        public int selectedPlayer;

        float AngleOfMove = 90;
        const float MoveSpeed = 1f;
        Vector2 destination = new Vector2(0, 0);
        Point destinationPoint = new Point(0, 0);
        Vector2 screenPosition = new Vector2(0, 0);
        Vector2 vectorPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);
        Color shadowColor = new Color(0, 0, 0, 90);
        Rectangle cBox = new Rectangle(0, 0, 0, 0);

        public PowerUp(Game game)
        {
            ContentManager content = game.Content;
            Textures[TYPE_ENERGY] = content.Load<Texture2D>("Textures\\Powerups\\PowerUp");
            Textures[TYPE_1UP] = content.Load<Texture2D>("Textures\\Powerups\\1Up");
            Textures[TYPE_SUPERBOMB] = content.Load<Texture2D>("Textures\\Powerups\\FlashBomb");
            Textures[TYPE_QUINT_FIRE] = content.Load<Texture2D>("Textures\\Powerups\\QuintFire");
            Textures[TYPE_WAVES_FIRE] = content.Load<Texture2D>("Textures\\Powerups\\WavesFire");
            t2dLight = content.Load<Texture2D>("Textures\\Powerups\\BonusLightEffect");
            // Slots start free, so GeneratePowerUps can fill them.
            bActive = false;
        }

        public bool IsActive
        {
            get { return bActive; }
        }

        public int Type
        {
            get { return iType; }
        }

        /// <summary>
        /// The icon plus 2 pixels on every side, centred on X,Y.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle((int)X - (Textures[iType].Width / 2) - 2, (int)Y - (Textures[iType].Height / 2) - 2, Textures[iType].Width + 4, Textures[iType].Height + 4);
            }
        }

        /// <summary>
        /// The two aspiration boxes share cBox and each call overwrites it.
        /// </summary>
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
        private Rectangle AspirationCollisionBoxAccelerated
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

        public void Generate(float x, float y, int type)
        {
            this.selectedPlayer = 0;
            this.iType = type;
            this.X = x;
            this.Y = y;
            bActive = true;
        }

        /// <summary>
        /// Turns gradually toward the target and steps 10 pixels along the heading; when the target
        /// is inside the accelerated box it adds 4 more.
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
            X += (float)(Math.Cos(AngleOfMove) * 10);
            Y += (float)(Math.Sin(AngleOfMove) * 10);
            if (AspirationCollisionBoxAccelerated.Contains(destinationPoint))
            {
                X += (float)(Math.Cos(AngleOfMove) * 4);
                Y += (float)(Math.Sin(AngleOfMove) * 4);
            }
        }

        public void Reset()
        {
            this.selectedPlayer = 0;
            bActive = false;
        }

        public void Update(GameTime gameTime, int gameWidth, int gameHeight)
        {
            if (bActive)
            {
                if (!SideScroll)
                    this.Y++;
                else
                    this.X--;

                // Leaving the screen frees the slot. The top allows 256 pixels, because power-ups
                // dropped over a boss start at Y = -256; the bottom and right allow none.
                if (Y > gameHeight)
                {
                    Reset();
                }
                if (Y < -256)
                {
                    Reset();
                }
                if (X < -128)
                {
                    Reset();
                }
                if (X > gameWidth)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// The light behind the icon takes the caller's pulsing alpha (MenuBarAlpha).
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int alpha, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;

                origin.X = t2dLight.Width / 2;
                origin.Y = t2dLight.Height / 2;
                spriteBatch.Draw(t2dLight, vectorPlace, t2dLight.Bounds, new Color(255, 255, 255, alpha),
                    MathHelper.ToRadians(0), origin, 1.0f, SpriteEffects.None, 0);

                origin.X = Textures[iType].Width / 2;
                origin.Y = Textures[iType].Height / 2;
                spriteBatch.Draw(Textures[iType], vectorPlace, Textures[iType].Bounds, Color.White,
                    MathHelper.ToRadians(0), origin, 1.0f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Like the bonuses' shadows: half the given X offset, the full Y offset, translucent black.
        /// </summary>
        public void DrawShadows(SpriteBatch spriteBatch, float cameraX, float shadowX, float shadowY)
        {
            if (bActive)
            {
                vectorPlace.X = X + cameraX + shadowX / 2;
                vectorPlace.Y = Y + shadowY;

                origin.X = Textures[iType].Width / 2;
                origin.Y = Textures[iType].Height / 2;
                spriteBatch.Draw(Textures[iType], vectorPlace, Textures[iType].Bounds, shadowColor,
                    MathHelper.ToRadians(0), origin, 1.0f, SpriteEffects.None, 0);
            }
        }
    }
}
