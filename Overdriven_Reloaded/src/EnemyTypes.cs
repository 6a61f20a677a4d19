/*
 * Gives three integer enemy type codes names, so other code can compare against them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public static class EnemyTypes
    {
        public const int BOSS_ANOINT = 6;
        public const int BOMB_MINE = 54;
        public const int BOMB_MINE_GREEN = 89;
    }
}
