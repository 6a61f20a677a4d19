/*
 * Holds one menu line's text and its selected and unselected colours.
 */
using Microsoft.Xna.Framework;

namespace Overdriven_Reloaded
{
    public class MenuLines
    {
        public Color Selected;
        public Color Unselected;

        public string Str = "";

        public MenuLines()
        {
        }
    }
}
