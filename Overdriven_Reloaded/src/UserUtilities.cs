using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Shared helpers: the common pool size, the save-line encoding, the collision tests and the
    /// small movement helpers used by enemies, bullets, bonuses and the refraction passes.
    /// </summary>
    public static class UserUtilities
    {
        /// <summary>
        /// Size of every shared pool (enemies and occluders, enemy bullets, bonuses, reward texts,
        /// explosions, big circles, rain, snow and stars) and the bound of every loop over them.
        /// A level row holds 14 slots, so 256 keeps well over a screen of walls plus their
        /// enemies, bullets and explosions. The space background starts a quarter of it as stars.
        /// </summary>
        public static int MaxElementsLooper = 256;

        /// <summary>
        /// Speed factor of MoveInCircleInSpeed over MoveInCircle.
        /// </summary>
        private const float CircleSpeedFactor = 4f;

        /// <summary>
        /// Encodes one save line. Each byte of the text is XORed with a byte made from the key and
        /// its position, and the result is written as Base64, so the line holds no line break.
        /// Decrypt with the same key gives the text back.
        /// </summary>
        public static string Encrypt(string value, int key)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= KeyByte(key, i);
            }
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Reverses Encrypt for the same key. A line that is not Base64 (or null) throws, and a
        /// wrong key gives text that Boolean.Parse rejects.
        /// </summary>
        public static string Decrypt(string value, int key)
        {
            byte[] bytes = Convert.FromBase64String(value);
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= KeyByte(key, i);
            }
            return Encoding.UTF8.GetString(bytes);
        }

        private static byte KeyByte(int key, int position)
        {
            return (byte)(unchecked(key * 73 + position * 29 + 0x5A) & 0xFF);
        }

        /// <summary>
        /// The test is strict, as Rectangle.Intersects: rectangles that only share an edge do not
        /// intersect.
        /// </summary>
        public static bool Intersects(Rectangle a, Rectangle b)
        {
            return a.Intersects(b);
        }

        /// <summary>
        /// Per-pixel test of two unrotated sprites. Each data array holds its rectangle's pixels
        /// row by row (Width * Height colours). The sprites touch when a pixel of the overlap is
        /// non-transparent (alpha above 0) in both.
        /// </summary>
        public static bool IntersectPixels(Rectangle rectangleA, Color[] dataA, Rectangle rectangleB, Color[] dataB)
        {
            // Only the overlap of the two rectangles needs to be checked.
            int top = Math.Max(rectangleA.Top, rectangleB.Top);
            int bottom = Math.Min(rectangleA.Bottom, rectangleB.Bottom);
            int left = Math.Max(rectangleA.Left, rectangleB.Left);
            int right = Math.Min(rectangleA.Right, rectangleB.Right);

            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    Color colorA = dataA[(x - rectangleA.Left) + (y - rectangleA.Top) * rectangleA.Width];
                    Color colorB = dataB[(x - rectangleB.Left) + (y - rectangleB.Top) * rectangleB.Width];

                    if (colorA.A != 0 && colorB.A != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns currentAngle moved toward the direction of faceThis by at most turnSpeed,
        /// taking the short way round and wrapped into -Pi..Pi. The angle is the heading itself
        /// (0 points along +X), as Math.Cos/Math.Sin callers expect.
        /// </summary>
        public static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            float desiredAngle = (float)Math.Atan2(y, x);

            float difference = MathHelper.WrapAngle(desiredAngle - currentAngle);

            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            return MathHelper.WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// Scroll offset for the refraction effect: a point on the unit circle whose angle is the
        /// total game time in seconds times speed, so the normal map drifts round in a loop.
        /// </summary>
        public static Vector2 MoveInCircle(GameTime gameTime, float speed)
        {
            double time = gameTime.TotalGameTime.TotalSeconds * speed;

            float x = (float)Math.Cos(time);
            float y = (float)Math.Sin(time);

            return new Vector2(x, y);
        }

        /// <summary>
        /// Same circle as MoveInCircle, but turning CircleSpeedFactor times faster.
        /// </summary>
        public static Vector2 MoveInCircleInSpeed(GameTime gameTime, float speed)
        {
            return MoveInCircle(gameTime, speed * CircleSpeedFactor);
        }

        /// <summary>
        /// The vertical part of MoveInCircle alone: X stays 0 and Y swings between -1 and 1, so the
        /// normal map only moves up and down.
        /// </summary>
        public static Vector2 MoveY_Only(GameTime gameTime, float speed)
        {
            double time = gameTime.TotalGameTime.TotalSeconds * speed;

            return new Vector2(0f, (float)Math.Sin(time));
        }
    }
}
