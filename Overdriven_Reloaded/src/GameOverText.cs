/*
 * Draws the game-over title as five separately loaded pieces (G, A, M, E and OVER) that bob up and
 * down. IncreaseY moves the pieces' Y offsets over time in one shared direction. Draw places the
 * pieces at their public positions, which are set from outside. Draw expects a batch that is
 * already begun, as DrawUIElements does before calling it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class GameOverText
    {
        float timer = 0;
        float timerMax = 0.014f;
        public Vector2 G_Place = new Vector2(0, 0);
        public Vector2 A_Place = new Vector2(0, 0);
        public Vector2 M_Place = new Vector2(0, 0);
        public Vector2 E_Place = new Vector2(0, 0);
        public Vector2 Over_Place = new Vector2(0, 0);
        int sens = 1;

        Texture2D G;
        Texture2D A;
        Texture2D M;
        Texture2D E;
        Texture2D OVER; Vector2 finalPlace = new Vector2(0, 0);
        public GameOverText(Game game)
        {
            this.G = game.Content.Load<Texture2D>("Textures\\UI\\GameOver\\G");
            this.A = game.Content.Load<Texture2D>("Textures\\UI\\GameOver\\A");
            this.M = game.Content.Load<Texture2D>("Textures\\UI\\GameOver\\M");
            this.E = game.Content.Load<Texture2D>("Textures\\UI\\GameOver\\E");
            this.OVER = game.Content.Load<Texture2D>("Textures\\UI\\GameOver\\Over");
        }

        /// <summary>
        /// This takes at most one step per call: once the accumulated time passes 0.014 s, each
        /// piece moves by sens times its own factor, and the timer resets to 0, dropping any
        /// excess. E moves 3 per step, so starting from 0 it passes 12 after five steps (15), while
        /// G is at 5, and the shared direction flips. Each out-of-range piece flips sens once, so
        /// an even number of them in one step cancels out.
        /// </summary>
        public void IncreaseY(float elapsed)
        {
            timer += elapsed;
            if (timer > timerMax)
            {
                this.G_Place.Y += sens;
                this.A_Place.Y += sens * 2;
                this.M_Place.Y += sens;
                this.E_Place.Y += sens * 3;
                this.Over_Place.Y += sens * 2;

                if (this.G_Place.Y > 12 || this.G_Place.Y < -12)
                    sens = -sens;
                if (this.A_Place.Y > 12 || this.A_Place.Y < -12)
                    sens = -sens;
                if (this.M_Place.Y > 12 || this.M_Place.Y < -12)
                    sens = -sens;
                if (this.E_Place.Y > 12 || this.E_Place.Y < -12)
                    sens = -sens;
                if (this.Over_Place.Y > 12 || this.Over_Place.Y < -12)
                    sens = -sens;

                timer = 0;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(this.G, this.G_Place, Color.White);
            sb.Draw(this.A, this.A_Place, Color.White);
            sb.Draw(this.M, this.M_Place, Color.White);
            sb.Draw(this.E, this.E_Place, Color.White);
            // With ForceQuatreTiers set, OVER is drawn 480 pixels left of and 120 pixels below
            // Over_Place; finalPlace is recomputed on every call.
            if (GameState.ForceQuatreTiers)
            {
                finalPlace.X = this.Over_Place.X - 480;
                finalPlace.Y = this.Over_Place.Y + 120;
            }
            else
            {
                finalPlace.X = this.Over_Place.X;
                finalPlace.Y = this.Over_Place.Y;
            }
            sb.Draw(this.OVER, finalPlace, Color.White);
        }
    }
}
