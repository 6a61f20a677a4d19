/*
 * Pairs a part index with a target position; both are set once in the constructor and are
 * read-only outside it.
 */
namespace Overdriven_Reloaded
{
    public class EndBossPartKey
    {
        public int partIndex{ get; private set;}
        public Microsoft.Xna.Framework.Vector2 targetPos{ get; private set;}

        public EndBossPartKey(int index, Microsoft.Xna.Framework.Vector2 target)
        {
            partIndex = index;
            targetPos = target;
        }
    }
}
