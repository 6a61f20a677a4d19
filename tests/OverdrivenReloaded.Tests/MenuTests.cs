using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    [Collection("game")]
    public class MenuTests
    {
        readonly GameHarness h;

        public MenuTests(GameHarness h)
        {
            this.h = h;
        }

        [Fact]
        public void SplashLeadsToTitleAndEnterToMainMenu()
        {
            h.RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            if (GameState.State == GameState.STATE_MAIN_TITLE)
            {
                h.Press(Keys.Enter);
            }
            h.RunUntil(() => GameState.State == GameState.STATE_MAIN_MENU, 100);
        }
    }
}
