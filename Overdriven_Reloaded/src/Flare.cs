using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;



namespace Overdriven_Reloaded
{
    /// <summary>
    /// Describes a single lens flare glow or streak.
    /// </summary>
    public class Flare
    {
        /// <summary>
        /// Where along the lens flare axis this flare should be drawn,
        /// from 0 (directly over the light source) to 1 (at the opposite
        /// end of the screen).
        /// </summary>
        public float Position;


        /// <summary>
        /// Size multiplier at which to draw this flare.
        /// </summary>
        public float Scale;


        /// <summary>
        /// Color in which to draw the flare.
        /// </summary>
        public Color Color;


        /// <summary>
        /// Name of the Texture to show for this flare.
        /// </summary>
        public string TextureName;


        /// <summary>
        /// Reference to the Texture to show for this flare.
        /// </summary>
        public Texture2D Texture;


        /// <summary>
        /// Constructs a lens flare glow or streak description.
        /// </summary>
        public Flare(float position, float scale, Color color, string textureName)
        {
            // Position runs from 0 over the light source to 1 at the opposite end of the screen.
            Position = position;
            Scale = scale;
            Color = color;
            // Texture is not set here and stays null until assigned from TextureName.
            TextureName = textureName;
        }
    }
}
