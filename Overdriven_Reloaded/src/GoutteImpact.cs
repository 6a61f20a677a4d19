/*
 * Two short sprite animations used as reusable entries. GoutteImpact plays eight 32x32 frames, one
 * every 0.05 s, and GoutteTombante plays eight 32x64 frames, one every 0.005 s. Activate places an
 * entry and restarts it. Update moves it down by EnemyTimerUnit and steps its frame, and the entry
 * calls Reset on itself after its last frame so it can be activated again. GoutteImpact is given
 * its texture on each Draw call, while GoutteTombante keeps the texture passed to its constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class GoutteImpact
    {
        public float X;
        public float Y;
        int iCurrentFrame;
        /// <summary>
        /// Starts true, so a new instance animates and draws before any Activate call.
        /// </summary>
        bool bActive = true;
        float fTimer;
        public int AlphaMove = 255;
      
        Vector2 vectorPlace = new Vector2(0, 0);
        Color color = new Color(255, 255, 255, 255);
        Vector2 origin = new Vector2(16, 16);

        public GoutteImpact() { }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side in a single row; frame 3 is read from x = 96.
            return new Rectangle(32 * iCurrentFrame, 0, 32, 32);
        }

        public void Activate(float x, float y)
        {
            X = x;
            Y = y;
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Reset()
        {
            X = 0;
            Y = 0;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, float elapsed)
        {
            // The timer runs even while the entry is inactive; Activate zeroes it before reuse.
            fTimer += elapsed;

            if (bActive)
            {
                Y += EnemyTimerUnit;

                // The frame advances at most once per update, and the timer is zeroed rather than
                // reduced, so any leftover time is lost. Frames 0 to 7 are shown and reaching 8
                // resets, about 0.4 s in all.
                if (fTimer >= 0.05f)
                {
                    iCurrentFrame++;
                    fTimer = 0;
                    if (iCurrentFrame > 7)
                    {
                        Reset();
                    }

                }
            }
        }

        static System.Random rndGen = new System.Random();
        public void Draw(SpriteBatch sb, Texture2D Texture1, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = X + cameraX;
                // Drawn 32 pixels below Y; the origin centres the 32x32 frame on that point.
                vectorPlace.Y = Y+32;
                color.A = (byte)AlphaMove;

                sb.Draw(Texture1, vectorPlace, GetSourceRect(), color, MathHelper.ToRadians(0), origin, 1, 0, 0);
            }
        }
    }

    public class GoutteTombante
    {
        private Texture2D Texture1;
        public float X;
        public float Y;
        public int iCurrentFrame;
        bool bActive = true;
        float fTimer;
        public int AlphaMove = 255;

        Rectangle sourceRect = new Rectangle(0, 0, 32, 64);
        Vector2 vectorPlace = new Vector2(0, 0);
        Color color = new Color(255, 255, 255, 255);
        Vector2 origin = new Vector2(16, 32);

        public GoutteTombante(Texture2D texture) {
            Texture1 = texture;
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public Rectangle GetSourceRect()
        {
            // The field is reused on every call; Rectangle is a struct, so callers receive a copy.
            sourceRect.X = 32 * iCurrentFrame;
            return sourceRect;
        }

        public void Activate(float x, float y)
        {
            X = x;
            Y = y;
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Reset()
        {
            X = 0;
            Y = 0;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, float elapsed)
        {
            fTimer += elapsed;

            if (bActive)
            {
                Y += EnemyTimerUnit;

                // At 60 updates a second each update already exceeds 0.005 s, so the frame
                // advances on every update and the whole animation lasts eight updates.
                if (fTimer >= 0.005f)
                {
                    iCurrentFrame++;
                    fTimer = 0;
                    if (iCurrentFrame > 7)
                    {
                        Reset();
                    }

                }
            }
        }

        static System.Random rndGen = new System.Random();
        public void Draw(SpriteBatch sb, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;
                color.A = (byte)AlphaMove;

                sb.Draw(Texture1, vectorPlace, GetSourceRect(), color, MathHelper.ToRadians(0), origin, 1, 0, 0);
            }
        }
    }
}
