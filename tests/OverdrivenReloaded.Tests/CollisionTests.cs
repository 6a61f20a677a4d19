using Microsoft.Xna.Framework;
using Overdriven_Reloaded;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>The per-pixel tests the game's collisions rest on: transparent pixels never hit.</summary>
    public class CollisionTests
    {
        /// <summary>A 4x4 sprite whose left half is transparent and right half opaque.</summary>
        static Color[] HalfSprite()
        {
            Color[] data = new Color[16];
            for (int i = 0; i < 16; i++)
            {
                data[i] = (i % 4) < 2 ? Color.Transparent : Color.White;
            }
            return data;
        }

        [Fact]
        public void RectanglesHitOnlyWhereBothPixelsAreOpaque()
        {
            Color[] sprite = HalfSprite();
            Rectangle a = new Rectangle(0, 0, 4, 4);
            Assert.True(UserUtilities.IntersectPixels(a, sprite, new Rectangle(1, 0, 4, 4), sprite));
            Assert.False(UserUtilities.IntersectPixels(a, sprite, new Rectangle(-2, 0, 4, 4), sprite));
            Assert.False(UserUtilities.IntersectPixels(a, sprite, new Rectangle(10, 10, 4, 4), sprite));
        }

        [Fact]
        public void TransformedSpritesHitOnlyWhereBothPixelsAreOpaque()
        {
            Color[] sprite = HalfSprite();
            CollidableObject boss = new CollidableObject(null, new Vector2(10, 10));
            boss.setOriginX(2);
            boss.setOriginY(2);
            // The boss covers 8..11 on both axes, its opaque half at x 10..11.
            Matrix onTheBoss = Matrix.CreateTranslation(8, 8, 0);
            Matrix twoPixelsLeft = Matrix.CreateTranslation(6, 8, 0);
            Assert.True(CollidableObject.IntersectPixels(onTheBoss, 4, 4, sprite, boss.Transform, 4, 4, sprite));
            Assert.False(CollidableObject.IntersectPixels(twoPixelsLeft, 4, 4, sprite, boss.Transform, 4, 4, sprite));
            // Turned half a turn about its origin, the boss's opaque half moves to x 9..10.
            boss.Rotation = MathHelper.Pi;
            Assert.True(CollidableObject.IntersectPixels(twoPixelsLeft, 4, 4, sprite, boss.Transform, 4, 4, sprite));
        }
    }
}
