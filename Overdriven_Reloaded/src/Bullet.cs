/*
 * A single reusable projectile: one of the Fire methods loads its texture, start point, scale and
 * movement mode, Update moves it once per call, and Draw paints the sprite plus a coloured glow
 * centred on its position. Update picks the mode from shared flags in a fixed order:
 * bChangeDirection (wave bullets along a radian heading, or straight up with a set sideways
 * drift), then HeadHunter (stepping toward InputDestX/InputDestY), then a plain upward shot. The
 * bullet switches itself off once it leaves the screen, and Reset parks it off-screen for reuse. X
 * is a world coordinate, and every screen test and draw adds cameraX.
 */
namespace Overdriven_Reloaded
{
    #region Using Statements
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    #endregion


    public class Bullet
    {
        #region Declarations
        /// <summary>
        /// Set by every Fire method; Width and Height are copied from it there, so Draw needs a
        /// Fire call first.
        /// </summary>
        private Texture2D textureBullet;
        public float X;
        public float Y;
        /// <summary>
        /// Texture size in pixels, taken at fire time and zeroed by Reset; it drives the source
        /// rectangle, the draw origin and the bounding box.
        /// </summary>
        private int Height;
        private int Width;
        /// <summary>
        /// 2 for overpowered shots and 1 otherwise; Update also greys the tint whenever it is above
        /// 1.
        /// </summary>
        private float fScale;
        /// <summary>
        /// Every Fire method clears this, so the homing branch in Update runs only if a caller sets
        /// it after firing and bChangeDirection is false.
        /// </summary>
        public bool HeadHunter;
        public bool Waves;
        public float InputDestX;
        public float InputDestY;
        /// <summary>
        /// Aim point shared by the capsule and wave fire methods; a later shot reuses whatever an
        /// earlier one left here unless it overwrites it.
        /// </summary>
        private float DestY;
        private float DestX;
        /// <summary>
        /// Sprite rotation in degrees, converted to radians in Draw; positive values turn clockwise
        /// on screen.
        /// </summary>
        private float AngleToDraw;
        private const float SpotlightTurnSpeed = 360.0f;
        private bool bActive;
        private int iFacing;
        private int iCapsule;
        private float fRotation;
        /// <summary>
        /// Pixels moved per Update; the Fire methods store -80, the wave paths flip it to +80,
        /// homing uses 30 and plain shots use -40.
        /// </summary>
        public float Speed;
        private static Random rndGen = new Random();
        private int iCurrentFrame;
        public bool SideScroll;
        private bool bAnimating;
        private bool bRotating;
        private bool bChangeDirection;
        private bool bCenterFire;
        
        private Color playerColor = Color.White;
        /// <summary>
        /// Restored to 30 by Reset, so each homing shot gets 30 frames of life, and the check in
        /// Update also catches a count that is already below zero.
        /// </summary>
        private int HeadHunterLifeTime = 30;
        public int Side = 1;

        public bool CapsuleBullets;
        public bool IsWaveBullet;
        private float InitAngle = -90.0f;

        /// <summary>
        /// Sideways drift class read by Update and SetAngle: 0 means no fixed drift, ±1 strong and
        /// ±2 weak, with negative values drifting right.
        /// </summary>
        private int iDirection = 1;
        /// <summary>
        /// Heading in radians, read by Update only on the wave path; the Fire methods that set
        /// IsWaveBullet first replace it with an Atan2 result.
        /// </summary>
        private float Angle = 90;

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public int Facing
        {
            get { return iFacing; }
            set { iFacing = value; }
        }
        public bool ChangeDirection
        {
            get { return bChangeDirection; }
            set { bChangeDirection = value; }
        }
        public float Rotation
        {
            get { return fRotation; }
            set { fRotation = value; }
        }
        public int Frame
        {
            get { return iCurrentFrame; }
            // Clamped to the range 0 to iFrameCount, so with iFrameCount at 1, setting Frame to 5
            // stores 1 and setting -3 stores 0.
            set { iCurrentFrame = (int)MathHelper.Clamp((float)value, 0, iFrameCount); }
        }
        private int iFrameCount = 1;
        public bool IsAnimating
        {
            get { return bAnimating; }
            set { bAnimating = value; }
        }
        public int Direction
        {
            get { return iDirection; }
            set { iDirection = value; }
        }
        public bool IsRotating
        {
            get { return bRotating; }
            set { bRotating = value; }
        }

