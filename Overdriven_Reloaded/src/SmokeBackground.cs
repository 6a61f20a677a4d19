/*
 * Draws a cloud texture with additive blending in its own sprite batch. It uses two vertically
 * stacked tiles plus a horizontally flipped pair offset by 64 pixels. The tiles are stretched to a
 * 2048 square, centred on the game width and shifted by X and Y. Activate and Deactivate drive a
 * fade value in Update. The value rises by 10 up to 200, and after Deactivate it falls by 10 until
 * zero. At zero, reset turns the layer off and zeroes X and Y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class SmokeBackground
    {

        Texture2D t2dBackground;
        Rectangle sourceRect;
        Vector2 origin;
        Vector2 zero;

        int GameWidth;
        int GameHeight;

        /// <summary>
        /// Both values are 2048, and each tile is stretched to this square whatever the texture's
        /// size.
        /// </summary>
        int ViewportLargeur = 1250 + 798;
        int BackgroundHauteur = 1250 + 798;

        /// <summary>
        /// Vertical scroll offsets of the two tile pairs. BackgroundPosition starts at 0.
        /// </summary>
        int BackgroundPosition2 = 64;

        public float X;
        public float Y;
        private int BackgroundPosition;


        private bool drawParallax = true;

        private bool fx;
        public bool FX { get { return this.fx; } set { this.fx = value; } }

        private int iAlphapercent = 0;
        public int Alphapercent { get { return this.iAlphapercent; } set { this.iAlphapercent = value; } }

        private bool bActive;

        private bool bDeactivation;

        public bool SideScroll;

        public bool DrawParallax { get { return this.drawParallax; } set { this.drawParallax = value; } }

        public bool IsActive { get { return this.bActive; } set { this.bActive = value; } }

        /// <summary>
        /// Loads the texture through the game's content manager, so content loading has to be
        /// available when this object is constructed.
        /// </summary>
        public SmokeBackground(Game game, int GameWidth, int GameHeight, int a)
        {

            this.GameWidth = GameWidth;
            this.GameHeight = GameHeight;

            ContentManager content = game.Content;
            t2dBackground = content.Load<Texture2D>("Textures\\Backgrounds\\CloudA");

            sourceRect = new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height);
            origin = new Vector2(t2dBackground.Width / 2, t2dBackground.Height / 2);
            zero = new Vector2(0, 0);

        }


        Rectangle destRect = new Rectangle(0, 0, 0, 0);

        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {

            // Begins and ends its own batch, so the caller must not have this SpriteBatch already
            // begun.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.Additive);



            // Centres the square: a width of 1280 gives (1280 - 2048) / 2 = -384, plus X.
            destRect.X = ((GameWidth - ViewportLargeur) / 2) + (int)X;
            destRect.Width = ViewportLargeur;
            destRect.Height = BackgroundHauteur;
            // The first tile sits one tile height below the offset. The second is drawn directly
            // above it, but only while the offset is below 2048.
            destRect.Y = ((-1 * BackgroundPosition) + (int)Y + BackgroundHauteur);

            spriteBatch.Draw(t2dBackground, destRect, Color.White);

            if (BackgroundPosition < BackgroundHauteur)
            {

                destRect.Y = (-1 * BackgroundPosition) + (int)Y;

                spriteBatch.Draw(t2dBackground, destRect, Color.White);

            }
            else
            {
                // Offsets at or beyond 2048 are clamped to it, leaving only the lower tile of this
                // pair.
                BackgroundPosition = BackgroundHauteur;

            }

            destRect.Y = ((-1 * BackgroundPosition2) + (int)Y + BackgroundHauteur);

            // The second pair is mirrored horizontally and drawn with the full source rectangle
            // and a zero origin.
            spriteBatch.Draw(t2dBackground, destRect, sourceRect, Color.White, 0, zero, SpriteEffects.FlipHorizontally, 0);

            if (BackgroundPosition2 < BackgroundHauteur)
            {
                destRect.Y = (-1 * BackgroundPosition2) + (int)Y;
                spriteBatch.Draw(t2dBackground, destRect, sourceRect, Color.White, 0, zero, SpriteEffects.FlipHorizontally, 0);
            }
            else
            {
                BackgroundPosition2 = BackgroundHauteur;
            }


            spriteBatch.End();

        }

        public void Activate()
        {
            this.bActive = true;
            bDeactivation = false;
        }


        public void Deactivate()
        {
            bDeactivation = true;
        }




        /// <summary>
        /// Meant to run once per frame. The fade moves 10 per call, so it takes 20 calls to reach
        /// 200.
        /// </summary>
        public void Update()
        {
            if (bActive && !bDeactivation)
            {
                if (Alphapercent < 200)
                {
                    Alphapercent += 10;
                }
            }
            else if (bActive && bDeactivation)
            {
                if (Alphapercent > 0)
                {
                    Alphapercent -= 10;
                }
                // Checked after the decrement, so reset runs in the same call in which the value
                // reaches zero.
                if (Alphapercent == 0)
                {
                    reset();
                }
            }
        }


        /// <summary>
        /// Leaves bDeactivation set. Activate clears it.
        /// </summary>
        public void reset()
        {
            bActive = false;
            X = 0f;
            Y = 0f;
        }

    }
}
