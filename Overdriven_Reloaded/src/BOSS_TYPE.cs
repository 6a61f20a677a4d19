using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Boss.Type values as Boss.Generate sets them (see the const ints in Boss.cs).
    /// </summary>
    public enum BOSS_TYPE
    {
        BOSS_FALK = 1,
        BOSS_WORLD = 2,
        BOSS_MINE = 3,
        BOSS_INSECTBRAIN = 4,
        BOSS_STAR = 5,
        BOSS_GENERAL = 6,
        BOSS_BRUUCK = 7,
        BOSS_INSECTHUNTER = 9
    }
}
