/*
 * An item drawn as an animated frame strip inside two spinning rings, with a pulsing tint and a
 * separate shadow pass. Activate places it relative to a given point and turns it on. While it is
 * active, Update pulses MenuBarAlpha and scrolls the item down, or left in side-scroll mode, by
 * EnemyTimerUnit. It also turns the rings, steps through the strip and calls Reset once Y passes
 * twice GameHeight. Draw and DrawShadows share the currentColor, screenPlace and origin fields, so
 * each sets them fully before drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class ItemKey
    {
        Texture2D texture1;
        Texture2D texture2;
        Texture2D texture3;

        /// <summary>
        /// Pulse value: from 20 it rises by 10 to 260, then falls by 10 back to 20. In Draw this
        /// keeps 255 - MenuBarAlpha/2 within 125..245 and MenuBarAlpha/4 within 5..65.
        /// </summary>
        int MenuBarAlpha = 20;
        int iMenuBarSens = 1;

        public float X;
        public float Y;
        int iCurrentFrame;
        int iFrameHeight = 48;
        int iFrameWidth = 20;
        int iFrameCount = 7;
        float fFrameRate = 0.05f;
        bool bActive;
        public bool SideScroll;
        /// <summary>
        /// Reused by CollisionBox; Rectangle is a struct, so callers receive a copy.
        /// </summary>
        Rectangle cBox = new Rectangle(0, 0, 0, 0);
        Vector2 screenPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);
        Color currentColor = new Color(0, 0, 0, 0);

        float fElapsed;
        float fRotation;
        float fRotation2;
        float fAnimationTimer;

        public ItemKey(Texture2D t2dtexture1, Texture2D t2dtexture2, Texture2D t2dtexture3)
        {
            texture1 = t2dtexture1;
            texture2 = t2dtexture2;
            texture3 = t2dtexture3;
            bActive = false;
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

	    public Rectangle CollisionBox
        {
	        get {
                // The 20x48 frame grows by 16 pixels on every side, giving a 52x80 box centred on
                // X, Y.
                cBox.X = (int)X - (iFrameWidth / 2)-16; 
                cBox.Y = (int)Y - (iFrameHeight / 2)-16;
                cBox.Width = iFrameWidth+32;
                cBox.Height = iFrameHeight+32;
                return cBox; 
            }
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side; frame n starts at x = 20n.
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        /// <summary>
        /// Example: x = 100 and y = 0 give X = 100 - 10 + 144 = 234 and Y = 0 + 48 - 288 = -240,
        /// above the top of the screen. The animation timers and rotations keep their previous
        /// values.
        /// </summary>
        public void Activate(int x,int y)
        {
            iCurrentFrame = 0;
            X = x-(iFrameWidth/2)+64+80;
            Y = y+ iFrameHeight-512+128+96;
            bActive = true;
        }

        public void Reset()
        {
            iCurrentFrame = 0;
            bActive = false;
        }

        public void Draw(SpriteBatch sb, int changer, float cameraX)
        {
            if (bActive)
            {
                screenPlace.X = X + cameraX; 
                screenPlace.Y = Y;
                origin.X = texture3.Width/2;
                origin.Y = texture3.Height/2;
                currentColor.R = (byte)255;
                currentColor.G = (byte)255;
                currentColor.B = (byte)0;
                currentColor.A = (byte)255;

                // The outer ring is drawn 1.5 times larger and turns the opposite way to the inner
                // ring.
                sb.Draw(texture3, screenPlace, texture3.Bounds, currentColor, MathHelper.ToRadians(-fRotation2), origin, 1.5f, 0, 0);
                sb.Draw(texture3, screenPlace, texture3.Bounds, currentColor, MathHelper.ToRadians(fRotation), origin, 1f, 0, 0);
                sb.Draw(texture2,screenPlace, texture2.Bounds, new Color(255-MenuBarAlpha/2, 255 - MenuBarAlpha/2, 0, 255-MenuBarAlpha/2),MathHelper.ToRadians(0),new Vector2(texture2.Width / 2, texture2.Height / 2),1,0,0);
                sb.Draw(texture1, screenPlace, GetSourceRect(), new Color(255, 255, 0, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1, 0, 0);

            }
        }

        public void DrawShadows(SpriteBatch sb, float cameraX, float ShadowDeplacementX, float ShadowDeplacementY)
        {
            if (bActive)
            {
                currentColor.R = (byte)0;
                currentColor.G = (byte)0;
                currentColor.B = (byte)0;
                currentColor.A = (byte)90;
                // The shadow is shifted by half the horizontal offset but by the full vertical
                // offset.
                screenPlace.X = X + cameraX+ShadowDeplacementX/2; 
                screenPlace.Y = Y + ShadowDeplacementY;

                origin.X = texture2.Width / 2;
                origin.Y = texture2.Height / 2;
                sb.Draw(texture2,screenPlace, texture2.Bounds, currentColor, MathHelper.ToRadians(0), origin, 1, 0, 0);

                origin.X = iFrameWidth / 2;
                origin.Y = iFrameHeight / 2;
                sb.Draw(texture1, screenPlace, GetSourceRect(), currentColor, MathHelper.ToRadians(0), origin, 1, 0, 0);
            }
        }

        public void Update(GameTime gameTime, int EnemyTimerUnit, int GameWidth,int GameHeight)
        {
            if (bActive)
            {
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Because the checks use <= and >=, the pulse turns back at 20 and at 260, not at
                // 255.
                if (MenuBarAlpha <= 20)
                {
                    iMenuBarSens = 10;
                }
                else
                {
                    if (MenuBarAlpha >= 255)
                    {
                        iMenuBarSens = -10;
                    }
                }
                MenuBarAlpha += iMenuBarSens;

                if (!SideScroll)
                {
                    Y += EnemyTimerUnit;
                }
                else
                {
                    X -= EnemyTimerUnit;
                }

                fRotation += 16;
                fRotation2 += 20;
                if (fRotation == 360)
                {
                    fRotation = 0;
                }

                // Steps of 20 reach exactly 360 after 18 updates, so fRotation2 wraps to 0.
                if (fRotation2 == 360)
                {
                    fRotation2 = 0;
                }

                // Frames 0 to 6 are shown: reaching 7 (iFrameCount) sets the frame straight back
                // to 0 in the same update, so frame 7 is never drawn.
                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0;
                    }
                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0;
                    }
                }
                // Only Y is tested, against twice GameHeight. Reset clears the frame and the
                // active flag but leaves the position unchanged.
                if (Y > GameHeight*2)
                    Reset();
            }
        }
    }
}
