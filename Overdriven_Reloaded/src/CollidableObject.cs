using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// A texture placed in the world with a position, an origin and a rotation, for per-pixel
    /// collision with rotated shapes. The origin starts at 0, 0 until setOriginX/setOriginY move
    /// it.
    /// </summary>
    public class CollidableObject
    {
        private Texture2D texture;
        private Vector2 position;
        private Vector2 origin = new Vector2(0, 0);
        private float rotation;

        public CollidableObject(Texture2D texture, Vector2 position)
        {
            this.texture = texture;
            this.position = position;
        }

        public Vector2 Position { get { return position; } set { position = value; } }

        /// <summary>
        /// Rotation in radians around the origin.
        /// </summary>
        public float Rotation { get { return rotation; } set { rotation = value; } }

        /// <summary>
        /// Maps the texture's pixel space to the world: the origin goes to 0, 0, the texture turns
        /// by Rotation, and the origin lands on Position.
        /// </summary>
        public Matrix Transform
        {
            get
            {
                return Matrix.CreateTranslation(new Vector3(-origin, 0f)) *
                    Matrix.CreateRotationZ(rotation) *
                    Matrix.CreateTranslation(new Vector3(position, 0f));
            }
        }

        public void setOriginX(int x)
        {
            origin.X = x;
        }

        public void setOriginY(int y)
        {
            origin.Y = y;
        }

        /// <summary>
        /// Per-pixel test of two transformed sprites. Each transform maps its sprite's pixel space
        /// to the world, and each data array holds width * height colours row by row. Every pixel
        /// of A is carried into B's pixel space; the sprites touch when a pixel that lands inside B
        /// is non-transparent (alpha above 0) in both.
        /// </summary>
        public static bool IntersectPixels(Matrix transformA, int widthA, int heightA, Color[] dataA, Matrix transformB, int widthB, int heightB, Color[] dataB)
        {
            // A's pixel space to B's pixel space: out of A into the world, then back out of B.
            Matrix transformAToB = transformA * Matrix.Invert(transformB);

            // One step along a row or a column of A is a fixed step in B, so the position in B is
            // advanced by adding these instead of transforming every pixel.
            Vector2 stepX = Vector2.TransformNormal(Vector2.UnitX, transformAToB);
            Vector2 stepY = Vector2.TransformNormal(Vector2.UnitY, transformAToB);

            // Where A's top-left pixel lands in B.
            Vector2 rowStartInB = Vector2.Transform(Vector2.Zero, transformAToB);

            for (int yA = 0; yA < heightA; yA++)
            {
                Vector2 positionInB = rowStartInB;

                for (int xA = 0; xA < widthA; xA++)
                {
                    int xB = (int)Math.Round(positionInB.X);
                    int yB = (int)Math.Round(positionInB.Y);

                    if (0 <= xB && xB < widthB &&
                        0 <= yB && yB < heightB)
                    {
                        Color colorA = dataA[xA + yA * widthA];
                        Color colorB = dataB[xB + yB * widthB];

                        if (colorA.A != 0 && colorB.A != 0)
                        {
                            return true;
                        }
                    }

                    positionInB += stepX;
                }

                rowStartInB += stepY;
            }

            return false;
        }
    }
}
