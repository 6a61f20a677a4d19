using System;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One screen size offered by the resolution menu, in pixels.
    /// </summary>
    public class Resolution
    {

        private int width;
        private int height;

        public Resolution(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int Width { get { return width; } }
        public int Height { get { return height; } }

    }
}
