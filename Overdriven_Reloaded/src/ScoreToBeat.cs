/*
 * Holds integer codes for which score target applies: none, best or friends. The fields are public
 * static and can be reassigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
    public static class ScoreToBeat
    {

        public static int NONE = 0;

        public static int BEST = 1;

        public static int FRIENDS = 3;


    }
}
