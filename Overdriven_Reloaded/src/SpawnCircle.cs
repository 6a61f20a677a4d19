/*
 * Plays a three-ring circle effect that either grows from nothing ("explosion") or shrinks to
 * nothing ("spawn"), then switches itself off. Explode or Spawn sets the start scale and mode,
 * Update steps the scale on a fixed 0.05 s beat while following a moving point, and Draw stacks
 * three scaled copies of the texture around that point. A finished circle can be restarted by
 * calling Explode or Spawn again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class SpawnCircle
    {
        private float X;
        private float Y;

        /// <summary>
        /// Scale factor for the innermost ring; the other two rings are drawn at 1.5 and 2 times
        /// this.
        /// </summary>
        private float iCoeff;
        private bool IsExplosion;
        private bool IsSpawn;
        private Texture2D t2dExplosionBigCircle;


        private float fTimer;
        private bool bActive = true;
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        Vector2 v2motion = new Vector2(0, 0);

        private float fTimerMax = 0.05f;

        private Rectangle sourceRect = new Rectangle(0, 0, 0, 0);
        private Vector2 origin = new Vector2(0, 0);
        private Vector2 vectorPlace = new Vector2(0, 0);
        public SpawnCircle(Texture2D texture)
        {
            this.t2dExplosionBigCircle = texture;
            this.sourceRect.Width = t2dExplosionBigCircle.Width;
            this.sourceRect.Height = t2dExplosionBigCircle.Height;
            // Centring the origin makes scaling grow and shrink around the given point rather than
            // the texture's corner.
            this.origin = new Vector2(t2dExplosionBigCircle.Width / 2, t2dExplosionBigCircle.Height / 2);
        }

        /// <summary>
        /// Starts the growing effect at scale 0; it ends once the scale passes 4.0, roughly 80
        /// steps or about 4 seconds.
        /// </summary>
        public void Explode(float x, float y)
        {
            this.X = x;
            this.Y = y;
            this.iCoeff = 0;
            this.bActive = true;
            this.IsExplosion = true;
            this.IsSpawn = false;
            this.fTimer = 0;

        }

        /// <summary>
        /// Starts the shrinking effect at scale 4; at 0.1 per step it reaches 0 after about 40
        /// steps, roughly 2 seconds.
        /// </summary>
        public void Spawn(float x, float y)
        {
            this.X = x;
            this.Y = y;
            this.iCoeff = 4;
            this.bActive = true;
            this.IsExplosion = false;
            this.IsSpawn = true;
            this.fTimer = 0;
        }

        public void Update(GameTime gametime, float zX,float zY, float elapsed)
        {
            if (bActive)
            {
                fTimer += elapsed;
                // Position is overwritten each update, so the coordinates given to Explode or
                // Spawn only count until the first Update.
                this.X = zX;
                this.Y = zY;
                if (fTimer >= fTimerMax)
                {
                    if (IsExplosion)
                    {
                        if (iCoeff <= 4.0f)
                        {
                            iCoeff += 0.05f;
                        }
                        else
                        {
                            bActive = false;
                        }

                    }
                    else if (IsSpawn)
                    {
                        if (iCoeff > 0)
                        {
                            iCoeff -= 0.1f;
                        }
                        else
                        {
                            bActive = false;
                        }
                    }
                    // Resetting to 0 rather than subtracting drops any leftover time, so a long
                    // frame still advances only one step.
                    fTimer = 0;
                }
            }
        }

        public void Draw(SpriteBatch sb, Color EnemyColor, float cameraX)
        {
            if (bActive)
            {
                // Only the horizontal position is shifted by the camera.
                vectorPlace.X = this.X + cameraX;
                vectorPlace.Y = this.Y;
                sb.Draw(t2dExplosionBigCircle, vectorPlace, sourceRect, EnemyColor,
                    MathHelper.ToRadians(0f), origin, iCoeff, SpriteEffects.None, 0f);
                sb.Draw(t2dExplosionBigCircle, vectorPlace, sourceRect, Color.White,
                    MathHelper.ToRadians(0f), origin, iCoeff * 1.5f, SpriteEffects.None, 0f);
                sb.Draw(t2dExplosionBigCircle, vectorPlace, sourceRect, EnemyColor,
                    MathHelper.ToRadians(0f), origin, iCoeff * 2f, SpriteEffects.None, 0f);
            }
        }


    }
}
