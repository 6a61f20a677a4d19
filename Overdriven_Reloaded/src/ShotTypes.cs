using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public static class ShotTypes
    {
        /// <summary>
        /// A const is copied into calling code at build time, so changing 3 needs those callers
        /// rebuilt.
        /// </summary>
        public const int TRAILING = 3;
    }
}
