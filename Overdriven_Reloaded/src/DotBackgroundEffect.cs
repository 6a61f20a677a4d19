using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One texture drawn as a single looping vertical strip: an AlveolesBackgroundEffect whose
    /// callers move only BackgroundPosition, so only its first copy is drawn. Its brightness fades
    /// with Alphapercent. The caller begins the SpriteBatch (with the refraction shader).
    /// </summary>
    public class DotBackgroundEffect : AlveolesBackgroundEffect
    {
        public DotBackgroundEffect(Texture2D texture)
            : base(texture)
        {
        }
    }
}
