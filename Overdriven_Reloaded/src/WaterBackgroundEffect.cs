/*
 * Draws a two-layer water backdrop that tiles a 2048x2048 texture vertically, fading in and out
 * with an alpha value that Update moves by one step per call. Callers set BackgroundPosition to
 * scroll and X/Y to offset the layers, then call Draw for a blue tint or DrawRed for a red tint.
 * Both paint the texture plus a vertically flipped second layer lagging 200 units behind. Activate
 * starts the fade-in toward 190 and Deactivate starts the fade-out; on reaching 0, Update calls
 * reset, which clears the offsets and scroll position and marks the effect inactive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
   public class WaterBackgroundEffect
   {

      private Texture2D t2dBackground;
      public bool SideScroll = false;

      /// <summary>
      /// Size of the drawn rectangle; iBackgroundHauteur is also the wrap length for scrolling.
      /// </summary>
      int iViewportLargeur = 2048;
      int iBackgroundHauteur = 2048;

      float iX = 0f;
      float iY = 0f;

      /// <summary>
      /// Scroll offset for the first layer; iBackgroundPosition2 is recomputed from it on each
      /// draw.
      /// </summary>
      int iBackgroundPosition = 0;
      int iBackgroundPosition2 = 0;

      public int iAlphapercent = 0;
      private bool bActive = false;
      private bool bDeactivation = false;
      bool fx = false;

      public bool FX
      {
         get { return fx; }
         set { fx = value; }
      }

      /// <summary>
      /// Values at or below zero wrap by one background height, e.g. setting -10 stores 2038;
      /// values above the height are kept until a draw clamps them.
      /// </summary>
      public int BackgroundPosition
      {
         get { return iBackgroundPosition;}
         set
         {
            iBackgroundPosition = value;
            if (iBackgroundPosition <= 0)
            {
               iBackgroundPosition += iBackgroundHauteur;
            }
         }
      }
      public int Alphapercent
      {
         get { return iAlphapercent; }
         set { iAlphapercent = value; }
      }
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

      private bool drawParallax = true;
      public bool DrawParallax
      {
         get {return drawParallax;}
         set {drawParallax = value;}
      }

      public bool IsActive
      {
         get { return bActive; }
         set { bActive = value; }
      }

      public void Activate()
      {
         bActive = true;
         bDeactivation = false;
      }
      public void Deactivate()
      {
         bDeactivation = true;
      }
      public void Update()
      {
         if (bActive)
         {
            if (!bDeactivation) // Flash
            {
               // Fade-in stops at 190; at that level the first layer's tint needs no clamping (R
               // and G 95, B 190, A 126).
               if (iAlphapercent < 190)
               {
                  iAlphapercent++;
               }
            }
            else // FlasInactif
            {
               if (iAlphapercent > 0)
               {
                  iAlphapercent--;
               }

               // Only reaching exactly 0 triggers reset, which sets bActive false and so stops
               // further updates.
               if (iAlphapercent == 0)
               {
                  reset();
               }
            } //  FlasInactif
         }
      }

      Color color = new Color(0, 0, 0, 0);

      Rectangle getSourceRect;
      Rectangle movingRect;
      Vector2 zero;
   
      public WaterBackgroundEffect(Texture2D textureWater)
      {
         t2dBackground = textureWater;
         // Full-texture source rectangle, needed by the SpriteBatch.Draw overload that takes
         // SpriteEffects for the flipped layer.
         getSourceRect = new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height);
         zero = new Vector2(0, 0);
         // (1600 - 2048) / 2 = -224 centres the 2048-wide rectangle on a 1600-wide span, before
         // the X offset is added.
         movingRect = new Rectangle((1600 - iViewportLargeur) / 2 + (int)iX, 0, iViewportLargeur, iBackgroundHauteur);
      }

      public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
      {
         iBackgroundPosition2 = iBackgroundPosition + 200; // Je veux décaler de 200 le deuxième fond

         movingRect.X = (1600 - iViewportLargeur) / 2 + (int)iX;

         // Blue tint: red and green at half the alpha, blue at the alpha and opacity at two
         // thirds, each clamped to 255 where it could exceed it.
         color.R = (byte)(Alphapercent / 2);
         color.G = (byte)(Alphapercent / 2);
         color.B = (byte)Alphapercent;
         if (Alphapercent > 255)
         {
            color.B = 255;
         }
         color.A = (byte)((Alphapercent * 2) / 3);
         if ((Alphapercent * 2) / 3 > 255)
         {
            color.A = 255;
         }

         // The first copy sits one height below the scrolled origin; with position 100 and Y 0 it
         // lands at 1948.
         movingRect.Y = -1 * iBackgroundPosition + iBackgroundHauteur + (int)iY;

         spriteBatch.Draw(t2dBackground, movingRect, color);

         // While the position is under one height, a second copy is drawn directly above the first
         // (at -100 in the same example) so the tiles join; otherwise the position is clamped to
         // the height and only one copy is drawn.
         if (iBackgroundPosition < iBackgroundHauteur)
         {
            movingRect.Y = -1 * iBackgroundPosition + (int)iY;
            spriteBatch.Draw(t2dBackground, movingRect, color);
         }
         else
         {
            iBackgroundPosition = iBackgroundHauteur;
         }

         // 2ème Background
         color.R = (byte)(Alphapercent / 2);
         color.G = (byte)(Alphapercent / 2);
         // The second layer doubles the blue, so at alpha 190 it saturates to 255 and this layer
         // looks stronger than the first.
         color.B = (byte)(Alphapercent * 2);
         if (Alphapercent * 2 > 255)
         {
            color.B = 255;
         }
         color.A = (byte)((Alphapercent * 2) / 3);
         if ((Alphapercent * 2) / 3 > 255)
         {
            color.A = 255;
         }

         movingRect.Y = -1 * iBackgroundPosition2 + iBackgroundHauteur + (int)iY;

         // Same tiling as the first layer but with the 200-unit lag and a vertical flip, so the
         // two layers do not line up.
         spriteBatch.Draw(t2dBackground, movingRect, getSourceRect, color,0f, zero,SpriteEffects.FlipVertically, 0f);

         if (iBackgroundPosition2 < iBackgroundHauteur)
         {
            movingRect.Y = -1 * iBackgroundPosition2 + (int)iY;
            spriteBatch.Draw(t2dBackground, movingRect, getSourceRect, color, 0f, zero, SpriteEffects.FlipVertically, 0f);
         }
         else
         {
            iBackgroundPosition2 = iBackgroundHauteur;
         }
      }

      public void DrawRed(SpriteBatch spriteBatch, GameTime gameTime)
      {
         iBackgroundPosition2 = iBackgroundPosition + 200; // Je veux décaler de 200 le deuxième fond

         movingRect.X = (1600 - iViewportLargeur) / 2 + (int)iX;

         // Red variant: red at the alpha, and the other channels and opacity at half of it; only
         // the second layer's doubled red needs clamping.
         color.R = (byte)(Alphapercent);
         color.G = (byte)(Alphapercent / 2);
         color.B = (byte)(Alphapercent / 2);
         color.A = (byte)(Alphapercent / 2);

         
         movingRect.Y = -1 * iBackgroundPosition + iBackgroundHauteur + (int)iY;

         spriteBatch.Draw(t2dBackground, movingRect, color);

         if (iBackgroundPosition < iBackgroundHauteur)
         {
            movingRect.Y = -1 * iBackgroundPosition + (int)iY;
            spriteBatch.Draw(t2dBackground, movingRect, color);
         }
         else
         {
            iBackgroundPosition = iBackgroundHauteur;
         }

         // 2ème Background
         color.R = (byte)(Alphapercent * 2);
         if (Alphapercent * 2 > 255)
         {
            color.R = 255;
         }
         color.G = (byte)(Alphapercent / 2);
         color.B = (byte)(Alphapercent / 2);
         color.A = (byte)(Alphapercent / 2);

         movingRect.Y = -1 * iBackgroundPosition2 + iBackgroundHauteur + (int)iY;

         spriteBatch.Draw(t2dBackground, movingRect, getSourceRect, color, 0f, zero, SpriteEffects.FlipVertically, 0f);

         if (iBackgroundPosition2 < iBackgroundHauteur)
         {
            movingRect.Y = -1 * iBackgroundPosition2 + (int)iY;
            spriteBatch.Draw(t2dBackground, movingRect, getSourceRect, color, 0f, zero, SpriteEffects.FlipVertically, 0f);
         }
         else
         {
            iBackgroundPosition2 = iBackgroundHauteur;
         }
      }

      /// <summary>
      /// Clears visibility, offsets and scroll positions but leaves the alpha and the deactivation
      /// flag; Activate resets the flag for the next run.
      /// </summary>
      public void reset()
      {
         bActive = false;
         iX = 0f;
         iY = 0f;
         X = 0f;
         Y = 0f;

         iBackgroundPosition = 0;
         iBackgroundPosition2 = 0;
      }
   }
}
