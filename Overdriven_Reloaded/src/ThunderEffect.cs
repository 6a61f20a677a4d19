/*
 * Draws a full-screen overlay that brightens and then fades out, in one of three looks chosen by
 * flashType: a jittered thunder texture, a black fill or a white fill. Activate picks the look and
 * starts the alpha at 200. Each Update call steps the alpha up toward 255 and then back down to 0.
 * Draw reads the current alpha to tint the overlay, so Update must run once per frame for the
 * effect to progress and end.
 */
using System;
using Microsoft.Xna.Framework.Graphics;   // Texture2D / SpriteBatch etc…
using Microsoft.Xna.Framework;            // Color

namespace Overdriven_Reloaded
{
   public class ThunderEffect
   {
      public Texture2D t2dWhitePixel;
      public Texture2D t2dBlackPixel;
      public Texture2D t2dThunder;

      public const int TYPE_THUNDER = 0;
      public const int TYPE_FLASH = 1;
      public const int TYPE_FADE_TO_BLACK = 2;
    
      /// <summary>
      /// Selects which texture Draw uses; Deactivate sets it back to TYPE_THUNDER.
      /// </summary>
      public int flashType = TYPE_THUNDER;

      /// <summary>
      /// Shared by all instances so each Draw picks a fresh jitter offset.
      /// </summary>
      private static Random rndGen = new Random();

      /// <summary>
      /// Alpha stays within 0..255 when driven by Activate and Update; Move holds the last jitter
      /// offset.
      /// </summary>
      private int iAlphapercent = 0, Move = 0;
      private bool bActive = false;
      /// <summary>
      /// False while the overlay is brightening, true while it fades out.
      /// </summary>
      private bool bDeactivation = false;

      private Rectangle destRect = new Rectangle(0,0,0,0);
      private Color color = new Color(255, 255, 255, 0);

      public ThunderEffect(Texture2D t2dWhitePixel,Texture2D t2dBlackPixel,Texture2D t2dThunder)
      {
         this.t2dWhitePixel = t2dWhitePixel;
         this.t2dBlackPixel = t2dBlackPixel;
         this.t2dThunder = t2dThunder;
      }
      public int Alphapercent
      {
         get { return iAlphapercent; }
         set { iAlphapercent = value; }
      }
      public bool IsActive
      {
         get { return bActive; }
         set { bActive = value; }
      }
      public void Activate(int flashType)
      {
         this.flashType = flashType;
         // Starting at 200 with steps of 5, Update reaches exactly 255 after 11 calls, then takes
         // 51 more calls to fall back to 0 and clear bActive.
         bActive = true;
         bDeactivation = false;
         iAlphapercent = 200; // Begin with a flash alpha value
      }
      public void Deactivate()
      {
         flashType = TYPE_THUNDER;
         // Switches Update straight to the fade-out phase from the current alpha rather than
         // ending the effect at once.
         bDeactivation = true;
         Move = 0;
      }
      public void Update()
      {
         if (bActive)
         {
            if (!bDeactivation) // Flash
            {
               // Rise phase: once alpha reaches 255 the same call flips to fading, so the peak
               // lasts a single frame.
               if (iAlphapercent < 255)
               {
                  iAlphapercent += 5;
               }
               if (iAlphapercent >= 255)
               {
                  bDeactivation = true;
               }
            }
            else // FlasInactif
            {
               if (iAlphapercent > 0)
               {
                  iAlphapercent -= 5;
               }
               // Reaching 0 ends the effect, and IsActive then reads false.
               if (iAlphapercent <= 0)
               {
                  bActive = false;
               }
            } //  FlasInactif
         }
      }

      public void Draw(SpriteBatch spriteBatch, int GameWidth, int GameHeight)
      {
         
         // Random.Next excludes its upper bound, so the thunder texture shifts by -2 to 1 pixels,
         // the same amount on both axes, which makes it shake.
         Move = rndGen.Next(-2, 2);
         destRect.X = Move;
         destRect.Y = Move;
         destRect.Width = GameWidth;
         destRect.Height = GameHeight;
         
         // Flash / thunder
         color.A = (byte)iAlphapercent;
         // All four colour channels are set to the alpha, so the texture is tinted grey in step
         // with its opacity.
         switch (flashType)
         {
            case TYPE_THUNDER:
               spriteBatch.Draw(t2dThunder, destRect,
                   new Color(Alphapercent, Alphapercent, Alphapercent,Alphapercent));
               break;
            case TYPE_FADE_TO_BLACK:
               spriteBatch.Draw(t2dBlackPixel, new Rectangle(0, 0, GameWidth, GameWidth),
                   new Color(Alphapercent, Alphapercent, Alphapercent, Alphapercent));
               break;
            case TYPE_FLASH:
               spriteBatch.Draw(t2dWhitePixel, new Rectangle(0, 0, GameWidth, GameWidth),
                   new Color(Alphapercent, Alphapercent, Alphapercent, Alphapercent));
               break;
         }
      }
   }
}
