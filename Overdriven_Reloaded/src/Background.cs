/*
 * Loads one texture and draws it either as a vertically tiling scrolling backdrop or as stacked,
 * tinted, rotating copies around a centre, with an alpha that fades in and out. Activate,
 * BombActivate or BlackHoleActivate start an instance. Update or UpdateSpeedUp then raise
 * Alphapercent toward 255 on each call, and after Deactivate lower it to 0, where reset marks the
 * instance inactive. Scroll offsets are written through the BackgroundPosition properties, which
 * wrap non-positive values. The Draw methods read those offsets to place two stacked copies,
 * clamping an offset that has reached BackgroundHauteur. A temporaryState of 1 or 2 makes Update
 * or the scrolling rotating Draw end the effect by itself.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Overdriven_Reloaded
{
    public class Background
    {
        /// <summary>
        /// Loaded once in the constructor; every draw method uses the whole texture.
        /// </summary>
        private Texture2D t2dBackground;

        /// <summary>
        /// Scroll extents in pixels. The position setters wrap by BackgroundHauteur when SideScroll
        /// is set and by BackgroundLargeur otherwise, but every Draw compares and clamps positions
        /// against BackgroundHauteur alone.
        /// </summary>
        public int BackgroundLargeur = 2048;
        public int BackgroundHauteur = 2048; 
        /// <summary>
        /// Offsets added to draw positions; the fixed-position spiral and rotating draws ignore iY
        /// and pin Y at 450.
        /// </summary>
        private float iX;
        private float iY;

        /// <summary>
        /// Grows by 0.01 per Update while temporaryState is 1, and is added to the layer scales in
        /// DrawSpiral and the fixed rotating Draw.
        /// </summary>
        private float fEnlargeScale;
        /// <summary>
        /// Kept in degrees; each draw multiplies it per layer before converting to radians.
        /// </summary>
        public float fRotation;

        /// <summary>
        /// Kept in 0..255 by the clamps in Update and UpdateSpeedUp, and cast to the alpha byte of
        /// every draw.
        /// </summary>
        public int Alphapercent;

        public Vector2 vectorPlace = new Vector2(0, 0);
        /// <summary>
        /// Shared tint; all four channels are rewritten before each draw call, so no draw inherits
        /// the previous tint.
        /// </summary>
        private Color color = new Color(0,0,0,0);
        public Rectangle destRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Set to the texture centre in the constructor, so the rotated layers spin about their
        /// middle.
        /// </summary>
        private Vector2 origin = new Vector2(0, 0);

        /// <summary>
        /// Together with bDeactivation this selects the phase: active and not deactivating fades
        /// in, active and deactivating fades out, and inactive does nothing.
        /// </summary>
        public bool bActive;
        public bool bDeactivation;
        public bool SideScroll;

        /// <summary>
        /// 0 from Activate, 1 from BombActivate and 2 from BlackHoleActivate.
        /// </summary>
        public int temporaryState;

        /// <summary>
        /// Three independent scroll offsets. Draw(spriteBatch, Phase) reads one per phase; the
        /// other draw methods read only the first.
        /// </summary>
        private int iBackgroundPosition;
        private int iBackgroundPosition2;
        private int iBackgroundPosition3;

        public Rectangle sourceRect;

        private int randomValue;

        /// <summary>
        /// Static, so shared by every instance. It gives the drawn width and the horizontal
        /// centring against 1600: with 2048 the left edge is (1600 - 2048) / 2 = -224 plus iX.
        /// </summary>
        public static int ViewportLargeur = 2048;
        public static int ViewportHauteur = 2048;

        public float X
        {
            get { return iX; }
            set { iX = value; }
        }

        public float Y
        {
            get { return iY; }
            set { iY = value; }
        }

        /// <summary>
        /// Clears activity and positions but leaves bDeactivation, Alphapercent, fRotation,
        /// fEnlargeScale and temporaryState unchanged.
        /// </summary>
        public void reset()
        {
            bActive = false;
            X = 0;
            Y = 0;
            iY = 0;
            iX = 0;
            iBackgroundPosition = 0;
            iBackgroundPosition2 = 0;
            iBackgroundPosition3 = 0;
        }

        public bool IsActive
        {
            get
            {
                return bActive;
            }

            set
            {
                bActive = value;
            }
        }

        /// <summary>
        /// Acts only when inactive, so calling it on a running background does not restart it.
        /// Alphapercent is not touched, so the fade-in resumes from the current alpha, which is 0
        /// after a completed fade-out.
        /// </summary>
        public void Activate()
        {
            if (bActive == false)
            {
                this.bActive = true;
                this.bDeactivation = false;
                fRotation = 0;
                iY = 0;
                iBackgroundPosition = 0;
                iBackgroundPosition2 = 0;
                iBackgroundPosition3 = 0;
                temporaryState = 0;
                fEnlargeScale = 0;
            }
        }

        /// <summary>
        /// Unlike Activate, this restarts even an active instance. It sets the vertical offset from
        /// y, and state 1 makes Update enlarge the layers and begin the fade-out by itself once
        /// fully opaque.
        /// </summary>
        public void BombActivate(float x, float y)
        {
            this.bActive = true;
            this.bDeactivation = false;
            fRotation = 0;
            iY = y;
            iX = X;
            iBackgroundPosition = 0;
            iBackgroundPosition2 = 0;
            iBackgroundPosition3 = 0;
            temporaryState = 1;
            fEnlargeScale = 0;
        }

        /// <summary>
        /// Same restart as BombActivate, but state 2 makes the scrolling rotating Draw call
        /// Deactivate once the first offset reaches BackgroundHauteur.
        /// </summary>
        public void BlackHoleActivate(float x, float y)
        {
            this.bActive = true;
            this.bDeactivation = false;
            fRotation = 0;
            iY = y;
            iX = X;
            iBackgroundPosition = 0;
            iBackgroundPosition2 = 0;
            iBackgroundPosition3 = 0;
            temporaryState = 2;
            fEnlargeScale = 0;
        }

        /// <summary>
        /// Only raises the flag; the fade-out and the final reset happen in later Update or
        /// UpdateSpeedUp calls, and only while bActive is still set.
        /// </summary>
        public void Deactivate()
        {
            this.bDeactivation = true;
        }

        /// <summary>
        /// Adds degrees, so ten Rotate calls equal one FastRotate.
        /// </summary>
        public void Rotate()
        {
            fRotation += 0.1f;
        }

        public void FastRotate()
        {
            fRotation += 1;
        }

        /// <summary>
        /// Per-frame fade in steps of 5: from 0 it takes 51 calls to reach 255, and the same number
        /// to fade back down.
        /// </summary>
        public void Update()
        {
            // Runs whenever the state is 1, including during the fade-out.
            if (temporaryState == 1)
            {
                fEnlargeScale += 0.01f;
            }
            bool flag = this.bActive && !this.bDeactivation;
            if (flag)
            {
                bool flag2 = this.Alphapercent < 255;
                if (flag2)
                {
                    this.Alphapercent += 5;
                    bool flag3 = this.Alphapercent > 255;
                    if (flag3)
                    {
                        this.Alphapercent = 255;
                    }
                }
                else if (temporaryState == 1)
                {
                    // Reached only on the call after alpha has already hit 255, so a bomb stays
                    // fully opaque for one extra Update before it starts fading.
                    Deactivate();
                }
            }
            else
            {
                bool flag4 = this.bActive && this.bDeactivation;
                if (flag4)
                {
                    bool flag5 = this.Alphapercent > 0;
                    if (flag5)
                    {
                        this.Alphapercent -= 5;
                        bool flag6 = this.Alphapercent < 0;
                        if (flag6)
                        {
                            this.Alphapercent = 0;
                        }
                    }
                    // An instance that is deactivating with alpha already 0 resets on its first
                    // Update.
                    bool flag7 = this.Alphapercent == 0;
                    if (flag7)
                    {
                        this.reset();
                        // reset leaves rotation and enlargement alone, so they are cleared here so
                        // that a later activation starts unrotated and unscaled.
                        this.fRotation = 0;
                        fEnlargeScale = 0;
                    }
                }
            }
        }

        
        /// <summary>
        /// Same fade as Update in steps of 10: 255 is reached on the 26th call, because 260 is
        /// clamped. It does not grow fEnlargeScale or end bombs by itself, and after reset it
        /// leaves fRotation and fEnlargeScale as they were.
        /// </summary>
        public void UpdateSpeedUp()
        {
            bool flag = this.bActive && !this.bDeactivation;
            if (flag)
            {
                bool flag2 = this.Alphapercent < 255;
                if (flag2)
                {
                    this.Alphapercent += 10;
                    bool flag3 = this.Alphapercent > 255;
                    if (flag3)
                    {
                        this.Alphapercent = 255;
                    }
                }
            }
            else
            {
                bool flag4 = this.bActive && this.bDeactivation;
                if (flag4)
                {
                    bool flag5 = this.Alphapercent > 0;
                    if (flag5)
                    {
                        this.Alphapercent -= 10;
                        bool flag6 = this.Alphapercent < 0;
                        if (flag6)
                        {
                            this.Alphapercent = 0;
                        }
                    }
                    bool flag7 = this.Alphapercent == 0;
                    if (flag7)
                    {
                        this.reset();
                    }
                }
            }
        }

        public int BackgroundPosition
        {
            get { return iBackgroundPosition; }
            // A value at or below 0 gets one period added: with 2048, -3 is stored as 2045. Only
            // one period is added, so a value below -2048 stays negative. Values above the period
            // are stored as given and later clamped by Draw.
            set { iBackgroundPosition = value; if (iBackgroundPosition <= 0)
            {
                if (SideScroll)
                {
                iBackgroundPosition = iBackgroundPosition + BackgroundHauteur;
                }
                else
                {
                iBackgroundPosition = iBackgroundPosition + BackgroundLargeur;
                }
            } }
        }

        public int BackgroundPosition2
        {
            get { return iBackgroundPosition2; }
            set
            {
                // Same wrap rule, applied to the offset read by Draw phase 1.
                iBackgroundPosition2 = value; if (iBackgroundPosition2 <= 0)
                {
                    if (SideScroll)
                    {
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundHauteur;
                    }
                    else
                    {
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundLargeur;
                    }
                }
            }
        }

        public int BackgroundPosition3
        {
            get { return iBackgroundPosition3; }
            set
            {
                // Same wrap rule, applied to the offset read by Draw phase 2.
                iBackgroundPosition3 = value; if (iBackgroundPosition3 <= 0)
                {
                    if (SideScroll)
                    {
                        iBackgroundPosition3 = iBackgroundPosition3 + BackgroundHauteur;
                    }
                    else
                    {
                        iBackgroundPosition3 = iBackgroundPosition3 + BackgroundLargeur;
                    }
                }
            }
        }

        /// <summary>
        /// Used only by DrawSqueezing for its jitter.
        /// </summary>
        Random random=new Random();

        /// <summary>
        /// Zero origin for the flipped draws, so the destination rectangle's top-left corner
        /// anchors the image.
        /// </summary>
        private Vector2 zero = new Vector2(0, 0);

        public Background(ContentManager content,String sBackground)
        {
            this.t2dBackground = content.Load<Texture2D>(sBackground);
            this.sourceRect = new Rectangle(0, 0, this.t2dBackground.Width, this.t2dBackground.Height);
            // Integer division, so odd texture sizes put the centre half a pixel up and left.
            this.origin = new Vector2((float)(this.t2dBackground.Width / 2), (float)(this.t2dBackground.Height / 2));
        }

        /// <summary>
        /// Draws four concentric layers at Y 450, centred on half of GameState.iPlayTotalArea
        /// shifted by -65 and iX. The outer layers are larger and spin faster (fRotation times 6,
        /// 5, 4 and 3). In each layer one colour channel comes from MenuBarAlpha, so the tint
        /// changes with it.
        /// </summary>
        public void DrawSpiral(SpriteBatch spriteBatch, GameManager gameManager)
        {
            vectorPlace.X = -65 + GameState.iPlayTotalArea/2 + iX;           
            vectorPlace.Y = 450;

            color.R = (byte)(200);
            color.G = (byte)(200);
            color.B = (byte)(gameManager.MenuBarAlpha);
            color.A = (byte)(Alphapercent);
            // Example: with fRotation 10 this layer turns 60 degrees and is scaled 3 + 1.3 ×
            // fEnlargeScale.
            spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation*6), this.origin, (float)3+fEnlargeScale * 1.3f, SpriteEffects.None, 0f);

            color.R = (byte)(gameManager.MenuBarAlpha);
            color.G = (byte)(200);
            color.B = (byte)(200);
            color.A = (byte)(Alphapercent);
            spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation * 5), this.origin, (float)2+fEnlargeScale*1.2f, SpriteEffects.None, 0f);

            color.R = (byte)(200);
            color.G = (byte)(gameManager.MenuBarAlpha);
            color.B = (byte)(200);
            color.A = (byte)(Alphapercent);
            spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation*4), this.origin, (float)1+fEnlargeScale*1.1f, SpriteEffects.None, 0f);

            color.R = (byte)(gameManager.MenuBarAlpha);
            color.G = (byte)(gameManager.MenuBarAlpha/2);
            color.B = (byte)(gameManager.MenuBarAlpha);
            // Half alpha, so this innermost layer is at most 127 opaque.
            color.A = (byte)(Alphapercent/2);
            spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation*3), this.origin, 0.5f+fEnlargeScale, SpriteEffects.None, 0f);

        }

        
        /// <summary>
        /// With IsRotating the texture is drawn as three counter-rotating layers, either pinned at
        /// Y 450 (IsFixed) or scrolling. Without IsRotating it is drawn as a full-width tiled
        /// strip, tinted when ColorChanging is set.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameManager gameManager, bool ColorChanging, bool IsRotating, bool IsFixed)
        {
            if (IsRotating)
            {
                if (IsFixed)
                {
                    // The fixed layers turn at -1/2, 1 and -2 times fRotation, with scales 1.5, 1
                    // and 0.5 each plus fEnlargeScale.
                    vectorPlace.X = -65 + GameState.iPlayTotalArea / 2 + iX;
                    vectorPlace.Y=450;

                    color.R = (byte)(160);
                    color.G = (byte)(160);
                    color.B = (byte)(gameManager.MenuBarAlpha);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation / 2), this.origin, 1.5f + fEnlargeScale, SpriteEffects.None, 0f);

                    color.R = (byte)(gameManager.MenuBarAlpha);
                    color.G = (byte)(160);
                    color.B = (byte)(160);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation), this.origin, 1f + fEnlargeScale, SpriteEffects.None, 0f);

                    color.R = (byte)(160);
                    color.G = (byte)(gameManager.MenuBarAlpha);
                    color.B = (byte)(160);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation*2), this.origin, 0.5f + fEnlargeScale, SpriteEffects.None, 0f);
                }
                else
                {
                    vectorPlace.X = -65 + GameState.iPlayTotalArea / 2 + iX;
                    // The centre starts BackgroundHauteur below the top when the offset is 0 and
                    // rises as the offset grows; these layers ignore fEnlargeScale.
                    vectorPlace.Y = (-1 * this.iBackgroundPosition) + (this.BackgroundHauteur) + iY;

                    color.R = (byte)(160);
                    color.G = (byte)(160);
                    color.B = (byte)(gameManager.MenuBarAlpha);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation/2), this.origin, 1.5f, SpriteEffects.None, 0f);
                    // While the offset is below BackgroundHauteur, the layer is drawn a second
                    // time at the same vectorPlace. Once the offset reaches it, it is clamped
                    // there and, for temporaryState 2, the fade-out begins.
                    if (this.iBackgroundPosition < this.BackgroundHauteur)
                    {
                        spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation/2), this.origin, 1.5f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        this.iBackgroundPosition = BackgroundHauteur;
                        if (temporaryState == 2)
                        {
                            Deactivate();
                        }

                    }

                    color.R = (byte)(gameManager.MenuBarAlpha);
                    color.G = (byte)(160);
                    color.B = (byte)(160);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation), this.origin, 1f, SpriteEffects.None, 0f);
                    if (this.iBackgroundPosition < this.BackgroundHauteur)
                    {
                        spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians((float)this.fRotation), this.origin, 1f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        this.iBackgroundPosition = BackgroundHauteur;
                    }

                    color.R = (byte)(160);
                    color.G = (byte)(gameManager.MenuBarAlpha);
                    color.B = (byte)(160);
                    color.A = (byte)(Alphapercent);
                    spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation * 2), this.origin, 0.5f, SpriteEffects.None, 0f);
                    if (this.iBackgroundPosition < this.BackgroundHauteur)
                    {
                        spriteBatch.Draw(this.t2dBackground, vectorPlace, new Rectangle?(this.sourceRect), color, MathHelper.ToRadians(-(float)this.fRotation*2), this.origin, 0.5f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        this.iBackgroundPosition = BackgroundHauteur;
                    }
                }
            }
            else
            {
                // This branch is reached only when IsRotating is false, so the flag equals
                // ColorChanging.
                bool flag9 = ColorChanging && !IsRotating;
                if (flag9)
                {
                    // A dark tint whose red channel follows a quarter of MenuBarAlpha.
                    color.R = (byte)(gameManager.MenuBarAlpha/4);
                    color.G = (byte)(40);
                    color.B = (byte)(40);
                    color.A = (byte)(Alphapercent);
                    destRect.X = ((1600-ViewportLargeur)/2) + (int)iX;
                    // Two copies tile vertically. With offset 500 and height 2048, the first spans
                    // Y 1548 to 3596 and the second, drawn below while the offset is under the
                    // height, spans -500 to 1548 (both plus iY), so they join without a gap.
                    destRect.Y = (-1*iBackgroundPosition) + (BackgroundHauteur) + (int)iY;
                    destRect.Width = (ViewportLargeur);
                    destRect.Height = (BackgroundHauteur);
                    spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                    if (iBackgroundPosition < BackgroundHauteur)
                    {
                        destRect.Y = (-1 * iBackgroundPosition) + (int)iY;
                        spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                    }
                    else
                    {
                        // Holds the offset at the height, where the first copy sits at Y 0 plus iY
                        // and no second copy is drawn.
                        this.iBackgroundPosition = BackgroundHauteur;
                    }
                }
                else
                {
                    color.R = (byte)(140);
                    color.G = (byte)(140);
                    color.B = (byte)(140);
                    color.A = (byte)(Alphapercent);
                    destRect.X = ((1600-ViewportLargeur)/2)+ (int)iX;
                    destRect.Y = (-1*iBackgroundPosition) + (BackgroundHauteur) + (int)iY;
                    destRect.Width = (ViewportLargeur);
                    destRect.Height = (BackgroundHauteur);
                    spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                    if (iBackgroundPosition < BackgroundHauteur)
                    {
                        destRect.Y = (-1 * iBackgroundPosition) + (int)iY;
                        spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                    }
                    else
                    {
                        this.iBackgroundPosition = BackgroundHauteur;
                    }
                }
            }
        }

        /// <summary>
        /// Plain grey version of the same two-copy vertical tiling, driven by the first offset.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {

            color.R = (byte)(140);
            color.G = (byte)(140);
            color.B = (byte)(140);
            color.A = (byte)(Alphapercent);
            destRect.X = (1600-ViewportLargeur)/2 + (int)iX;
            destRect.Y = ((-1 * this.iBackgroundPosition) + (this.BackgroundHauteur)) + (int)iY;
            destRect.Width = ViewportLargeur;
            destRect.Height = this.BackgroundHauteur;
            spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
            if (iBackgroundPosition < BackgroundHauteur)
            {
                destRect.Y = (-1 * iBackgroundPosition) + (int)iY;
                spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
            }
            else
            {
                this.iBackgroundPosition = BackgroundHauteur;
            }
        }

        /// <summary>
        /// The same tiling as the plain Draw, with a small random shake added on every call.
        /// </summary>
        public void DrawSqueezing(SpriteBatch spriteBatch)
        {

            color.R = (byte)(140);
            color.G = (byte)(140);
            color.B = (byte)(140);
            color.A = (byte)(Alphapercent);

            // Next(-2, 1) yields -2, -1 or 0, and the same value shifts X and both Y positions, so
            // the whole image shakes diagonally by up to 2 pixels.
            randomValue = random.Next(-2, 1);
            destRect.X = ((1600-ViewportLargeur)/2)+ (int)iX+randomValue;
            destRect.Y = ((-1 * this.iBackgroundPosition) + (this.BackgroundHauteur)) + (int)iY+randomValue;
            destRect.Width = ViewportLargeur;
            destRect.Height = this.BackgroundHauteur;
            spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
            if (iBackgroundPosition < BackgroundHauteur)
            {
                destRect.Y = (-1 * iBackgroundPosition) + (int)iY+randomValue;
                spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
            }
            else
            {
                this.iBackgroundPosition = BackgroundHauteur;
            }
        }

        /// <summary>
        /// Each phase scrolls its own offset and mirrors the texture differently; a Phase outside 0
        /// to 2 draws nothing.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int Phase)
        {
            color.R = (byte)(140);
            color.G = (byte)(140);
            color.B = (byte)(140);
            color.A = (byte)(Alphapercent);
            destRect.X =((1600-ViewportLargeur)/2) + (int)iX;
            destRect.Width = ViewportLargeur;
            destRect.Height = (this.BackgroundHauteur);
            if (Phase == 0)
            {
                destRect.Y = ((-1 * this.iBackgroundPosition) + (this.BackgroundHauteur)) + (int)iY;
                spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                if (iBackgroundPosition < BackgroundHauteur)
                {
                    destRect.Y = (-1 * iBackgroundPosition) + (int)iY;
                    spriteBatch.Draw(this.t2dBackground, destRect, (Color)color);
                }
                else
                {
                   this.iBackgroundPosition = BackgroundHauteur;
                }
            }
            if (Phase == 1)
            {
                destRect.Y = ((-1 * this.iBackgroundPosition2) + (this.BackgroundHauteur)) + (int)iY;
                // Phase 1 uses the second offset and mirrors the texture horizontally inside the
                // same destination rectangle.
                spriteBatch.Draw(this.t2dBackground, destRect, new Rectangle?(this.sourceRect), color, 0f, zero, SpriteEffects.FlipHorizontally, 0f);
                if (iBackgroundPosition2 < BackgroundHauteur)
                {
                    destRect.Y = (-1 * iBackgroundPosition2) + (int)iY;
                    spriteBatch.Draw(this.t2dBackground, destRect, new Rectangle?(this.sourceRect), color, 0f, zero, SpriteEffects.FlipHorizontally, 0f);
                }
                else
                {
                   this.iBackgroundPosition2 = BackgroundHauteur;
                }
            }
            if (Phase == 2)
            {
                destRect.Y = ((-1 * this.iBackgroundPosition3) + (this.BackgroundHauteur)) +(int)iY;
                // Phase 2 uses the third offset and mirrors the texture vertically.
                spriteBatch.Draw(this.t2dBackground, destRect, new Rectangle?(this.sourceRect), color, 0f, zero, SpriteEffects.FlipVertically, 0f);
                if (iBackgroundPosition3 < BackgroundHauteur)
                {
                    destRect.Y = (-1 * iBackgroundPosition3) +(int)iY;
                    spriteBatch.Draw(this.t2dBackground, destRect, new Rectangle?(this.sourceRect), color, 0f, zero, SpriteEffects.FlipVertically, 0f);
                }
                else
                {
                   this.iBackgroundPosition3 = BackgroundHauteur;
                }
            }
        }
    }
}
