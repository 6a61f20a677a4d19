/*
 * Draws an active boss each frame: one branch chosen by iType places, rotates and animates that
 * boss type's part textures, then a health bar is drawn from the life fields. Each part's world X
 * is turned into screen X by adding cameraX, while Y values are used as they are. The ScreenPlace
 * and Origin fields are shared scratch values, overwritten before the draws that use them. The
 * caller must pass a sprite batch that has already begun; types 8 and 9 end it, draw through a
 * shader effect, and leave a new default batch begun for the health bar and the caller. Type 6
 * bosses with both parts alive show two half-scale bars, and every other case shows one bar.
 */
using System;
using Nuclex.Input;
using Nuclex.Input.Devices;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Overdriven_Reloaded
{
    public partial class Boss
    {
        /// <summary>
        /// Method for drawing a boss using spriteBatch
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="sf1">Font used in drawing a boss' name</param>
        /// <param name="gameTime"></param>
        /// <param name="GameWidth"></param>
        /// <param name="cameraX">Hori. position of a camera. Used for determining the hori. pos. of a boss on a screen</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont sf1, GameTime gameTime, int GameWidth, int GameHeight, float cameraX)
        {
            // When IsActive is false nothing is drawn, not even the health bar.
            if (IsActive)
            {
                // Type 1 draws five separate parts, each centred on its own texture middle; only
                // parts 4 and 5 rotate.
                if (iType == 1) //three eyes
                {
                    // ScreenPlace and Origin are reused for every part, so each draw must set both
                    // first, or it inherits the previous part's values.
                    ScreenPlace.X = Xpart2 + cameraX;
                    ScreenPlace.Y = YPart2;

                    // Integer division: a 33-pixel-wide texture gets origin X 16, not 16.5.
                    Origin.X = TexturePartie2.Width / 2;
                    Origin.Y = TexturePartie2.Height / 2;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart3 + cameraX;
                    ScreenPlace.Y = YPart3;

                    Origin.X = TexturePartie3.Width / 2;
                    Origin.Y = TexturePartie3.Height / 2;

                    spriteBatch.Draw(TexturePartie3, ScreenPlace, new Rectangle?(TexturePartie3.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(TexturePartie1.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart4 + cameraX;
                    ScreenPlace.Y = YPart4;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = TexturePartie4.Height / 2;

                    // Part 4 turns by +fRotation degrees and part 5 by -fRotation, so they spin at
                    // the same rate in opposite directions.
                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(fRotation), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart5 + cameraX;
                    ScreenPlace.Y = YPart5;

                    Origin.X = TexturePartie5.Width / 2;
                    Origin.Y = TexturePartie5.Height / 2;

                    spriteBatch.Draw(TexturePartie5, ScreenPlace, new Rectangle?(TexturePartie5.Bounds), cTinting, MathHelper.ToRadians(-fRotation), Origin, 1, SpriteEffects.None, 0);
                }
                else if (iType == 2) //SPINNERS
                {
                    // Type 2 stacks parts 1, 2 and 3 on part 1's position, all scaled by
                    // fBossScale: part 1 turns at twice fRotation, part 2 stays still and part 3
                    // turns at fRotation.
                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(TexturePartie1.Bounds), cTinting, MathHelper.ToRadians(fRotation) * 2, Origin, fBossScale, SpriteEffects.None, 0);

                    Origin.X = TexturePartie2.Width / 2;
                    Origin.Y = TexturePartie2.Height / 2;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting, MathHelper.ToRadians(0), Origin, fBossScale, SpriteEffects.None, 0);

                    Origin.X = TexturePartie3.Width / 2;
                    Origin.Y = TexturePartie3.Height / 2;

                    spriteBatch.Draw(TexturePartie3, ScreenPlace, new Rectangle?(TexturePartie3.Bounds), cTinting, MathHelper.ToRadians(fRotation), Origin, fBossScale, SpriteEffects.None, 0);

                    // The part 4 texture is reused for four satellites at positions 2 to 5; the
                    // Origin set here carries over to the next three draws, which works only
                    // because they share that texture.
                    ScreenPlace.X = Xpart2 + cameraX;
                    ScreenPlace.Y = YPart2;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = TexturePartie4.Height / 2;

                    // Satellite rotations are negative, so they turn against parts 1 and 3; the
                    // multipliers are 1, 1, 2 and 1 in draw order.
                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, -MathHelper.ToRadians(fRotation), Origin, fBossScale, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart3 + cameraX;
                    ScreenPlace.Y = YPart3;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, -MathHelper.ToRadians(fRotation) * 1, Origin, fBossScale, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart4 + cameraX;
                    ScreenPlace.Y = YPart4;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, -MathHelper.ToRadians(fRotation) * 2, Origin, fBossScale, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart5 + cameraX;
                    ScreenPlace.Y = YPart5;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, -MathHelper.ToRadians(fRotation) * 1, Origin, fBossScale, SpriteEffects.None, 0);
                }
                else if (iType == 3) //Column
                {
                    // Horizontal spacing in pixels for the lower pieces: with 112 the offsets from
                    // Xpart1 come to +112, -112, +298 (112 * 2 + 74) and -298.
                    int a = 112;
                    //Draw the top part of a boss
                    ScreenPlace.X = Xpart1 + cameraX;
                    // The top pair sits 196 pixels above part 1's Y; the middle pair below repeats
                    // it at YPart1.
                    ScreenPlace.Y = YPart1 - 196;

                    // Origin (0,0) pivots part 2 about its top-left corner, while part 3 pivots
                    // about its top-right corner at the same screen point, so with mirrored angles
                    // the two swing symmetrically: at fRotation 0 they sit at -30 and +30 degrees,
                    // at fRotation 15 both reach 0.
                    Origin.X = 0;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting, MathHelper.ToRadians(-30 + fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1 - 196;

                    Origin.X = TexturePartie3.Width;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie3, ScreenPlace, new Rectangle?(TexturePartie3.Bounds), cTinting, MathHelper.ToRadians(30 - fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    //Draw the middle part of a boss
                    ScreenPlace.X = Xpart1 + cameraX;
                    // Same hinged pair as above, drawn at YPart1, so the two pairs stand 196
                    // pixels apart.
                    ScreenPlace.Y = YPart1;

                    Origin.X = 0;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting, MathHelper.ToRadians(-30 + fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie3.Width;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie3, ScreenPlace, new Rectangle?(TexturePartie3.Bounds), cTinting, MathHelper.ToRadians(30 - fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    //Draw the TOP bottom part of a boss
                    ScreenPlace.X = Xpart1 + cameraX + a;
                    // The four lower pieces all use the part 4 texture with a top-centre origin; X
                    // comes from Xpart1 plus a spacing offset, and Y comes from each piece's own
                    // YPart minus 508.
                    ScreenPlace.Y = YPart2 - 508;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    //Draw the MIDDLE left bottom part of a boss
                    ScreenPlace.X = Xpart1 + cameraX - a;
                    ScreenPlace.Y = YPart3 - 508;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    //Draw the MIDDLE right bottom part of a boss
                    ScreenPlace.X = Xpart1 + cameraX + a * 2 + 74;
                    // a * 2 + 74 = 298 pixels right of Xpart1, mirrored by the -298 piece below.
                    ScreenPlace.Y = YPart4 - 508;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    //Draw the BOTTOM left bottom part of a boss
                    ScreenPlace.X = Xpart1 + cameraX - a * 2 - 74;
                    ScreenPlace.Y = YPart5 - 508;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = 0;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);

                    //Draw the middle part of a boss again
                    ScreenPlace.X = Xpart1 + cameraX;
                    // Part 1 is drawn last, centred and unrotated.
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(TexturePartie1.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);
                }

                // The chain changes from else-if to separate ifs, but iType holds one value per
                // call, so at most one type block runs.
                if (iType == 4) //Column
                {
                    //Draw the top part of a boss
                    ScreenPlace.X = Xpart2 + cameraX - 64;
                    // Parts 2 and 3 sit 64 pixels left and right of their own X and 96 up, with
                    // mirrored angles 20 + 2r and -20 - 2r degrees.
                    ScreenPlace.Y = YPart2 - 96;

                    Origin.X = TexturePartie2.Width / 2;
                    Origin.Y = TexturePartie2.Height / 2;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting, MathHelper.ToRadians(20 + fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart3 + cameraX + 64;
                    ScreenPlace.Y = YPart3 - 96;

                    Origin.X = TexturePartie3.Width / 2;
                    Origin.Y = TexturePartie3.Height / 2;

                    spriteBatch.Draw(TexturePartie3, ScreenPlace, new Rectangle?(TexturePartie3.Bounds), cTinting, MathHelper.ToRadians(-20 - fRotation * 2), Origin, 1, SpriteEffects.None, 0);




                    //Draw the TOP bottom part of a boss
                    ScreenPlace.X = Xpart4 + cameraX - 96;
                    // Parts 4 and 5 sit 96 pixels out to either side and 116 up, using the same
                    // mirrored rotation as parts 2 and 3.
                    ScreenPlace.Y = YPart4 - 96 - 20;

                    Origin.X = TexturePartie4.Width / 2;
                    Origin.Y = TexturePartie4.Height / 2;

                    spriteBatch.Draw(TexturePartie4, ScreenPlace, new Rectangle?(TexturePartie4.Bounds), cTinting, MathHelper.ToRadians(20 + fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    ScreenPlace.X = Xpart5 + cameraX + 96;
                    ScreenPlace.Y = YPart5 - 96 - 20;

                    Origin.X = TexturePartie5.Width / 2;
                    Origin.Y = TexturePartie5.Height / 2;

                    spriteBatch.Draw(TexturePartie5, ScreenPlace, new Rectangle?(TexturePartie5.Bounds), cTinting, MathHelper.ToRadians(-20 - fRotation * 2), Origin, 1, SpriteEffects.None, 0);

                    //Draw the middle part of a boss again
                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(TexturePartie1.Bounds), cTinting, MathHelper.ToRadians(0), Origin, 1, SpriteEffects.None, 0);
                }

                // Type 5 uses horizontal sprite sheets: a frame is Width / iFrameCount wide,
                // starting at iCurrentFrame * Width / iFrameCount. For a 1024-wide sheet with 4
                // frames, frame 2 starts at x 512, is 256 wide, and has origin X 128. A frame
                // count of 0 throws a DivideByZeroException.
                if (iType == 5)
                {
                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / iFrameCount / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    // The product iCurrentFrame * Width is taken before the division, so the frame
                    // start stays exact even when Width is not a multiple of the frame count.
                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(new Rectangle(iCurrentFrame * TexturePartie1.Width / iFrameCount, 0, 
                        TexturePartie1.Width / iFrameCount, TexturePartie1.Height)), cTinting, MathHelper.ToRadians(0), Origin, fBossScale, SpriteEffects.None, 0);


                    // Part 3 has its own frame counters, iCurrentFrame3 and iFrameCount3, and is
                    // drawn 522 pixels (270 + 252) above YPart3, with a position vector built
                    // inline instead of ScreenPlace.
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xpart3 + cameraX, YPart3 - 270 - 252), new Rectangle?(new Rectangle(
                        iCurrentFrame3 * TexturePartie3.Width / iFrameCount3,
                        0,
                        TexturePartie3.Width / iFrameCount3,
                        TexturePartie3.Height)),
                        cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / iFrameCount3 / 2, TexturePartie3.Height / 2), fBossScale, SpriteEffects.None, 0);

                    // Parts 2 and 4 share the point (Xpart2, YPart2 - 60) and the angle
                    // spotlightAngle2, which is already in radians and is turned back a quarter
                    // turn. Part 4 is an animated overlay on part 2, driven by iCurrentFrame2 over
                    // iFrameCount2.
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xpart2 + cameraX, YPart2 - 60), new Rectangle?(TexturePartie2.Bounds), cTinting, 
                        spotlightAngle2 - MathHelper.ToRadians(90),
                        new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), fBossScale, SpriteEffects.None, 0);

                    spriteBatch.Draw(TexturePartie4, new Vector2(Xpart2 + cameraX, YPart2 - 60), new Rectangle?(new Rectangle(
                        iCurrentFrame2 * TexturePartie4.Width / iFrameCount2, 0, TexturePartie4.Width / iFrameCount2,
                        TexturePartie4.Height)),
                        cTinting,
                        spotlightAngle2 - MathHelper.ToRadians(90),
                        new Vector2(TexturePartie4.Width / iFrameCount2 / 2, TexturePartie4.Height / 2), fBossScale, SpriteEffects.None, 0);
                }

                // Type 6 draws two parts, each turned by its own spotlight angle less 90 degrees;
                // part 2 uses cTinting2, so it can be tinted apart from part 1.
                if (iType == 6)
                {
                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = TexturePartie1.Width / 2;
                    Origin.Y = TexturePartie1.Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace, new Rectangle?(TexturePartie1.Bounds), cTinting,
                        spotlightAngle1 - MathHelper.ToRadians(90), Origin, 1, SpriteEffects.None, 0);


                    ScreenPlace.X = Xpart2 + cameraX;
                    ScreenPlace.Y = YPart2;

                    Origin.X = TexturePartie2.Width / 2;
                    Origin.Y = TexturePartie2.Height / 2;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(TexturePartie2.Bounds), cTinting2,
                        spotlightAngle2 - MathHelper.ToRadians(90), Origin, 1, SpriteEffects.None, 0);
                }

                // Type 9 must end the caller's batch because a sprite batch's effect is fixed when
                // Begin is called. It then begins one that runs every sprite through
                // boss_inset_effect.
                if (iType == 9) // close peephole
                {
                    spriteBatch.End();

                    // With BackToFront sorting, sprites are sent to the GPU only at End, so effect
                    // parameters set after this Begin still apply to the sprites below.
                    spriteBatch.Begin(
                            SpriteSortMode.BackToFront,
                            BlendState.AlphaBlend,
                            SamplerState.AnisotropicClamp,
                            null,
                            null,
                            GameManager.boss_inset_effect, Matrix.Identity);

                    // GameManager.TextureEffect[22] serves as the deform map; index 22 must exist
                    // in that array.
                    GameManager.boss_inset_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[22]);
                    // DeformValueX swings between -0.125 and 0.125 and DeformValueY between -0.75
                    // and -0.25, at rates of xSpeedInsect and ySpeedInsect times Phase.
                    GameManager.boss_inset_effect.Parameters["DeformValueX"].SetValue((float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * xSpeedInsect * Phase) * .125f);
                    GameManager.boss_inset_effect.Parameters["DeformValueY"].SetValue((float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * ySpeedInsect * Phase) * .25f - .5f);


                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    // The origin is the centre of the source rectangle from GetSourceRect_Part1,
                    // not of the whole texture, so the visible region stays centred on the part
                    // position.
                    Origin.X = GetSourceRect_Part1().Width / 2;
                    Origin.Y = GetSourceRect_Part1().Height / 2;

                    spriteBatch.Draw(TexturePartie1, ScreenPlace,
                        new Rectangle?(GetSourceRect_Part1()), cTinting, 0f, Origin, 1,
                        SpriteEffects.None, 0);


                    // Part 2 is drawn at part 1's position with its own source rectangle and
                    // cTinting2, so it is layered directly over part 1.
                    ScreenPlace.X = Xpart1 + cameraX;
                    ScreenPlace.Y = YPart1;

                    Origin.X = GetSourceRect_Part2().Width / 2;
                    Origin.Y = GetSourceRect_Part2().Height / 2;

                    spriteBatch.Draw(TexturePartie2, ScreenPlace,
                        new Rectangle?(GetSourceRect_Part2()), cTinting2, 0f, Origin, 1,
                        SpriteEffects.None, 0);

                    // End flushes the effect sprites; the plain Begin that follows restores a
                    // batch so the health bar and the caller's own End still work, but with
                    // default settings rather than the caller's.
                    spriteBatch.End();
                    spriteBatch.Begin();
                }

                // Type 8 also ends the caller's batch, because its body sprite is drawn through
                // boss_org_effect.
                if (iType == 8) // anus
                {
                    spriteBatch.End();

                    // The short Draw overload used below takes no origin, so the position is moved
                    // back by half the texture to centre it on part 1's point.
                    ScreenPlace.X = Xpart1 + cameraX - TexturePartie1.Width / 2;
                    ScreenPlace.Y = YPart1 - TexturePartie1.Height / 2;

                    Origin.X = GetSourceRect_Part1().Width / 2;
                    Origin.Y = GetSourceRect_Part1().Height / 2;

                    spriteBatch.Begin(
                            SpriteSortMode.BackToFront,
                            BlendState.AlphaBlend,
                            SamplerState.AnisotropicClamp,
                            null,
                            null,
                            GameManager.boss_org_effect, Matrix.Identity);

                    GameManager.boss_org_effect.Parameters["DeformTexture"].SetValue(GameManager.TextureEffect[21]);
                    // DeformValue follows a cosine at rate anusSpeed, ranging from -0.175 to
                    // -0.025.
                    GameManager.boss_org_effect.Parameters["DeformValue"].SetValue((float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * anusSpeed) * .075f - .1f);

                    // This sprite is tinted with Tint rather than cTinting.
                    spriteBatch.Draw(TexturePartie1, ScreenPlace,Tint);

                    spriteBatch.End();

                    // A default batch is begun again for the overlay parts below, the health bar
                    // and the caller.
                    spriteBatch.Begin();

                    // The three overlay copies appear only while the boss is neither dying nor
                    // dead.
                    if (!IsDying && !IsDead)
                    {

                        ScreenPlace.X = Xpart1 + cameraX;
                        ScreenPlace.Y = YPart1;

                        // TexturePartie2 is a vertical strip of 9 frames, and frame n starts at n
                        // * Height / 9. The three copies sit 120 degrees apart and all turn at 50
                        // degrees per second. Origin X works out to Width - 8 + iCurrentFrame,
                        // because 8 * n / 8 is exact in integers; frame 3 gives Width - 5. The
                        // scale pulses between 0.9925 and 1.0025.
                        spriteBatch.Draw(TexturePartie2, ScreenPlace,
                        new Rectangle?(new Rectangle(
                            0,
                            iCurrentFrame * TexturePartie2.Height / 9,
                            TexturePartie2.Width,
                            TexturePartie2.Height / 9)),
                        TongueColor,
                        MathHelper.ToRadians((float)gameTime.TotalGameTime.TotalSeconds * 50),
                        new Vector2(TexturePartie2.Width - 8 + 8 * iCurrentFrame / 8,
                        64),
                        (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 35) * .005f + .9975f, SpriteEffects.None, 1);

                        // Second copy, offset 120 degrees from the first.
                        spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(new Rectangle(
                            0,
                            iCurrentFrame * TexturePartie2.Height / 9,
                            TexturePartie2.Width,
                            TexturePartie2.Height / 9)), 
                            TongueColor,
                            MathHelper.ToRadians(120 + (float)gameTime.TotalGameTime.TotalSeconds * 50), 
                            new Vector2(TexturePartie2.Width - 8 + 8 * iCurrentFrame / 8,
                            64), (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 35) * .005f + .9975f, SpriteEffects.None, 1);

                        // Third copy, offset 240 degrees, completing the even three-way spacing.
                        spriteBatch.Draw(TexturePartie2, ScreenPlace, new Rectangle?(new Rectangle(
                            0,
                            iCurrentFrame * TexturePartie2.Height / 9,
                            TexturePartie2.Width,
                            TexturePartie2.Height / 9)), 
                            TongueColor,
                            MathHelper.ToRadians(240 + (float)gameTime.TotalGameTime.TotalSeconds * 50), 
                            new Vector2(TexturePartie2.Width - 8 + 8 * iCurrentFrame / 8,
                            64),
                            (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 35) * .005f + .9975f,
                            SpriteEffects.None, 1);
                    }
                }

                // Type 7 draws seven parts: part 2 takes its frame from a horizontal sheet, part 3
                // aims by spotlightAngle1, parts 6 and 7 are raised 120 pixels and parts 4 and 5
                // are raised 40 pixels.
                if (iType == 7)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xpart1 + cameraX, YPart1), new Rectangle?(
                        TexturePartie1.Bounds),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie1.Width / 2,
                        TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                    // The source rectangle picks frame iCurrentFrame out of iFrameCount columns,
                    // as in type 5.
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xpart2 + cameraX, YPart2), new Rectangle?(new Rectangle(
                        iCurrentFrame * TexturePartie2.Width / iFrameCount,
                        0,
                        TexturePartie2.Width / iFrameCount,
                        TexturePartie2.Height)),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);

                    spriteBatch.Draw(TexturePartie3, new Vector2(Xpart3 + cameraX, YPart3),
                        new Rectangle?(
                        TexturePartie3.Bounds), 
                        cTinting,
                        spotlightAngle1 - MathHelper.ToRadians(90),
                        new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);

                    spriteBatch.Draw(TexturePartie6, new Vector2(Xpart6 + cameraX, YPart6 - 120), new Rectangle?(
                        TexturePartie6.Bounds),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie6.Width / 2, TexturePartie6.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);

                    spriteBatch.Draw(TexturePartie7, new Vector2(Xpart7 + cameraX, YPart7 - 120), new Rectangle?(
                        TexturePartie7.Bounds),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie7.Width / 2, TexturePartie7.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);

                    spriteBatch.Draw(TexturePartie4, new Vector2(Xpart4 + cameraX, YPart4 - 40), new Rectangle?(
                        TexturePartie4.Bounds),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);

                    spriteBatch.Draw(TexturePartie5, new Vector2(Xpart5 + cameraX, YPart5 - 40), new Rectangle?(
                        TexturePartie5.Bounds),
                        cTinting,
                        MathHelper.ToRadians(0),
                        new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2),
                        1.0f, SpriteEffects.None, 0.0f);
                }

                // The split display checks Type, not iType, and needs both part lives above zero;
                // once either part reaches 0, the single bar based on Life is shown instead.
                if (Type == 6 && Part1Life > 0 && Part2Life > 0)
                {
                    // Top and Bottom use the horizontal textures at index 0; Left and Right use
                    // index 1, rotated by -90 degrees.
                    if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Top)
                    {
                        ScreenPlace.X = GameWidth / 2;

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
                        {
                            // The two bars are 28 pixels apart: at GameHeight - 118 and - 90 on
                            // the bottom, or at 162 and 190 on the top.
                            ScreenPlace.Y = GameHeight - 118;
                        }
                        else
                        {
                            ScreenPlace.Y = 162;
                        }

                        // The container is drawn first in shadowColor, so the fill drawn next lies
                        // over it.
                        spriteBatch.Draw(lifebarContainer[0], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[0].Width, lifebarContainer[0].Height)),
                            shadowColor, MathHelper.ToRadians(0), new Vector2(lifebarContainer[0].Width / 2, lifebarContainer[0].Height / 2), 1, SpriteEffects.None, 0);

                        // Each part's fill is measured against half of iMaxLife. With iMaxLife
                        // 200, Part1Life 50 and a 400-pixel bar, 400 * 50 / 100 gives 200 pixels.
                        // Only the source width is cropped while the origin stays at the full
                        // texture's centre, so the fill keeps its left edge and shrinks from the
                        // right.
                        spriteBatch.Draw(lifebar[0], ScreenPlace, new Rectangle?(new Rectangle(0, 0, lifebar[0].Width * Part1Life / (iMaxLife / 2), lifebar[0].Height)),
                            Color.White, MathHelper.ToRadians(0), new Vector2(lifebar[0].Width / 2, lifebar[0].Height / 2), 1, SpriteEffects.None, 0);

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
                        {
                            ScreenPlace.Y = GameHeight - 90;
                        }
                        else
                        {
                            ScreenPlace.Y = 190;
                        }

                        spriteBatch.Draw(lifebarContainer[0], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[0].Width, lifebarContainer[0].Height)),
                            shadowColor, MathHelper.ToRadians(0), new Vector2(lifebarContainer[0].Width / 2, lifebarContainer[0].Height / 2), 1, SpriteEffects.None, 0);

                        spriteBatch.Draw(lifebar[0], ScreenPlace, new Rectangle?(new Rectangle(0, 0, lifebar[0].Width * Part2Life / (iMaxLife / 2), lifebar[0].Height)),
                            Color.White, MathHelper.ToRadians(0), new Vector2(lifebar[0].Width / 2, lifebar[0].Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Left)
                    {
                        // Vertical bars are centred on screen height; the second bar sits 30
                        // pixels further in from the chosen edge.
                        ScreenPlace.Y = GameHeight / 2;

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
                        {
                            ScreenPlace.X = GameWidth - 64;
                        }
                        else
                        {
                            ScreenPlace.X = 64;
                        }

                        // A -90 degree turn carries the texture's left edge to the bottom, so a
                        // cropped fill stays anchored at the bottom and empties downward.
                        spriteBatch.Draw(lifebarContainer[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[1].Width, lifebarContainer[1].Height)),
                            shadowColor, MathHelper.ToRadians(-90), new Vector2(lifebarContainer[1].Width / 2, lifebarContainer[1].Height / 2), 1, SpriteEffects.None, 0);

                        // Same fill formula as the horizontal case, using the vertical textures at
                        // index 1.
                        spriteBatch.Draw(lifebar[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebar[1].Width * Part1Life / (iMaxLife / 2), lifebar[1].Height)),
                            Color.White, MathHelper.ToRadians(-90), new Vector2(lifebar[1].Width / 2, lifebar[1].Height / 2), 1, SpriteEffects.None, 0);

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
                        {
                            // Placed 30 pixels inward from the first bar on the right side; the
                            // Left case moves 30 pixels inward from the left.
                            ScreenPlace.X = GameWidth - 64 - 30;
                        }
                        else
                        {
                            ScreenPlace.X = 64 + 30;
                        }

                        spriteBatch.Draw(lifebarContainer[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[1].Width, lifebarContainer[1].Height)),
                            shadowColor, MathHelper.ToRadians(-90), new Vector2(lifebarContainer[1].Width / 2, lifebarContainer[1].Height / 2), 1, SpriteEffects.None, 0);

                        spriteBatch.Draw(lifebar[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebar[1].Width * Part2Life / (iMaxLife / 2), lifebar[1].Height)),
                            Color.White, MathHelper.ToRadians(-90), new Vector2(lifebar[1].Width / 2, lifebar[1].Height / 2), 1, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    // The single bar sits at GameHeight - 120 when it is at the bottom, two pixels
                    // lower than the first split bar.
                    if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Top)
                    {
                        ScreenPlace.X = GameWidth / 2;

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
                        {
                            ScreenPlace.Y = GameHeight - 120;
                        }
                        else
                        {
                            ScreenPlace.Y = 162;
                        }

                        spriteBatch.Draw(lifebarContainer[0], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[0].Width, lifebarContainer[0].Height)),
                            shadowColor, MathHelper.ToRadians(0), new Vector2(lifebarContainer[0].Width / 2, lifebarContainer[0].Height / 2), 1, SpriteEffects.None, 0);

                        // The product Life * Width is taken before dividing, so with Life 75,
                        // iMaxLife 100 and a 400-pixel bar the fill is 300 pixels wide.
                        spriteBatch.Draw(lifebar[0], ScreenPlace, new Rectangle?(new Rectangle(0, 0, lifebar[0].Width * Life / iMaxLife, lifebar[0].Height)),
                            Color.White, MathHelper.ToRadians(0), new Vector2(lifebar[0].Width / 2, lifebar[0].Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Left)
                    {
                        // Centred vertically and 64 pixels in from the chosen side, with the same
                        // rotation and bottom anchoring as the split vertical bars.
                        ScreenPlace.Y = GameHeight / 2;

                        if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
                        {
                            ScreenPlace.X = GameWidth - 64;
                        }
                        else
                        {
                            ScreenPlace.X = 64;
                        }

                        spriteBatch.Draw(lifebarContainer[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebarContainer[1].Width, lifebarContainer[1].Height)),
                            shadowColor, MathHelper.ToRadians(-90), new Vector2(lifebarContainer[1].Width / 2, lifebarContainer[1].Height / 2), 1, SpriteEffects.None, 0);

                        spriteBatch.Draw(lifebar[1], ScreenPlace,
                            new Rectangle?(new Rectangle(0, 0, lifebar[1].Width * Life / iMaxLife, lifebar[1].Height)),
                            Color.White, MathHelper.ToRadians(-90), new Vector2(lifebar[1].Width / 2, lifebar[1].Height / 2), 1, SpriteEffects.None, 0);
                    }
                }
            }
        }
    }
}
