/*
 * Integer codes for game modes and difficulty levels; each instance holds its chosen difficulty
 * and current mode, which GameManager compares against these codes when deciding what to draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven_Reloaded
{
    public class GameMode
    {
        public static int STORY = 1;
        public static int ARCADE = 2;
        public static int CHALLENGES = 3;
        public static int THE_LINE = 4;
        public static int COLOR_REFLEX = 5;
        public static int MANIC = 6;
        public static int MANIC_CONTINUES = 7;
        public static int BOSS_RUSH = 8;

        public static int DEAD = 0;
        public static int EASY = 1;
        public static int NORMAL = 2;
        public static int HARD = 3;
        public static int HARDER = 4;
        public static int NIGHTMARE = 5;

        /// <summary>
        /// The defaults select NORMAL difficulty and STORY mode.
        /// </summary>
        public int difficultyLevel = 2;
        public int current = 1;
    }
}