        private Color cTinting = Color.White;
        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }

        private Rectangle bBox = new Rectangle(0, 0, 0, 0);
        public Rectangle BoundingBox
        {
            get
            {
                // The box is half the texture size, centred on X,Y and ignoring fScale: a 16x32
                // texture at (100,200) gives (96,192,8,16).
                bBox.X = ((int)X) - (Width / 4);
                bBox.Y = ((int)Y) - (Height / 4);
                bBox.Width = Width / 2;
                bBox.Height = Height / 2;
                return bBox;
            }
        }

        private Vector2 vectorDest = new Vector2(0, 0);
        private Vector2 currentPlace = new Vector2(0, 0);
        #endregion

        #region Constructors

        /// <summary>
        /// Starts inactive at the origin with no texture, so Update and Draw do nothing until a
        /// Fire call.
        /// </summary>
        public Bullet()
        {
            Angle = 90;
            iFacing = 0;
            X = 0;
            Y = 0;
            bActive = false;
            iDirection = 0;
            Width = 0;
            Height = 0;
        }
        #endregion

        /// <summary>
        /// Moves the bullet to (-500,-500) with a zero-size bounding box and clears every mode
        /// flag; Speed, fScale, the texture and the aim fields keep their last values.
        /// </summary>
        public void Reset()
        {
            Width = 0;
            Height = 0;
            Angle = 90;
            iFacing = 0;
            X = -500;
            Y = -500;
            bActive = false;
            HeadHunter = false;
            Waves = false;
            bChangeDirection = false;
            iDirection = 0;
            CapsuleBullets = false;
            IsWaveBullet = false;
            HeadHunterLifeTime = 30;
        }

        /// <summary>
        /// Plain shot: bChangeDirection and HeadHunter stay false, so Update moves it 40 px up per
        /// call.
        /// </summary>
        public void Fire(float x, float y, Color ChosenColor, bool IsOverPowered, Texture2D texBullet)
        {
            playerColor = ChosenColor;
            textureBullet = texBullet;
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = 90;
            X = x;
            Y = y;
            iDirection = 0;
            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            iFacing = Facing;
            bActive = true;
            HeadHunter = false;
            Waves = false;
            bChangeDirection = false;
            CapsuleBullets = false;
            IsWaveBullet = false;

            // bChangeDirection is false here, so this call only sets AngleToDraw to 0 and the
            // DestX/DestY arguments go unused.
            SetAngle(DestX, DestY);
        }


        /// <summary>
        /// Same as Fire, but it also stores Xmarging, which Update adds to player.X to keep Type3
        /// shots locked beside the player.
        /// </summary>
        public void FireWithXMarging(float x, float y, float Xmarging, Color ChosenColor, bool IsOverPowered, Texture2D texBullet)
        {
            playerColor = ChosenColor;
            textureBullet = texBullet;
            this.Xmarging = Xmarging;
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = 90;
            X = x;
            Y = y;
            iDirection = 0;
            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            iFacing = Facing;
            bActive = true;
            HeadHunter = false;
            Waves = false;
            bChangeDirection = false;
            CapsuleBullets = false;
            IsWaveBullet = false;

            SetAngle(DestX, DestY);
        }

        private float angleX;
        private float angleY;

