/*
 * Shows the "STAGE CLEAR" banner as six separate textures that bob up and down. IncreaseY moves
 * the letters on a 0.014 s beat, with S, A and E moving one unit and T, G and CLEAR moving two, so
 * neighbours move out of step. Draw places each texture at its public position, with CLEAR moved
 * to another spot when GameState.ForceQuatreTiers is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Overdriven_Reloaded
{
    public class StageClearText
    {
        Texture2D S, T, A, G, E, CLEAR;
        private float timer = 0f;
        private float timerMax = 0.014f;

        public Vector2 S_Place = new Vector2(0, 0);
        public Vector2 T_Place = new Vector2(0, 0);
        public Vector2 A_Place = new Vector2(0, 0);
        public Vector2 G_Place = new Vector2(0, 0);
        public Vector2 E_Place = new Vector2(0, 0);
        public Vector2 Clear_Place = new Vector2(0, 0);

        /// <summary>
        /// Shared direction for all six pieces: 1 moves down, -1 moves up.
        /// </summary>
        private int sens = 1;
        private Vector2 finalPlace = new Vector2(0, 0);
        public StageClearText(Game game)
        {
            ContentManager content = game.Content;
            S = content.Load<Texture2D>("Textures\\UI\\StageClear\\S");
            T = content.Load<Texture2D>("Textures\\UI\\StageClear\\T");
            A = content.Load<Texture2D>("Textures\\UI\\StageClear\\A");
            G = content.Load<Texture2D>("Textures\\UI\\StageClear\\G");
            E = content.Load<Texture2D>("Textures\\UI\\StageClear\\E");
            CLEAR = content.Load<Texture2D>("Textures\\UI\\StageClear\\CLEAR");
        }

        public void IncreaseY( float elapsed)
        {
            timer += elapsed;
            if (timer > timerMax)
            {
                S_Place.Y += sens;
                T_Place.Y += sens*2;
                A_Place.Y += sens;
                G_Place.Y += sens*2;
                E_Place.Y += sens;
                Clear_Place.Y += sens*2;
                // Each check that finds a piece past ±12 flips the direction, so several pieces
                // crossing in the same tick can cancel out. With everything starting at Y 0, the
                // seventh tick puts T, G and CLEAR at 14, giving three flips that leave sens at
                // -1.
                if (S_Place.Y > 12 || S_Place.Y < -12)
                {
                    sens = -sens;
                }
                if (T_Place.Y > 12  || T_Place.Y < -12 )
                {
                    sens = -sens;
                }
                if (A_Place.Y > 12  || A_Place.Y < -12 )
                {
                    sens = -sens;
                }
                if (G_Place.Y > 12|| G_Place.Y < -12  )
                {
                    sens = -sens;
                }
                if (E_Place.Y > 12 || E_Place.Y < -12)
                {
                    sens = -sens;
                }
                if (Clear_Place.Y > 12 || Clear_Place.Y < -12)
                {
                    sens = -sens;
                }
                // Leftover time is dropped, so a long frame moves the pieces only once.
                timer = 0f;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(S, S_Place, Color.White);
            sb.Draw(T, T_Place, Color.White);
            sb.Draw(A, A_Place, Color.White);
            sb.Draw(G, G_Place, Color.White);
            sb.Draw(E, E_Place, Color.White);

            // When this flag is set, CLEAR is drawn 480 to the left of and 120 below its stored
            // position; the stored position itself is left unchanged.
            if (GameState.ForceQuatreTiers)
            {
                finalPlace.X = Clear_Place.X - 480;
                finalPlace.Y = Clear_Place.Y + 120;
            }
            else
            {
                finalPlace.X = Clear_Place.X;
                finalPlace.Y = Clear_Place.Y;
    
            }

            sb.Draw(CLEAR, finalPlace, Color.White);
        }
    }





}
