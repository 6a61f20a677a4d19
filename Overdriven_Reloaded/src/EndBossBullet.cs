/*
 * Holds one boss projectile's texture, position, speed and hit flags. CollisionBox builds a square
 * hitbox centred on the current position, sized by index. Reset puts the projectile back at its
 * spawn point, clears every flag and makes it inactive.
 */
namespace Overdriven_Reloaded
{
    public class EndBossBullet
    {
        public Microsoft.Xna.Framework.Graphics.Texture2D texture { get; private set; }
        public bool IsActive;
        public Microsoft.Xna.Framework.Vector2 position, direction;
        public float maxSpeed { get; private set; }
        public int index;
        public Microsoft.Xna.Framework.Vector2 centerBox;
        Microsoft.Xna.Framework.Vector2 originalPosition;

        /// <summary>
        /// One flag per slot, all false after Reset; callers read and set them by index.
        /// </summary>
        public bool[] HasGivenHitToPlayer = new bool[5];
        void ResetAllHasGivenHitToPlayer()
        {
            for (int i = 0; i < this.HasGivenHitToPlayer.Length; i++)
                this.HasGivenHitToPlayer[i] = false;
        }

        /// <summary>
        /// Reused and overwritten by every CollisionBox call; because Rectangle is a struct,
        /// callers get a copy.
        /// </summary>
        public Microsoft.Xna.Framework.Rectangle cBox = new Microsoft.Xna.Framework.Rectangle(0, 0, 0, 0);
        public Microsoft.Xna.Framework.Rectangle CollisionBox()
        {
            // Indices 0–4 get a 64x64 box, e.g. position (100,50) gives X=68, Y=18; every other
            // index gets an 8x8 box.
            if (this.index < 5)
            {
                this.cBox.X = (int)this.position.X - 32;
                this.cBox.Y = (int)this.position.Y - 32;
                this.cBox.Width = 64;
                this.cBox.Height = 64;
            }
            else
            {
                this.cBox.X = (int)this.position.X - 4;
                this.cBox.Y = (int)this.position.Y - 4;
                this.cBox.Width = 8;
                this.cBox.Height = 8;
            }
            return this.cBox;
        }
        public EndBossBullet(Microsoft.Xna.Framework.Graphics.Texture2D texture, Microsoft.Xna.Framework.Vector2 position, float maxSpeed, int i)
        {
            // Halving happens in integer division before the cast, so an odd width such as 33
            // gives 16.
            this.centerBox = new Microsoft.Xna.Framework.Vector2((float)(texture.Width / 2), (float)(texture.Height / 2));
            this.index = i;
            this.texture = texture;
            this.position = position;
            // Kept unchanged so Reset can restore the spawn position after movement.
            this.originalPosition = position;
            this.maxSpeed = maxSpeed;
        }
        public void Reset()
        {
            this.ResetAllHasGivenHitToPlayer();
            this.position = this.originalPosition;
            this.IsActive = false;
        }
    }
}