        /// <summary>
        /// Fires from a capsule's position, with the mode chosen by player type: Type3/Type4 or
        /// IsWave give a heading toward a target, Type2 a fixed diagonal drift, and any other type
        /// a plain upward shot.
        /// </summary>
        public void FireCapsuleBullet(Player player, Capsule capsule, int iCapsule, Color ChosenColor, bool IsOverPowered, bool IsWave, int GameWidth, int GameHeight, Texture2D texBullet, Texture2D texBullet2)
        {
            playerColor = ChosenColor;
            if ((player.Type == Player.PlayerType.Type3) || (player.Type == Player.PlayerType.Type4))
            {
                textureBullet = texBullet2;
            }
            else
            {
                textureBullet = texBullet;
            }
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = -90;
            X = capsule.X;
            Y = capsule.Y;
            iFacing = Facing;
            bActive = true;
            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }
            this.iCapsule = iCapsule;

            HeadHunter = false;
            Waves = false;
            Speed = -80;
            bChangeDirection = false;
            CapsuleBullets = true;
            IsWaveBullet = IsWave;

            iDirection = 0;

            // Wave branch: it always forces IsWaveBullet on, even when IsWave is false, because a
            // Type3/Type4 player alone is enough to enter it.
            if (((player.Type == Player.PlayerType.Type3) || (player.Type == Player.PlayerType.Type4)) || IsWave)
            {
                bChangeDirection = true;
                IsWaveBullet = true;
                if ((player.Type == Player.PlayerType.Type3) || (player.Type == Player.PlayerType.Type4))
                {
                    DestY = player.type3Target.Y;
                }
                else
                {
                    DestY = 0;
                }
                DestX = player.type3Target.X;

                // Negative aim coordinates are raised to 0, which keeps the target at or inside
                // the top and left edges.
                if (DestY < 0)
                {
                    DestY = 0;
                }
                if (DestX < 0)
                {
                    DestX = 0;
                }

                angleX = DestX - X;
                angleY = DestY - Y;
                // Atan2 gives the heading in radians. From capsule (100,500) toward (100,0) it is
                // -π/2, so Update subtracts 80 from Y each call.
                Angle = (float)Math.Atan2(angleY, angleX);

                // Flips -80 to +80 so that Speed times Sin/Cos of the heading moves toward the
                // target instead of away from it.
                Speed = -Speed;
            }
            else if (player.Type == Player.PlayerType.Type2)
            {
                // iDirection is set by the capsule's quadrant around the player. Right and below
                // gives -2, so Update moves it 80 up and 16 right; right and level or above gives
                // -1 (40 right); left or level gives 2 or 1 (16 or 40 left).
                bChangeDirection = true;
                if (capsule.X > player.X)
                {
                    if (capsule.Y > player.Y)
                    {
                        iDirection = -2;
                    }
                    else
                    {
                        iDirection = -1;
                    }
                }
                else
                {
                    if (capsule.Y > player.Y)
                    {
                        iDirection = 2;
                    }
                    else
                    {
                        iDirection = 1;
                    }
                }
            }
            // Direction bullets get a fixed tilt from the table; wave bullets, whose iDirection is
            // 0, use the DestX/DestY-based rotation.
            SetAngle(DestX, DestY);
        }


        /// <summary>
        /// Fires one pellet of a spread from the player's position toward a point set by side and
        /// mover; callers vary mover to fan the pellets out.
        /// </summary>
        public void FireWaveBullet(Player player, int side, Color ChosenColor, bool IsOverPowered, bool IsWave, int GameWidth, int GameHeight, Texture2D texBullet, float mover)
        {
            playerColor = ChosenColor;
            textureBullet = texBullet;
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = -90;
            X = player.X;
            Y = player.Y;
            iFacing = Facing;
            bActive = true;

            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            HeadHunter = false;
            Waves = false;
            Speed = -80;
            CapsuleBullets = true;
            IsWaveBullet = IsWave;

            iDirection = 0;

            bChangeDirection = true;

            // mover spreads the pellets of one wave: a larger mover aims higher and further to the
            // side. With mover 20, the aim is 21 px sideways and 4 px above the player.
            DestY = player.Y + 16 - (1 * mover);

            // Only side 0 (left) and 1 (right) set DestX; any other value keeps DestX from this
            // bullet's previous shot.
            if (side == 0)
            {
                DestX = player.X - 1 - (1 * mover);
            }
            else if (side == 1)
            {
                DestX = player.X + 1 + (1 * mover);
            }

            // With mover 0 the aim is 16 px below the player, so the pellet heads almost straight
            // down; at mover 16 it flies level.
            if (DestY < 0)
            {
                DestY = 0;
            }

            angleX = DestX - X;
            angleY = DestY - Y;
            Angle = (float)Math.Atan2(angleY, angleX);

            // With IsWave false, Update skips the heading and, with Speed now +80 and iDirection
            // 0, moves the bullet straight down.
            Speed = -Speed;

            SetAngle(DestX, DestY);
        }


        /// <summary>
        /// Only the quadrant of destX/destY relative to the start is kept, as iDirection; the exact
        /// destination is not stored.
        /// </summary>
        public void FireAngleBullet(float x, float y, float destX, float destY, Color ChosenColor, bool IsOverPowered, Texture2D texBullet)
        {
            playerColor = ChosenColor;
            textureBullet = texBullet;
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = -90;
            X = x;
            Y = y;
            iFacing = Facing;
            bActive = true;

            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            HeadHunter = false;
            Waves = false;
            Speed = -80;
            bChangeDirection = true;
            CapsuleBullets = false;
            IsWaveBullet = false;

            iDirection = 0;

            bChangeDirection = true;
            if (X > destX)
            {
                if (Y > destY)
                {
                    iDirection = -2;
                }
                else
                {
                    iDirection = -1;
                }
            }
            else
            {
                if (Y > destY)
                {
                    iDirection = 2;
                }
                else
                {
                    iDirection = 1;
                }
            }
            // iDirection is never 0 here, so SetAngle uses its fixed table and the DestX/DestY
            // arguments go unused.
            SetAngle(DestX, DestY);
        }
        

        /// <summary>
        /// The angle, in radians, only rotates the sprite; with iDirection 0 and IsWaveBullet
        /// false, Update moves it 80 px straight up each call.
        /// </summary>
        public void FireAngleBullet(float x, float y, float angle, Color ChosenColor, bool IsOverPowered, Texture2D texBullet)
        {
            playerColor = ChosenColor;
            textureBullet = texBullet;
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = -90;
            X = x;
            Y = y;
            iFacing = Facing;
            bActive = true;

            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            HeadHunter = false;
            Waves = false;
            Speed = -80;
            bChangeDirection = true;
            CapsuleBullets = false;
            IsWaveBullet = false;

            iDirection = 0;

            bChangeDirection = true;


            SetAngle(angle);
        }


        public void FireSideBullet(Player player, float x, float y, int Dir, Color ChosenColor, bool IsOverPowered, Texture2D texBullet1, Texture2D texBullet2, Texture2D texBullet3)
        {
            playerColor = ChosenColor;
            // Player types other than Type1 to Type3 keep the texture from this bullet's previous
            // shot.
            if (player.Type == Player.PlayerType.Type1)
            {
                textureBullet = texBullet1;
            }
            else if (player.Type == Player.PlayerType.Type2)
            {
                textureBullet = texBullet2;
            }
            else if (player.Type == Player.PlayerType.Type3)
            {
                textureBullet = texBullet3;
            }
            Width = textureBullet.Width;
            Height = textureBullet.Height;
            Angle = 90;
            AngleToDraw = 0;
            X = x;
            Y = y;
            iDirection = Dir;
            iFacing = Facing;
            bActive = true;
            iDirection = 0;

            if (IsOverPowered)
            {
                fScale = 2;
            }
            else
            {
                fScale = 1;
            }

            HeadHunter = false;
            Waves = false;
            bChangeDirection = true;
            Speed = -80;
            CapsuleBullets = false;
            IsWaveBullet = false;
        }

        /// <summary>
        /// Sets only AngleToDraw. Directional bullets get a fixed tilt from iDirection, others a
        /// rotation toward (DestX, DestY), and bullets without bChangeDirection stay upright.
        /// </summary>
        public void SetAngle(float DestX, float DestY)
        {
            if (bChangeDirection)
            {
                switch (iDirection)
                {

                    // Tilts match the drift in Update: the -1 bullets that move right lean 30°
                    // clockwise, and the -2 bullets that move right less lean 15°.
                    case 1:
                        AngleToDraw = -30;
                        break;
                    case 2:
                        AngleToDraw = -15;
                        break;
                    case 3:
                        AngleToDraw = -45;
                        break;
                    case -1:
                        AngleToDraw = 30;
                        break;
                    case -2:
                        AngleToDraw = 15;
                        break;
                    case -3:
                        AngleToDraw = 45;
                        break;
                    default:
                        vectorDest.X = DestX;
                        vectorDest.Y = DestY;
                        currentPlace.X = X;
                        currentPlace.Y = Y;
                        // TurnToFace's result is read as radians; InitAngle and SpotlightTurnSpeed
                        // are its fixed current-angle and turn-rate arguments.
                        AngleToDraw = UserUtilities.TurnToFace(currentPlace, vectorDest, InitAngle, SpotlightTurnSpeed);
                        // Net shift of +90°: a result of 0 rad draws at 90°.
                        AngleToDraw = MathHelper.ToDegrees(AngleToDraw) - 90 + 180;
                        break;
                }
            }
            else
            {
                AngleToDraw = 0;
            }
        }

        /// <summary>
        /// The parameter hides the Angle field, which stays unchanged; like the default case above,
        /// it converts radians to degrees and adds 90.
        /// </summary>
        public void SetAngle(float Angle)
        {
            AngleToDraw = MathHelper.ToDegrees(Angle) - 90 + 180;
        }

        public bool CenterFire
        {
            get { return bCenterFire; }
            set { bCenterFire = value; }
        }

        public float Scale
        {
            get { return fScale; }
            set { fScale = value; }
        }
        /// <summary>
        /// Always the whole texture, as used by both draw methods; after Reset this is an empty
        /// rectangle.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(0, 0, Width, Height);
        }

        /// <summary>
        /// Horizontal offset from the player used by Update for Type3 plain shots; only
        /// FireWithXMarging sets it.
        /// </summary>
        public float Xmarging = 0f;

        #region Update Methods
        /// <summary>
        /// Runs only while active. It refreshes the tint, moves the bullet in the mode its Fire
        /// call set, then turns it off if it has left the screen.
        /// </summary>
        public void Update(GameTime gameTime, Player player, int GameWidth, int GameHeight, float cameraX)
        {
            if (bActive)
            {
                // Overpowered shots are drawn darker; any Scale change made after firing shows up
                // here on the next call.
                if (fScale > 1)
                {
                    cTinting.R = 180;
                    cTinting.G = 180;
                    cTinting.B = 180;
                    cTinting.A = 255;
                }
                else
                {
                    cTinting = Color.White;
                }

                if (bChangeDirection)
                {
                    if (IsWaveBullet)
                    {
                        Y += Speed * (float)Math.Sin(Angle);
                        X += Speed * (float)Math.Cos(Angle);
                    }
                    else
                    {
                        // Direction bullets always move by Speed vertically and add a sideways
                        // share: iDirection 1 with Speed -80 gives X -40; iDirection -2 gives X
                        // +16.
                        Y += Speed;
                        if (iDirection == 2 || iDirection == -2)
                        {
                            X += (float)((iDirection) * Speed * 0.1);
                        }
                        else
                        {
                            X += (float)((iDirection) * Speed * 0.5);
                        }
                    }
                    
                }
                else if (HeadHunter)
                {
                    // Homing ends after 30 calls, once HeadHunterLifeTime reaches 0, even if the
                    // target is never hit.
                    HeadHunterLifeTime--;
                    Speed = 30;
                    // Each axis is tested both ways in turn, so a gap under 30 is stepped past and
                    // straight back. With dest Y 100 and Y 80, Y goes to 110 and back to 80, and
                    // that axis stops within 30 px of the target.
                    if (InputDestY > Y)
                    {
                        Y += Speed;
                    }
                    if (InputDestX > X)
                    {
                        X += Speed;
                    }
                    if (InputDestY < Y)
                    {
                        Y -= Speed;
                    }
                    if (InputDestX < X)
                    {
                        X -= Speed;
                    }
                    // An exact hit only happens when each gap is a multiple of 30.
                    if (X == InputDestX && Y == InputDestY)
                    {
                        Reset();
                    }

                    if (HeadHunterLifeTime <= 0)
                    {
                        Reset();
                    }
                }
                else
                {
                    // Plain shots climb 40 px per call; for a Type3 player, X is pinned to the
                    // player each call, so the shot follows sideways movement.
                    Speed = -40;
                    Y += Speed;
                    if (player.Type == Player.PlayerType.Type3)
                    {
                        X = player.X + Xmarging;
                    }
                }
                
                // The horizontal test uses the screen position X + cameraX. Leaving sets only
                // bActive, so the bullet keeps its position and flags until the next Fire or
                // Reset.
                if (X + cameraX < 0 || X + cameraX > GameWidth || Y < 0 || Y > GameHeight)
                {
                    bActive = false;
                }
            }
            
        }
        #endregion

        #region Draw Methods
        /// <summary>
        /// Centres both sprites on the bullet's screen position. The bullet sprite is rotated by
        /// AngleToDraw and scaled by fScale; the glow uses playerColor, fRotation and a fixed 0.6
        /// scale.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D textureLight, float cameraX)
        {
            if (bActive)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;
                // Nothing is drawn in side-scroll mode, though Update still moves the bullet.
                if (!SideScroll)
                {
                    sourceRectLight.Width = textureLight.Width;
                    sourceRectLight.Height = textureLight.Height;
                    originLight.X = textureLight.Width / 2;
                    originLight.Y = textureLight.Height / 2;
                    origin.X = Width / 2;
                    origin.Y = Height / 2;
                    spriteBatch.Draw(textureBullet,
                        vectorPlace,
                        GetSourceRect(),
                        cTinting, MathHelper.ToRadians(AngleToDraw), origin, fScale, SpriteEffects.None, 0);
                    spriteBatch.Draw(textureLight,
                        vectorPlace,
                        sourceRectLight,
                        playerColor, MathHelper.ToRadians(fRotation), originLight, 0.6f, SpriteEffects.None, 0);
                }
            }

        }

        /// <summary>
        /// Scratch values shared by Draw and DrawBigger and overwritten on every call.
        /// </summary>
        private Vector2 vectorPlace = new Vector2(0, 0);
        private Rectangle sourceRectLight = new Rectangle(0, 0, 0, 0);
        private Vector2 originLight = new Vector2(0, 0);
        private Vector2 origin = new Vector2(0, 0);
        /// <summary>
        /// Same as Draw at 1.4 times the bullet scale and full glow size.
        /// </summary>
        public void DrawBigger(SpriteBatch spriteBatch, Texture2D textureLight,float cameraX)
        {
            if (bActive && !SideScroll)
            {
                vectorPlace.X = X + cameraX;
                vectorPlace.Y = Y;

                sourceRectLight.Width = textureLight.Width;
                sourceRectLight.Height = textureLight.Height;
                originLight.X = textureLight.Width / 2;
                originLight.Y = textureLight.Height / 2;
                origin.X = Width / 2;
                origin.Y = Height / 2;
                spriteBatch.Draw(textureBullet,
                    vectorPlace,
                    GetSourceRect(),
                    cTinting, MathHelper.ToRadians(AngleToDraw), origin, fScale * 1.4f, SpriteEffects.None, 0);

                spriteBatch.Draw(textureLight,
                    vectorPlace,
                    sourceRectLight,
                    playerColor, MathHelper.ToRadians(fRotation), originLight, 1f, SpriteEffects.None, 0);
            }
        }
        #endregion

    }
}
