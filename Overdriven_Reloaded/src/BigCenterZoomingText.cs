/*
 * Shows one string that fades in and then out while its scale keeps growing. It is either drawn at
 * the given point or, in Isplayer mode, 64 px above that point and shifted by cameraX. PrintText
 * or PrintPlayerText starts it. Update must run each frame to step alpha and scale, and it calls
 * Reset once alpha falls to zero. Draw renders the text centred on its position, with optional
 * jittered outline copies underneath.
 */
namespace Overdriven_Reloaded
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Nuclex.Input;
    using Nuclex.Input.Devices;
    using System;

    public class BigCenterZoomingText
    {
        /// <summary>
        /// Alpha on a 0 to 255 scale, not a percent. Update can push it to 256, which Draw clamps.
        /// </summary>
        private float Alphapercent;
        private bool bActive;
        /// <summary>
        /// Supplies the fill RGB only in Isplayer mode; the other mode takes color1 from Draw.
        /// </summary>
        private Color colorText = new Color(0xff, 0xff, 0xff, 0);
        private Color currentColor = new Color(0xff, 0xff, 0xff, 0);
        private float fScale;
        public bool Isplayer;
        public bool Poping;
        public System.Random rndGen = new System.Random();
        public string Str;

        public BigCenterZoomingText()
        {
        }

        public void PrintText(string sStr)
        {
            this.Str = sStr;
            this.bActive = true;
            this.Poping = true;
            // Centre text starts at scale 1.5; player text starts at 0.01 and grows from nearly
            // nothing. Both start at alpha 1.
            this.fScale = 1.5f;
            this.Alphapercent = 1f;
            this.Isplayer = false;
        }

        public void PrintPlayerText(string sStr, float zX, float zY, Color colorText)
        {
            this.Str = sStr;
            this.bActive = true;
            this.Poping = true;
            this.fScale = 0.01f;
            this.Alphapercent = 1f;
            this.Isplayer = true;
            this.colorText = colorText;
        }

        public void Draw(SpriteBatch sb, SpriteFont sf, float zX, float zY, bool contoured, Color color1, Color color2, float cameraX)
        {
            if (this.bActive)
            {
                // Alpha above 255 is forced to 0xff rather than relying on the byte conversion of
                // an out-of-range float.
                this.currentColor.A = (byte)this.Alphapercent;
                if (this.Alphapercent > 255f)
                {
                    this.currentColor.A = 0xff;
                }
                if (this.Isplayer)
                {
                    // The outline is four copies in color2, each nudged by a random 0 or 1 px up,
                    // down, right or left, so the edge flickers from frame to frame.
                    if (contoured)
                    {
                        this.currentColor.R = color2.R;
                        this.currentColor.G = color2.G;
                        this.currentColor.B = color2.B;
                        sb.DrawString(sf, this.Str, new Vector2(zX + cameraX, (zY - 64f) + this.rndGen.Next(2)), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX + cameraX, (zY - 64f) - this.rndGen.Next(2)), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX + cameraX + this.rndGen.Next(2), zY - 64f), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX + cameraX - this.rndGen.Next(2), zY - 64f), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                    }
                    this.currentColor.R = this.colorText.R;
                    this.currentColor.G = this.colorText.G;
                    this.currentColor.B = this.colorText.B;
                    // The origin is half the measured string, so the text is centred on its point
                    // and scales around its middle.
                    sb.DrawString(sf, this.Str, new Vector2(zX + cameraX, zY - 64f), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                }
                else
                {
                    if (contoured)
                    {
                        this.currentColor.R = color2.R;
                        this.currentColor.G = color2.G;
                        this.currentColor.B = color2.B;
                        // In centre mode the outline jitter is 0 to 3 px, and no cameraX is added,
                        // so this text stays fixed on screen.
                        sb.DrawString(sf, this.Str, new Vector2(zX, zY + this.rndGen.Next(4)), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX, zY - this.rndGen.Next(4)), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX + this.rndGen.Next(4), zY), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                        sb.DrawString(sf, this.Str, new Vector2(zX - this.rndGen.Next(4), zY), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                    }
                    this.currentColor.R = color1.R;
                    this.currentColor.G = color1.G;
                    this.currentColor.B = color1.B;
                    sb.DrawString(sf, this.Str, new Vector2(zX, zY), this.currentColor, 0f, new Vector2(sf.MeasureString(this.Str).X / 2f, sf.MeasureString(this.Str).Y / 2f), this.fScale, SpriteEffects.None, 0f);
                }
            }
        }

        public void Update()
        {
            // Player text gains 2 alpha per update: starting at 1, it reaches 255 after 127
            // updates. It then loses 4 per update and resets after 64 more, at -1. Scale ends near
            // 0.01 + 191 × 0.0025 ≈ 0.49.
            if (this.Isplayer)
            {
                if (this.Poping)
                {
                    this.Alphapercent += 2f;
                }
                else if (!this.Poping)
                {
                    this.Alphapercent -= 4f;
                }
                if (this.Alphapercent >= 254f)
                {
                    this.Poping = false;
                }
                this.fScale += 0.0025f;
                if (this.Alphapercent <= 0f)
                {
                    this.Reset();
                }
            }
            else
            {
                // Centre text gains 5 per update: it reaches 256 after 51 updates, then hits -4
                // after 52 more and resets. Scale grows from 1.5 to about 2.53.
                if (this.Poping)
                {
                    this.Alphapercent += 5f;
                }
                else if (!this.Poping)
                {
                    this.Alphapercent -= 5f;
                }
                if (this.Alphapercent >= 254f)
                {
                    this.Poping = false;
                }
                this.fScale += 0.01f;
                if (this.Alphapercent <= 0f)
                {
                    this.Reset();
                }
            }
        }

        /// <summary>
        /// Sets the state that PrintText and PrintPlayerText expect to overwrite: inactive, Poping
        /// set, alpha 0 and scale 1.
        /// </summary>
        public void Reset()
        {
            this.bActive = false;
            this.Poping = true;
            this.Isplayer = false;
            this.Alphapercent = 0f;
            this.fScale = 1f;
        }
    }
}
