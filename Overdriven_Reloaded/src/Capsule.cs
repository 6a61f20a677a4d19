/*
 * Positions, animates and draws one option capsule that follows a Player, choosing one of twelve
 * textures by the player's Type and ChosenColorNbr. Update must run each frame before Draw and
 * DrawShadows. Update advances the sprite sheet cell, swaps the texture through setCapsuleType,
 * and eases the offset distances toward targets that depend on player.IsOverdriven. It then places
 * the capsule relative to the player by Type and CapsuleID, computes the Type 3 aim angle and
 * recentres the origin. Draw and DrawShadows share the vectorPlace and origin fields, draw only
 * while IsActive is true, and pick rotation and flip from the type passed in and from CapsuleID.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// CapsuleID is set from outside and picks the slot 0 to 3 that decides offset, side and flip;
    /// with any other ID, Update leaves the position where it was.
    /// </summary>
    public class Capsule
    {
        /// <summary>
        /// Used both as the turn speed handed to TurnToFace and as the wrap limit for fRotation.
        /// </summary>
        const float SpotlightTurnSpeed = 360.0f;

        public float X;
        public float Y;

        public int CapsuleID;

        public Boolean IsActive;
        /// <summary>
        /// Starts true and is changed only by the Type 1 orbit in Update, which flips it past a
        /// band of 24 pixels either side of the player.
        /// </summary>
        public Boolean IsOnTheShip = true;

        /// <summary>
        /// The texture is a sheet of iFrameCount columns by iLineCount rows, and iCurrentFrame and
        /// iLineNumber pick the cell. Because the row wraps on reaching iMaxLine, only rows 0 to 2
        /// are ever selected.
        /// </summary>
        int iCurrentFrame;
        int iFrameCount = 4;
        int iLineNumber;
        int iLineCount = 4;
        int iMaxLine = 3;
        /// <summary>
        /// Both start at 0, so the first setCapsuleType call with a valid type always selects a
        /// texture.
        /// </summary>
        int capsuleType;
        int capsuleColor;

        public float fAnimationTimer;
        public float fRotation;

        public Rectangle BoundingBox
        {
            get
            {
                // One sheet cell in size, centred on X and Y. Width / 2 / iFrameCount is half a
                // cell, so a 256 by 256 sheet gives a 64 by 64 box starting at (X-32, Y-32).
                return new Rectangle((int)X - t2dCapsule.Width / 2 / iFrameCount, (int)Y - t2dCapsule.Height / 2 / iLineCount, t2dCapsule.Width / iFrameCount, t2dCapsule.Height / iLineCount);
            }
        }

        /// <summary>
        /// Offsets from the player, eased 2 pixels per Update toward 30 and 0 when overdriven, or
        /// toward 100 and capsuleDistanceY_Max_Proto1 otherwise. Starting values and targets are
        /// all even, so the steps land exactly on each target.
        /// </summary>
        int CapsuleDistanceX = 30;
        int CapsuleDistanceY = 60;
        int capsuleDistanceY_Max_Proto1 = 24;

        /// <summary>
        /// vectorPlace is scratch space rewritten by Draw and DrawShadows. origin is set to the
        /// cell centre at the end of Update, so before the first Update sprites pivot about their
        /// top left corner.
        /// </summary>
        Vector2 vectorPlace = new Vector2(0, 0);
        Vector2 origin = new Vector2(0, 0);

        Texture2D t2dCapsule;
        Texture2D t2dCapsule_p1_Blue;
        Texture2D t2dCapsule_p1_Red;
        Texture2D t2dCapsule_p1_Green;
        Texture2D t2dCapsule_p1_Yellow;

        Texture2D t2dCapsule_p2_Blue;
        Texture2D t2dCapsule_p2_Red;
        Texture2D t2dCapsule_p2_Green;
        Texture2D t2dCapsule_p2_Yellow;

        Texture2D t2dCapsule_p3_Blue;
        Texture2D t2dCapsule_p3_Red;
        Texture2D t2dCapsule_p3_Green;
        Texture2D t2dCapsule_p3_Yellow;

        public double CosRotate;

        /// <summary>
        /// Starts at the player's position and needs at least 12 textures, ordered in three groups
        /// of four for types 1, 2 and 3, each group in the colour order 1 to 4 that setCapsuleType
        /// uses. textures[0] stays the texture until setCapsuleType changes it.
        /// </summary>
        public Capsule(Player player, Texture2D[] textures)
        {
            X = player.X;
            Y = player.Y;

            t2dCapsule = textures[0];
            t2dCapsule_p1_Blue = textures[0];
            t2dCapsule_p1_Red = textures[1];
            t2dCapsule_p1_Green = textures[2];
            t2dCapsule_p1_Yellow = textures[3];

            t2dCapsule_p2_Blue = textures[4];
            t2dCapsule_p2_Red = textures[5];
            t2dCapsule_p2_Green = textures[6];
            t2dCapsule_p2_Yellow = textures[7];

            t2dCapsule_p3_Blue = textures[8];
            t2dCapsule_p3_Red = textures[9];
            t2dCapsule_p3_Green = textures[10];
            t2dCapsule_p3_Yellow = textures[11];

        }

        public Rectangle GetSourceRect()
        {
            // Column iCurrentFrame and row iLineNumber of the sheet; a 256 by 256 sheet at frame
            // 2, row 1 gives (128, 64, 64, 64).
            return new Rectangle(t2dCapsule.Width / iFrameCount * iCurrentFrame, t2dCapsule.Height / iLineCount * iLineNumber, t2dCapsule.Width / iFrameCount, t2dCapsule.Height / iLineCount);
        }

        /// <summary>
        /// Hides the capsule and restarts the orbit phase, while position, distances and animation
        /// cell are kept.
        /// </summary>
        public void Reset()
        {
            IsActive = false;
            fRotation = 0.0f;
        }

        /// <summary>
        /// cType should match the type last passed to setCapsuleType so the angle suits the
        /// texture. Values other than 1, 2 and 3 draw nothing, and only the horizontal position is
        /// shifted by cameraX.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, int cType, float fScale, float cameraX)
        {
            if (IsActive == true)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;
                // Type 2 tilts 15 degrees, mirrored for IDs 1 and 3, and 345 degrees, 15 the other
                // way, for the other IDs.
                if (cType == 2)
                {
                    if (CapsuleID == 1 || CapsuleID == 3)
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(15f), origin, fScale, SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(345f), origin, fScale, SpriteEffects.None, 0);
                    }
                }
                else if (cType == 1)
                {
                    spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(0f), origin, fScale, SpriteEffects.None, 0);
                }
                else if (cType == 3)
                {
                    // Type 3 uses AngleToDraw, kept in degrees by Update, converted back to
                    // radians here.
                    if (CapsuleID == 1 || CapsuleID == 3)
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(this.AngleToDraw), origin, fScale, SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(this.AngleToDraw), origin, fScale, SpriteEffects.None, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the pair is unchanged, so calling it every frame is cheap. A cType
        /// outside 1 to 3 changes nothing, and a cColor outside 1 to 4 keeps the current texture
        /// but is still stored.
        /// </summary>
        public void setCapsuleType(int cType, int cColor)
        {
            if (capsuleType != cType || capsuleColor != cColor)
            {
                if (cType == 1)
                {
                    capsuleType = cType;
                    if (cColor == 1)
                    {
                        t2dCapsule = t2dCapsule_p1_Blue;
                    }
                    else if (cColor == 2)
                    {
                        t2dCapsule = t2dCapsule_p1_Red;
                    }
                    else if (cColor == 3)
                    {
                        t2dCapsule = t2dCapsule_p1_Green;
                    }
                    else if (cColor == 4)
                    {
                        t2dCapsule = t2dCapsule_p1_Yellow;
                    }

                    capsuleColor = cColor;
                }
                else if (cType == 2)
                {
                    capsuleType = cType;
                    if (cColor == 1)
                    {
                        t2dCapsule = t2dCapsule_p2_Blue;
                    }
                    else if (cColor == 2)
                    {
                        t2dCapsule = t2dCapsule_p2_Red;
                    }
                    else if (cColor == 3)
                    {
                        t2dCapsule = t2dCapsule_p2_Green;
                    }
                    else if (cColor == 4)
                    {
                        t2dCapsule = t2dCapsule_p2_Yellow;
                    }

                    capsuleColor = cColor;
                }
                else if (cType == 3)
                {
                    capsuleType = cType;
                    if (cColor == 1)
                    {
                        t2dCapsule = t2dCapsule_p3_Blue;
                    }
                    else if (cColor == 2)
                    {
                        t2dCapsule = t2dCapsule_p3_Red;
                    }
                    else if (cColor == 3)
                    {
                        t2dCapsule = t2dCapsule_p3_Green;
                    }
                    else if (cColor == 4)
                    {
                        t2dCapsule = t2dCapsule_p3_Yellow;
                    }

                    capsuleColor = cColor;
                }
            }
        }

        /// <summary>
        /// Black at alpha 90 of 255, so shadows darken what lies under them by roughly a third.
        /// </summary>
        Color shadowColor = new Color(0, 0, 0, 90);
        
        /// <summary>
        /// Follows the same rotation and flip rules as Draw, with the sprite moved by half of
        /// ShadowDeplacementX and all of ShadowDeplacementY and tinted with shadowColor.
        /// </summary>
        public void DrawShadows(SpriteBatch spriteBatch, float cameraX, float ShadowDeplacementX, float ShadowDeplacementY, int cType, float fScale)
        {
            if (IsActive == true)
            {
                vectorPlace.X = X + cameraX + (ShadowDeplacementX / 2);
                vectorPlace.Y = Y + ShadowDeplacementY;

                if (cType == 2)
                {
                    if (CapsuleID == 1 || CapsuleID == 3)
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(15f), origin, fScale, SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(345f), origin, fScale, SpriteEffects.None, 0);
                    }
                }
                else if (cType == 1)
                {
                    spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(0f), origin, fScale, SpriteEffects.None, 0);
                }
                else if (cType == 3)
                {
                    if (CapsuleID == 1 || CapsuleID == 3)
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(this.AngleToDraw), origin, fScale, SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(t2dCapsule, vectorPlace, GetSourceRect(), shadowColor, MathHelper.ToRadians(this.AngleToDraw), origin, fScale, SpriteEffects.None, 0);
                    }
                }
            }
        }

        float DestX;
        float DestY;

        /// <summary>
        /// Start angle handed to TurnToFace. Its result is read as radians, turned into degrees and
        /// shifted by +90 to give AngleToDraw.
        /// </summary>
        float InitAngle = -90.0f;

        float Angle, angleX, angleY, AngleToDraw;
        Vector2 vectorDest = new Vector2(0, 0);
        Vector2 currentPlace = new Vector2(0, 0);

        /// <summary>
        /// Order matters here. Positions use distances eased earlier in the same call, and origin
        /// is computed last from the texture that setCapsuleType has just chosen.
        /// </summary>
        public void Update(GameTime gametime, Player player)
        {
            fAnimationTimer += (float)gametime.ElapsedGameTime.TotalSeconds;

            // Steps one cell roughly every 0.05 seconds. When the column reaches iFrameCount it
            // wraps to 0 in the same call and the row advances; reaching iMaxLine wraps the row to
            // 0, so rows run 0, 1, 2, 0.
            if (fAnimationTimer > 0.05)
            {
                if (iCurrentFrame < iFrameCount)
                {
                    iCurrentFrame++;
                    fAnimationTimer = 0.0f;
                }
                if (iCurrentFrame == iFrameCount)
                {
                    iCurrentFrame = 0;
                    this.fAnimationTimer = 0.0f;
                    if (iLineNumber < iMaxLine)
                    {
                        iLineNumber++;
                        this.fAnimationTimer = 0.0f;
                    }
                    if (iLineNumber == iMaxLine)
                    {
                        iLineNumber = 0;
                        this.fAnimationTimer = 0.0f;
                    }
                }
            }

            this.setCapsuleType(player.Type, player.ChosenColorNbr);

            if (player.Type == 3)
            {
                // Aims at the player's position mirrored across the game area, with negative
                // coordinates clamped to 0. The AngleToDraw from this is replaced later in the
                // same call by the aim at type3Target.
                DestY = GameState.GameHeight - player.Y;
                DestX = GameState.GameWidth - player.X;

                DestX = GameState.GameWidth - player.X;

                if (DestY < 0)
                {
                    DestY = 0;
                }

                if (DestX < 0)
                {
                    DestX = 0;
                }

                angleX = DestX - this.X;
                angleY = DestY - this.Y;
                Angle = (float)Math.Atan2((double)angleY, (double)angleX);

                vectorDest.X = DestX;
                vectorDest.Y = DestY;

                currentPlace.X = X;
                currentPlace.Y = Y;

                AngleToDraw = UserUtilities.TurnToFace(currentPlace, vectorDest, InitAngle, SpotlightTurnSpeed);

                AngleToDraw = MathHelper.ToDegrees(AngleToDraw) - 90.0f + 180.0f;
            }

            // Overdriven pulls the capsules in to (30, 0). Otherwise they spread out and the orbit
            // phase advances. Each axis moves 2 per call, so Y goes from 60 to 24 in 18 calls.
            if (player.IsOverdriven == true)
            {
                if (CapsuleDistanceX < 30)
                {
                    CapsuleDistanceX += 2;
                }
                else if (CapsuleDistanceX > 30)
                {
                    CapsuleDistanceX -= 2;
                }

                if (CapsuleDistanceY > 0)
                {
                    CapsuleDistanceY -= 2;
                }
                else if (CapsuleDistanceY < 0)
                {
                    CapsuleDistanceY += 2;
                }
            }
            else
            {
                // The phase grows 0.1 per call and returns to 0 once it reaches
                // SpotlightTurnSpeed; Math.Cos reads it as radians.
                fRotation += 0.1f;
                if (fRotation >= SpotlightTurnSpeed)
                {
                    fRotation = 0;
                }

                if (CapsuleDistanceX > 100)
                {
                    CapsuleDistanceX -= 2;
                }
                else if (CapsuleDistanceX < 100)
                {
                    CapsuleDistanceX += 2;
                }

                if (CapsuleDistanceY < capsuleDistanceY_Max_Proto1)
                {
                    CapsuleDistanceY += 2;
                }
                else if (CapsuleDistanceY > capsuleDistanceY_Max_Proto1)
                {
                    CapsuleDistanceY -= 2;
                }
            }

            if (player.Type == 1)
            {
                if (player.IsOverdriven == true)
                {
                    // Fixed formation: IDs 0 and 1 sit left and right of the player, and 2 and 3
                    // sit 32 further out and 32 higher.
                    if (CapsuleID == 0)
                    {
                        X = player.X - this.CapsuleDistanceX;
                        Y = player.Y - this.CapsuleDistanceY;
                    }
                    else if (CapsuleID == 1)
                    {
                        X = player.X + this.CapsuleDistanceX;
                        Y = player.Y - this.CapsuleDistanceY;
                    }
                    else if (CapsuleID == 2)
                    {
                        X = player.X + this.CapsuleDistanceX + 32;
                        Y = player.Y - this.CapsuleDistanceY - 32;
                    }
                    else if (CapsuleID == 3)
                    {
                        X = player.X - (this.CapsuleDistanceX + 32);
                        Y = player.Y - this.CapsuleDistanceY - 32;
                    }
                }
                else
                {
                    if (CapsuleID == 0)
                    {
                        // Horizontal orbit: X swings between player.X minus and plus
                        // CapsuleDistanceX by the cosine of the phase, truncated to whole pixels;
                        // phase 0 with distance 100 gives player.X + 100.
                        CosRotate = Math.Cos(this.fRotation);
                        X = player.X + ((int)(CosRotate * this.CapsuleDistanceX));
                        Y = player.Y - this.CapsuleDistanceY;

                        // IsOnTheShip flips only past 24 pixels either side, so it keeps its last
                        // value while X stays inside that band.
                        if (X >= player.X + 24)
                        {
                            IsOnTheShip = true;
                        }
                        else if (X <= player.X - 24)
                        {
                            IsOnTheShip = false;
                        }
                    }
                    else if (CapsuleID == 1)
                    {
                        // A fixed offset added to the phase puts each ID at a different point of
                        // the same swing.
                        CosRotate = Math.Cos(this.fRotation + 180);
                        X = player.X + ((int)(CosRotate * this.CapsuleDistanceX));
                        Y = player.Y - this.CapsuleDistanceY;

                        if (X >= player.X + 24)
                        {
                            IsOnTheShip = true;
                        }
                        else if (X <= player.X - 24)
                        {
                            IsOnTheShip = false;
                        }
                    }
                    else if (CapsuleID == 2)
                    {
                        CosRotate = Math.Cos(this.fRotation + 90);
                        X = player.X + ((int)(CosRotate * this.CapsuleDistanceX));
                        // IDs 2 and 3 orbit 48 pixels higher than IDs 0 and 1.
                        Y = player.Y - (this.CapsuleDistanceY + 48);

                        if (X >= player.X + 24)
                        {
                            IsOnTheShip = true;
                        }
                        else if (X <= player.X - 24)
                        {
                            IsOnTheShip = false;
                        }
                    }
                    else if (CapsuleID == 3)
                    {
                        CosRotate = Math.Cos(this.fRotation + 90);
                        // ID 3 uses ID 2's phase with the distance negated, so it mirrors ID 2
                        // about player.X.
                        X = player.X + ((int)(CosRotate * -this.CapsuleDistanceX));
                        Y = player.Y - (this.CapsuleDistanceY + 48);

                        if (X >= player.X + 24)
                        {
                            IsOnTheShip = true;
                        }
                        else if (X <= player.X - 24)
                        {
                            IsOnTheShip = false;
                        }
                    }
                }
            }
            else if (player.Type == 2)
            {
                // Type 2 uses CapsuleDistanceX on both axes, putting capsules on diagonals below
                // the player, with IDs 2 and 3 pushed 32 further out on each axis.
                if (CapsuleID == 0)
                {
                    X = player.X - this.CapsuleDistanceX;
                    Y = player.Y + this.CapsuleDistanceX;
                }
                else if (CapsuleID == 1)
                {
                    X = player.X + this.CapsuleDistanceX;
                    Y = player.Y + this.CapsuleDistanceX;
                }
                else if (CapsuleID == 2)
                {
                    X = player.X - (this.CapsuleDistanceX + 32);
                    Y = player.Y + this.CapsuleDistanceX + 32;
                }
                else if (CapsuleID == 3)
                {
                    X = player.X + (this.CapsuleDistanceX + 32);
                    Y = player.Y + this.CapsuleDistanceX + 32;
                }
            }
            else if (player.Type == 3)
            {
                if (CapsuleID == 0)
                {
                    // A single active capsule sits straight below the player instead of below and
                    // to the left.
                    if (player.ActiveCapsulesNbr == 1)
                    {
                        X = player.X;
                        Y = player.Y + this.CapsuleDistanceX;
                    }
                    else
                    {
                        X = player.X - this.CapsuleDistanceX;
                        Y = player.Y + this.CapsuleDistanceX;
                    }
                }
                else if (CapsuleID == 1)
                {
                    X = player.X + this.CapsuleDistanceX;
                    Y = player.Y + this.CapsuleDistanceX;
                }
                else if (CapsuleID == 2)
                {
                    X = player.X;
                    Y = player.Y + this.CapsuleDistanceX + 32;
                }
                else if (CapsuleID == 3)
                {
                    // ID 3 is the only Type 3 slot above the player.
                    X = player.X;
                    Y = (player.Y - this.CapsuleDistanceX) - 32;
                }

                // Each Type 3 capsule aims from its new position at player.type3Target.
                vectorDest.X = player.type3Target.X;
                vectorDest.Y = player.type3Target.Y;

                currentPlace.X = X;
                currentPlace.Y = Y;

                AngleToDraw = UserUtilities.TurnToFace(currentPlace, vectorDest, InitAngle, SpotlightTurnSpeed);

                AngleToDraw = MathHelper.ToDegrees(AngleToDraw) - 90.0f + 180.0f;
            }

            // Cell centre of the current texture, so rotation and scale in Draw pivot about the
            // capsule's middle; a 256 by 256 sheet gives (32, 32), and integer division drops odd
            // pixels.
            origin.X = this.t2dCapsule.Width / iFrameCount / 2;
            origin.Y = this.t2dCapsule.Height / iLineCount / 2;
        }
    }
}
