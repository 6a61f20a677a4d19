/*
 * Stores one boss part's drawing state (texture, tint, sprite effect, origin, angle), its
 * shootable, invincible and hit flags, and its life. The constructor sizes a hitbox from the
 * texture, and UpdateHitBoxPlace later moves that box to match the position and camera offset.
 */
namespace Overdriven_Reloaded
{
    public class EndBossPart
    {
        public Microsoft.Xna.Framework.Graphics.Texture2D texture{ get; private set; }
        public Microsoft.Xna.Framework.Vector4 color;
        public Microsoft.Xna.Framework.Graphics.SpriteEffects effect{ get; private set;}
        public Microsoft.Xna.Framework.Vector2 position, positionOnScreen;
        public Microsoft.Xna.Framework.Vector2 origin{ get; private set;}
        public float angle;
        public Microsoft.Xna.Framework.BoundingBox boundingBox{ get; private set;}
        public bool isShootable, isInvincible, isHit;
        /// <summary>
        /// Only the constructor sets this, because the setter is private.
        /// </summary>
        public float life{ get; private set;}
        
        public EndBossPart(
            Microsoft.Xna.Framework.Graphics.Texture2D tex,
             Microsoft.Xna.Framework.Vector4 color,
             Microsoft.Xna.Framework.Graphics.SpriteEffects eff,
             Microsoft.Xna.Framework.Vector2 pos, Microsoft.Xna.Framework.Vector2 ori, float ang,
             Microsoft.Xna.Framework.BoundingBox bb, bool sht, bool inv, float lif)
        {
            // The size is fixed once here from the texture; later calls change only X and Y.
            this.hitBox.Width = tex.Width;
            this.hitBox.Height = tex.Height;
            this.texture = tex;
            this.color = color;
            this.effect = eff;
            this.position = pos;
            this.origin = ori;
            this.angle = ang;
            this.boundingBox = bb;
            this.isShootable = sht;
            this.isInvincible = inv;
            this.life = lif;
        }

        public Microsoft.Xna.Framework.Rectangle hitBox = new Microsoft.Xna.Framework.Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Centres the box on position and adds cameraX horizontally only; e.g. position (200,100),
        /// a 64x32 texture and cameraX -50 give X=118, Y=84.
        /// </summary>
        public void UpdateHitBoxPlace(int cameraX)
        {
            this.hitBox.X = (int)(this.position.X - this.texture.Width/2 + cameraX);
            this.hitBox.Y = (int)(this.position.Y - this.texture.Height/2);
        }
    }
}
