/*
 * Models a vertical beam that runs from a bottom point LowY up to TopY, which is the top of the
 * screen or a higher hit point, with an animated strip plus base and impact sprites. Fire switches
 * it on and picks one of four texture sets. Update, given the emitter position each frame, steps
 * the animation timer, sets LowY and the x positions and returns TopY to 0; AdjustLength can then
 * move TopY down to a hit. BoundingBox and the GetSourceRect helpers size themselves from LowY
 * minus TopY. Draw and DrawBaseAndImpact render the pieces offset horizontally by cameraX.
 */
namespace Overdriven_Reloaded
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Nuclex.Input;
    using Nuclex.Input.Devices;

    public class Beam
    {
        public int iCurrentFrame = 0;
        public int iCurrentFrameImpact = 0;
        /// <summary>
        /// Number of columns in the strip and base sheets; iCurrentFrame cycles through 0 to 7.
        /// </summary>
        public int iFrameCount = 8;
        public int ImpactLine = 0;
        public int ImpactTotalLines = 2;
        public bool IsActive = false;
        public bool IsImpacting = false;
        public float LowY = 0f;
        /// <summary>
        /// The collision box starts at the emitter x, while the strip is drawn from X_draw_source,
        /// 80 px to the left of it; Update sets both.
        /// </summary>
        public int X_box_source = 0;
        public int X_draw_source = 0;
        public float XBeam;
        public float YBeam;

        /// <summary>
        /// Tint for the dark layers in overpowered mode, with every channel, alpha included, at
        /// 0x9b.
        /// </summary>
        private Color darkColor = new Color(0x9b, 0x9b, 0x9b, 0x9b);
        public float TopY = 0f;
        private Texture2D t2dBeam1;
        private Texture2D t2dBeam2;
        private Texture2D t2dBeam3;
        private Texture2D t2dBeam4;
        private Texture2D t2dBeamBase1;
        private Texture2D t2dBeamBase2;
        private Texture2D t2dBeamBase3;
        private Texture2D t2dBeamBase4;
        private Texture2D t2dBeamImpact1;
        private Texture2D t2dBeamImpact2;
        private Texture2D t2dBeamImpact3;
        private Texture2D t2dBeamImpact4;
        private Texture2D t2dDarkBeam;
        private Texture2D t2dDarkBeam_Base;
        private Texture2D t2dDarkBeam_Impact;
        private Texture2D texture1;
        private Texture2D texture2;
        private Texture2D texture3;
        private int boundingBoxWidth;
        private float elapsed;
        private float fAnimationTimer = 0f;
        /// <summary>
        /// A frame advances once more than 0.025 s has accumulated, so the animation steps at most
        /// about 40 times per second.
        /// </summary>
        private float fAnimationTimerDelay = 0.025f;
        public float Length = 0f;
        public float Speed = 0f;

        public Beam(Game game)
        {
            ContentManager content = game.Content;
            this.X_box_source = 0;
            this.X_draw_source = 0;
            this.TopY = 0f;
            this.LowY = 0f;
            this.Length = 0f;
            this.IsActive = false;
            this.IsImpacting = false;
            this.t2dBeamBase1 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam_Base");
            this.t2dBeamBase2 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam2_Base");
            this.t2dBeamBase3 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam3_Base");
            this.t2dBeamBase4 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam4_Base");
            this.t2dBeamImpact1 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam_impact");
            this.t2dBeamImpact2 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam2_impact");
            this.t2dBeamImpact3 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam3_impact");
            this.t2dBeamImpact4 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam4_impact");
            this.t2dBeam1 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam");
            this.t2dBeam2 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam2");
            this.t2dBeam3 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam3");
            this.t2dBeam4 = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\Beam4");
            this.t2dDarkBeam = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\DarkBeam");
            this.t2dDarkBeam_Base = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\DarkBeam_Base");
            this.t2dDarkBeam_Impact = content.Load<Texture2D>(@"Textures\Missiles\PlayerMissile\DarkBeam_impact");
            this.texture1 = this.t2dBeam1;
            this.texture2 = this.t2dBeamBase1;
            this.texture3 = this.t2dBeamImpact1;
            // The collision box is 96 px wide regardless of which texture set is in use.
            this.boundingBoxWidth = 0x60;
        }

        /// <summary>
        /// Height is LowY - TopY in both cases; only the top edge differs, TopY while impacting and
        /// 0 otherwise. LowY 600 with TopY 250 while impacting gives a 96 × 350 box at y 250.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (this.IsImpacting)
                {
                    return new Rectangle(this.X_box_source, (int)this.TopY, this.boundingBoxWidth, (int)(this.LowY - this.TopY));
                }
                return new Rectangle(this.X_box_source, 0, this.boundingBoxWidth, (int)(this.LowY - this.TopY));
            }
        }

        /// <summary>
        /// Clears position, length and state but keeps the chosen textures and animation frames.
        /// </summary>
        public void Reset()
        {
            this.X_draw_source = 0;
            this.X_box_source = 0;
            this.TopY = 0f;
            this.LowY = 0f;
            this.Length = 0f;
            this.IsActive = false;
            this.IsImpacting = false;
        }

        public void Fire(float iX, float iY, int Num)
        {
            // Length and IsImpacting are cleared only when the beam goes from inactive to active;
            // later calls while active just swap textures.
            if (!this.IsActive)
            {
                this.IsActive = true;
                this.Length = 0f;
                this.IsImpacting = false;
            }
            // Num picks texture set 1 to 4; any other value falls back to set 1.
            if (Num == 1)
            {
                this.texture1 = this.t2dBeam1;
                this.texture2 = this.t2dBeamBase1;
                this.texture3 = this.t2dBeamImpact1;
            }
            else if (Num == 2)
            {
                this.texture1 = this.t2dBeam2;
                this.texture2 = this.t2dBeamBase2;
                this.texture3 = this.t2dBeamImpact2;
            }
            else if (Num == 3)
            {
                this.texture1 = this.t2dBeam3;
                this.texture2 = this.t2dBeamBase3;
                this.texture3 = this.t2dBeamImpact3;
            }
            else if (Num == 4)
            {
                this.texture1 = this.t2dBeam4;
                this.texture2 = this.t2dBeamBase4;
                this.texture3 = this.t2dBeamImpact4;
            }
            else
            {
                this.texture1 = this.t2dBeam1;
                this.texture2 = this.t2dBeamBase1;
                this.texture3 = this.t2dBeamImpact1;
            }
        }

        public Rectangle GetSourceRect1()
        {
            // Frame width is the sheet width divided by iFrameCount, and the height is the beam
            // length, so the strip is cropped to the current span. A 1024-wide sheet on frame 3
            // gives x 384 and width 128.
            return new Rectangle((this.texture1.Width / this.iFrameCount) * this.iCurrentFrame, 0, this.texture1.Width / this.iFrameCount, (int)(this.LowY - this.TopY));
        }

        public Rectangle GetSourceRect2()
        {
            // The base always uses the full height of its texture.
            return new Rectangle((this.texture2.Width / this.iFrameCount) * this.iCurrentFrame, 0, this.texture2.Width / this.iFrameCount, this.texture2.Height);
        }

        public Rectangle GetSourceRect3()
        {
            // The impact sheet is a 4 × 2 grid: iCurrentFrameImpact picks the column and
            // ImpactLine the row. Column 2, row 1 of a 512 × 256 sheet gives (256, 128, 128, 128).
            return new Rectangle((this.texture3.Width / 4) * this.iCurrentFrameImpact, (this.texture3.Height / 2) * this.ImpactLine, this.texture3.Width / 4, this.texture3.Height / 2);
        }

        /// <summary>
        /// Moves TopY only when the hit is above the bottom (a smaller y) and places the impact
        /// sprite 64 px above it. Update sets TopY back to 0, so this must run after Update each
        /// frame to shorten the beam for drawing.
        /// </summary>
        public void AdjustLength(float iY)
        {
            if (iY < this.LowY)
            {
                this.TopY = iY;
                this.YBeam = this.TopY - 64f;
            }
        }

        public void Update(GameTime gameTime, float iX, float iY)
        {
            if (this.IsActive)
            {
                this.elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                this.fAnimationTimer += this.elapsed;
                // On each tick iCurrentFrame climbs and wraps to 0 on reaching 8.
                // iCurrentFrameImpact wraps at 4 and also when the main frame wraps. Going from
                // frame 3 to 4 pushes the impact column to 4, which resets to 0, and switches
                // ImpactLine to row 1.
                if (this.fAnimationTimer > this.fAnimationTimerDelay)
                {
                    if (this.iCurrentFrame < this.iFrameCount)
                    {
                        this.iCurrentFrame++;
                        this.iCurrentFrameImpact++;
                    }
                    if (this.iCurrentFrame == this.iFrameCount)
                    {
                        this.iCurrentFrame = 0;
                        this.iCurrentFrameImpact = 0;
                    }
                    if (this.iCurrentFrameImpact == 4)
                    {
                        this.iCurrentFrameImpact = 0;
                    }
                    if (this.iCurrentFrame < 4)
                    {
                        this.ImpactLine = 0;
                    }
                    else
                    {
                        this.ImpactLine = 1;
                    }
                    // The timer is set to 0 rather than reduced by the delay, so any time past the
                    // threshold is dropped.
                    this.fAnimationTimer = 0f;
                }
                // IsImpacting is cleared and TopY returned to 0 on every active update, so the
                // beam reaches the top unless they are changed again before drawing.
                this.IsImpacting = false;
                this.LowY = iY;
                // iX 400 gives a draw x of 320, an impact-sprite x of 192 and a box x of 400.
                this.X_draw_source = (int)iX - 80;
                this.XBeam = this.X_draw_source - 128;
                this.X_box_source = (int)iX;
                if (!this.IsImpacting)
                {
                    this.TopY = 0f;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, bool overpowered, GameManager gameManager, float cameraX)
        {
            if (this.IsActive)
            {
                // Overpowered mode draws a dark base and a dark strip tinted with darkColor, then
                // the normal strip in white over them. It draws the base itself here.
                if (overpowered)
                {
                    spriteBatch.Draw(this.t2dDarkBeam_Base, new Vector2(this.X_draw_source + cameraX, this.LowY - 128f), new Rectangle?(this.GetSourceRect2()), this.darkColor);
                    if (this.IsImpacting)
                    {
                        spriteBatch.Draw(this.t2dDarkBeam, new Vector2(this.X_draw_source + cameraX, this.TopY), new Rectangle?(this.GetSourceRect1()), this.darkColor);
                        spriteBatch.Draw(this.texture1, new Vector2(this.X_draw_source + cameraX, this.TopY), new Rectangle?(this.GetSourceRect1()), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(this.t2dDarkBeam, new Vector2(this.X_draw_source + cameraX, 0f), new Rectangle?(this.GetSourceRect1()), this.darkColor);
                        spriteBatch.Draw(this.texture1, new Vector2(this.X_draw_source + cameraX, 0f), new Rectangle?(this.GetSourceRect1()), Color.White);
                    }
                }
                else if (this.IsImpacting)
                {
                    spriteBatch.Draw(this.texture1, new Vector2(this.X_draw_source + cameraX, this.TopY), new Rectangle?(this.GetSourceRect1()), Color.White);
                }
                else
                {
                    spriteBatch.Draw(this.texture1, new Vector2(this.X_draw_source + cameraX, 0f), new Rectangle?(this.GetSourceRect1()), Color.White);
                }
            }
        }

        public void DrawBaseAndImpact(SpriteBatch spriteBatch, float cameraX)
        {
            if (this.IsActive)
            {
                // The base is skipped while the beam spans 16 px or less; TopY 300 with LowY 310
                // draws no base.
                if (this.LowY > (this.TopY + 16f))
                {
                    spriteBatch.Draw(this.texture2, new Vector2(this.X_draw_source + cameraX, this.LowY - 128f), new Rectangle?(this.GetSourceRect2()), Color.White);
                }
                if (this.IsImpacting)
                {
                    // The impact sprite uses XBeam from Update and YBeam from AdjustLength rather
                    // than the strip's x.
                    spriteBatch.Draw(this.texture3, new Vector2(this.XBeam + cameraX, this.YBeam), new Rectangle?(this.GetSourceRect3()), Color.White);
                }
            }
        }
    }
}
