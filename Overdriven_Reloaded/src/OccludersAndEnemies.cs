/*
 * Holds the state, configuration, movement, firing cadence and drawing of one reusable scrolling
 * object, which can be a plain tile, an enemy or an occluder. Generate or GenerateBigRouages
 * activate a slot as a 128-pixel tile above the top edge, and SetType then loads the per-type
 * stats, frame layout, trajectory code and bullet pattern, reading sizes from the texture already
 * assigned. Update runs once per frame while IsActive holds: it advances timers, tint, animation
 * and spin, raises IsFiring for one update when the cadence elapses, moves X and Y along the
 * chosen trajectory, and calls Reset once the object leaves the play area. Draw, DrawShadows and
 * DrawLazerBlocks render from vectorPlace, the whole-pixel copy of X and Y that Update refreshes,
 * shifted by the camera. Reset returns the slot to an inactive, textureless tile so it can be
 * generated again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// One slot of a reusable pool: Reset returns it to an inactive tile with no texture, and the
    /// next Generate or GenerateBigRouages call brings it back without a new allocation. The
    /// type-specific fields only make sense after SetType, which reads texture.Width and
    /// texture.Height, so the texture has to be assigned before it; Generate assigns it. SetType
    /// only touches the tile and enemy flags for types 209 and 210, so the IsTile and IsEnemy
    /// setters decide which half of Update runs for every other type.
    /// </summary>
    public class OccludersAndEnemies
    {

        /// <summary>
        /// IsTanguy turns on the small rocking of rotationToDraw in Update; IsOnFloor and
        /// MustLeaveTheFloor together decide how far the floor trajectories 16 to 20 grow fScale;
        /// MoveToRight and MoveToLeft start the 128-pixel horizontal back-and-forth that types 60
        /// and 61 always use. SetType clears IsTanguy and IsOnFloor before the chosen type sets
        /// them again, and Generate and Reset clear the two move flags. Timed and ToTiles are only
        /// ever set to false by this class.
        /// </summary>
        public bool Timed, ToTiles, IsTanguy, IsOnFloor, MoveToLeft, MoveToRight;

        #region Declare
        /// <summary>
        /// Sprite sheet holding every animation frame side by side in one row, all of equal width,
        /// which GetSourceRect indexes by iCurrentFrame. SetType divides texture.Width by the frame
        /// count with integer division, so a sheet whose width is not a multiple of that count
        /// loses the leftover columns: a width of 1000 split in 8 gives frames of 125 pixels. Reset
        /// sets it to null, so an instance needs a texture from Generate or GenerateBigRouages
        /// before SetType or any draw call.
        /// </summary>
        public Texture2D texture;

        /// <summary>
        /// Tint passed to the tile draw and the single-part enemy draw. Update rewrites it on every
        /// active frame: tiles get TileColor, or Color.Red on a frame when they were hit;
        /// non-puzzle enemies get white, TileColor while shrunk below scale 1, cChosenColor for
        /// type 100, or a step of the damage colour cycle. Only the puzzle types assign it in
        /// SetType, and puzzle enemies skip the rewrite in the enemy half of Update.
        /// </summary>
        Color cTinting;

        /// <summary>
        /// Colour of the base copy in the stacked draw of type 100, which Update also copies into
        /// cTinting for that type. Generate and GenerateBigRouages reset it to Color.Orange, and
        /// ChoseEnemyColor replaces it with blue, red or green at random.
        /// </summary>
        Color cChosenColor;

        /// <summary>
        /// Turn-speed argument that Update passes to UserUtilities.TurnToFace on each frame it
        /// steers spotlightAngle toward the input point; changing it changes how quickly every
        /// focusing enemy follows that point.
        /// </summary>
        const float SpotlightTurnSpeed = 1f;

        /// <summary>
        /// Heading of focusing enemies. Every reader in this class treats it as radians: Draw
        /// subtracts MathHelper.ToRadians(90) from it to get the sprite rotation, trajectories 24
        /// and 25 feed it to Math.Cos and Math.Sin, and inside this class only the value returned
        /// by UserUtilities.TurnToFace replaces it. Generate, SetType and Reset leave it alone, so
        /// a reused slot starts from the last heading its previous occupant had.
        /// </summary>
        public float spotlightAngle = 90f;

        /// <summary>
        /// Gate for the second half of the scale-up on floor trajectories 16 to 20: Update grows
        /// fScale from 0.05 to 0.5 on its own, but beyond 0.5 it only keeps growing while this flag
        /// and IsOnFloor are both true, and reaching 1 there clears IsOnFloor and IsImmune. SetType
        /// clears it, including for the floor trajectories, and nothing in this class sets it to
        /// true.
        /// </summary>
        public bool MustLeaveTheFloor = false;

        /// <summary>
        /// Enables the pulse in Update that swings MenuBarAlpha between 20 and 260 in steps of 10;
        /// Draw and DrawShadows add MenuBarAlpha / 1100 to the scale, so the sprite breathes
        /// between about 0.018 and 0.236 larger. SetType does not clear it first: a type whose
        /// block never assigns it keeps the value left by Generate, which sets it false, or by an
        /// earlier SetType call on the same slot.
        /// </summary>
        public bool IsScaleChanging = false;

        public bool IsPoping = false;

        /// <summary>
        /// Pulse counter for IsScaleChanging rather than a real alpha value. Starting from 20 it
        /// climbs by 10 up to 260, because 250 is still below the 255 turn-around test, then falls
        /// back to 20 and repeats, a cycle of 48 updates. DrawLazerBlocks has a float parameter of
        /// the same name that hides this field inside that method.
        /// </summary>
        int MenuBarAlpha = 20;

        /// <summary>
        /// Step added to MenuBarAlpha on each pulsing update. Generate and GenerateBigRouages store
        /// 1 but also put the counter at 20, so the first pulsing update replaces the step with 10
        /// before it is ever added; afterwards Update only writes 10 or -10 at the two ends.
        /// </summary>
        int iMenuBarSens = 1;

        public int CurrentMoving;

        public float Xorigine;

        public int ShadowDeplacement = 60;

        /// <summary>
        /// Type code chosen with SetType; 0 is the plain tile, which SetType leaves unconfigured.
        /// Draw, DrawShadows and Update also test many codes directly, such as 62 and 63 for the
        /// half-period passthrough, 60 and 61 for the back-and-forth, 100 for the two-copy colour
        /// draw and 209 and 210 for long-lived tiles, so renumbering a type means updating every
        /// one of those tests as well as the SetType block.
        /// </summary>
        int iType = 1;

        /// <summary>
        /// Health. GetDamage lowers it with no lower bound, so it can go negative, and no code in
        /// this class removes an object for reaching zero life. Update reads it only for type 57,
        /// whose frame is 0 from 666 up, 1 from 333 to 665 and 2 from 0 to 332.
        /// </summary>
        int iLife = 100;

        /// <summary>
        /// Number of frames across the sheet. Update wraps iCurrentFrame back to 0 as soon as it
        /// reaches this count, and the Frame setter clamps into the range 0 to this count. SetType
        /// reads it as it stands for type -100, so whatever count the slot held beforehand decides
        /// that type's frame width.
        /// </summary>
        public int iFrameCount = 1;

        /// <summary>
        /// Counter that trajectories 6 and 7 advance; once it reaches 2 those trajectories switch
        /// the object to trajectory 1, a straight fall. Generate, GenerateBigRouages and Reset zero
        /// it.
        /// </summary>
        public int TourCounter;

        int ColorChoice;

        /// <summary>
        /// Bullet type code given to types 19, 20, 75 and 76. Update gives it the same cadence as
        /// ZEP_BULLET_VERTICAL: a shot every 1500 ms on difficulty 1, 1250 on 2, 1000 on 3 and 4
        /// and 800 on 5. The three codes declared here are static and writable, so changing one
        /// affects every instance and every comparison made after the change.
        /// </summary>
        public static int ZEP_BULLET = 14;

        /// <summary>
        /// Bullet type code given to types 77, 78 and 87; Update gives it the ZEP_BULLET cadence.
        /// </summary>
        public static int ZEP_BULLET_VERTICAL = 16;

        /// <summary>
        /// Bullet type code given to types 13, 14 and 315. Besides bullet type 2 it is the only
        /// pattern that uses fLazerTimer: Update fires every 0.25 s while that timer runs from 0.25
        /// to 1.5 s and restarts the timer at 2.5 s, giving bursts of five or six shots separated
        /// by a pause of about 1.25 s.
        /// </summary>
        public static int ZIGZAG = 17;

        /// <summary>
        /// Logical centre that the trajectories move, in play-field pixels before the camera offset
        /// is applied. They are floats, but almost every step adds whole pixels, and Update snaps a
        /// copy of them into vectorPlace for drawing.
        /// </summary>
        public float X, Y, iDestX, iDestY;

        /// <summary>
        /// When true, Update skips the button-driven back-and-forth used by types 60 and 61 and by
        /// the MoveToRight and MoveToLeft flags; every other kind of movement still runs.
        /// </summary>
        public bool IsStopped = false;

        /// <summary>
        /// Span of the right-hand back-and-forth: the offset MovingInitX runs between 0 and this
        /// value when moving right, while the left-hand swing uses the literal -128 instead of this
        /// field. MovingDestY plays the same role for the vertical swing used while side scrolling.
        /// </summary>
        public float MovingDestX = 128;

        public float MovingDestY = 128;

        /// <summary>
        /// Unit steps of the back-and-forth, flipped between 1 and -1 at each end of a swing.
        /// Generate and Reset restore XDirection to 1, but only SetType resets YDirection, which it
        /// sets to 1 although the field starts at -1.
        /// </summary>
        public int XDirection = 1, YDirection = -1;

        /// <summary>
        /// Pixels added per Update call, not per second: nothing multiplies it by the elapsed time,
        /// so movement speed follows the frame rate. In this class only the Speed setter assigns
        /// it, and patterns scale it by 2, 3 or 4 where they move faster.
        /// </summary>
        int iSpeed;

        int iFrameWidth;

        int iFrameHeight;

        int SpriteSheetWidth;

        /// <summary>
        /// Firing pattern code read by Update: 1 and 5 to 16 fire on fixed per-difficulty
        /// intervals, 2 and 17 fire bursts timed by fLazerTimer, 3 and 4 also advance fBulletAngle
        /// by 0.5 per shot, and 0 or any other code never fires. Generate and Reset set 1, and
        /// types such as 3, 4, 9, 10, 47 and 48 never assign it in SetType, so they keep whatever
        /// value the slot already held.
        /// </summary>
        int iBulletsType;

        int iChosenPlayer;

        /// <summary>
        /// Movement pattern code that Update dispatches on, 1 to 29, with separate meanings while
        /// SideScroll is set. In normal scrolling the code is ignored while Y is negative and the
        /// object drops straight down by iSpeed, so every pattern starts once the object has come
        /// in from the top. SetType's closing check turns codes 16 to 20 into floor patterns with a
        /// tiny starting scale.
        /// </summary>
        int iTrajectoire;

        /// <summary>
        /// Index of the frame currently shown. Update advances it on a timer and wraps it to 0 when
        /// it reaches iFrameCount; type 57 instead picks it from iLife, and trajectory 15 doubles
        /// its speed once it is 3 or more.
        /// </summary>
        int iCurrentFrame;

        /// <summary>
        /// Counter grown by 10 per update on the circular trajectories, capped at 300 for 16 and 17
        /// and at 400 for 18 and 19. The circle radius itself comes from the literals 150 and 240
        /// in the position formulas, not from this counter.
        /// </summary>
        int DeltaR;

        /// <summary>
        /// Random size bonus for the stacked draws of types 41, 42, 49, 50, 67, 68 and 100: Draw
        /// adds Centieme / 100 to the scale. Generate draws it with rndGen.Next(1, 50), whose upper
        /// bound is excluded, so it ranges from 1 to 49 and the bonus from 0.01 to 0.49; Reset sets
        /// it back to 1.
        /// </summary>
        int Centieme = 1;

        /// <summary>
        /// Pulse of the white overlay alpha for type 100, stepped like MenuBarAlpha: MuzikSens
        /// starts at 0, becomes 10 on the first update with MuzikAlpha at 20 and flips at the ends,
        /// so MuzikAlpha runs from 20 to 260 and back. Neither value is reset anywhere, so a reused
        /// slot continues the pulse from its previous phase.
        /// </summary>
        int MuzikAlpha = 20, MuzikSens;

        /// <summary>
        /// fScale is the draw scale and also the countdown of immune objects: Depop subtracts from
        /// it and Update calls Reset once it is at or below 0. The floor trajectories start it at
        /// 0.05. Generate does not touch it, so a freshly generated slot keeps the 1 that Reset
        /// stored.
        /// </summary>
        public float ImmuneDelayTimer = 0.5f, fScale = 1f;

        /// <summary>
        /// Master switch for Update, which does nothing at all while it is false. Generate and
        /// GenerateBigRouages set it and Reset clears it; DrawShadows checks it before drawing but
        /// Draw and DrawLazerBlocks do not.
        /// </summary>
        bool bActive;

        /// <summary>
        /// Hit marker set by GetDamage and consumed by the next Update: tiles show red for that
        /// update and enemies take a step of the red, orange and yellow cycle. Update clears it as
        /// soon as it is read, so several hits landing between two updates look like a single hit.
        /// </summary>
        bool bMorfle;

        /// <summary>
        /// Enables the frame timer in Update. A single-frame type that sets it still runs the
        /// timer, but its index goes from 0 to 1 and straight back to 0 within the same tick, so
        /// the one frame stays on screen.
        /// </summary>
        bool bAnimating;

        /// <summary>
        /// Selects the tile half of Update, which scrolls by iSpeed, applies the tile tint and
        /// spins toward the side of X 784. Draw uses its single tile draw whenever this is true,
        /// even for an object whose enemy flag is also set; DrawShadows skips tiles, and Depop
        /// shrinks tiles at half the rate of other objects.
        /// </summary>
        bool bTile;

        /// <summary>
        /// Selects the enemy half of Update: animation, rotation, hit tint, firing cadence,
        /// rocking, trajectory movement and spotlight turning. Both halves run in the same update
        /// when both this flag and bTile are set.
        /// </summary>
        bool bEnemy;

        /// <summary>
        /// Shot request for the current update, read through IsFiring. The enemy half of Update
        /// clears it at its start and sets it when the selected cadence elapses, so it stays true
        /// for one update per shot; while it is true the spotlight does not turn on that update.
        /// </summary>
        bool bFire;

        /// <summary>
        /// Enables the spin that both halves of Update copy from fRotation into rotationToDraw.
        /// SetType also uses it to start spinning objects at a random angle from 0 to 449 degrees.
        /// </summary>
        bool bRotating;

        /// <summary>
        /// When true on a focusing object, Draw cuts the texture into a fixed left half and a right
        /// half turned to spotlightAngle. Only types 189, 190 and 191 set it.
        /// </summary>
        bool Is2Parts = false;

        bool bDestroyable;

        /// <summary>
        /// Draws the sprite turned to spotlightAngle instead of rotationToDraw, and lets Update
        /// steer that angle toward the input point on updates when no shot was requested.
        /// </summary>
        public bool IsFocusing = false;

        /// <summary>
        /// Occluders get a collision box the full size of the frame; other non-puzzle objects get
        /// the centred box of two thirds of the frame.
        /// </summary>
        bool bOccluder;

        /// <summary>
        /// Switches Update to horizontal scrolling: tiles move left instead of down, enemy
        /// trajectories take their side-scroll variants, the swings run along Y, and fRotation is
        /// pinned to 90 at the start of every update before any spin or pattern adds to it.
        /// </summary>
        public bool SideScroll = false;

        public bool IsASpecOccluder = false;

        public Texture2D specOccluderTex;

        /// <summary>
        /// Puzzle objects ignore GetDamage, skip the hit colour cycle, draw in white on the
        /// single-part path and use the scale-dependent collision box. Types 301 to 304 and 311 to
        /// 314 set it.
        /// </summary>
        public bool IsPuzzle = false;

        /// <summary>
        /// While true, Update shrinks the object every update through Depop and resets it once
        /// fScale reaches 0, and tiles or floor objects also climb and drift away from X 784
        /// meanwhile. The floor trajectories clear it when their scale reaches 1.
        /// </summary>
        public bool IsImmune = false;

        public bool IsSolidPuzzle = false;

        public int EnemyTimerID = 0;

        public int SlotId = 0;

        public float ImmuneTimer = 0f;

        /// <summary>
        /// Seconds gathered since the last frame change. It starts at 0.01 rather than 0 and
        /// neither Generate nor Reset zeroes it, so the first frame change of a reused slot can
        /// come earlier than 0.1 s after it appears.
        /// </summary>
        float fAnimationTimer = 0.01f;

        /// <summary>
        /// Colour index of the puzzle types: 1 blue, 2 red, 3 green and 4 yellow, matching the tint
        /// SetType stores alongside it. SetType, Generate and Reset do not reset it for other
        /// types.
        /// </summary>
        public int PuzzleColor = 0;

        /// <summary>
        /// Spin in degrees. The spinning branches add 2 per update, copy it into rotationToDraw and
        /// restart it at 0 after a full turn; SideScroll pins it to 90 at the start of each update,
        /// and several trajectories add their own amounts to it.
        /// </summary>
        float fRotation;

        /// <summary>
        /// Two timers advanced on every active update: fBulletDelayTimer in seconds and
        /// fBulletDelayTimer2 in milliseconds. Each cadence resets whichever of the two it uses
        /// when it fires; types 62 and 63 use the seconds timer as their two-second visibility
        /// cycle, and trajectories 24 and 25 use it to decide when to stop turning.
        /// </summary>
        float fBulletDelayTimer, fBulletDelayTimer2;

        /// <summary>
        /// Aim offset for angled shots, raised by 0.5 each time bullet type 3 or 4 fires and
        /// exposed through BulletAngle; it keeps growing without wrapping until Generate,
        /// GenerateBigRouages or Reset set it back to 0.
        /// </summary>
        float fBulletAngle;

        /// <summary>
        /// Phase of the curved and circular trajectories, in radians for Math.Cos and Math.Sin.
        /// Trajectories 6 and 7 add 0.01 per update, 16 and 17 add 0.04, 18 adds and 19 subtracts
        /// 0.02, and 20 adds 1.5.
        /// </summary>
        float fAngle;

        /// <summary>
        /// Cycle timer in seconds for bullet type 2 and ZIGZAG; each pattern restarts it at the end
        /// of its own cycle, and it only advances while the object is inside the firing area.
        /// </summary>
        float fLazerTimer;

        /// <summary>
        /// Length of the current frame, cached once per Update from the same GameTime: elapsed in
        /// seconds and elapsed2 in milliseconds.
        /// </summary>
        float elapsed, elapsed2;

        /// <summary>
        /// Window in milliseconds at the start of each two-second fBulletDelayTimer2 cycle during
        /// which bullet type 4 may fire, chosen again from Difficulty on every update.
        /// </summary>
        float MaxTime;

        /// <summary>
        /// One Random shared by every instance, used for the enemy colour, the random starting
        /// spin, Centieme and the spawn height of types 47 and 48.
        /// </summary>
        static Random rndGen = new Random();

        /// <summary>
        /// Reused by GetSourceRect; its Y is never changed from 0, so every frame is cut from the
        /// top row of the sheet.
        /// </summary>
        Rectangle sourceRect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Shared result buffer of CollisionBox and CollisionBoxEnd. Each getter overwrites it and
        /// returns it; since Rectangle is a struct, the caller receives a copy, so holding an
        /// earlier result is not disturbed by a later read.
        /// </summary>
        public Rectangle cBox = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Position that Draw uses for X and that the collision boxes use for their horizontal
        /// centre. Update copies the truncated X and Y into it before moving; types 62 and 63, 320
        /// and 321 and trajectory 23 then write it themselves.
        /// </summary>
        public Vector2 vectorPlace = new Vector2(0, 0);

        /// <summary>
        /// Experience awarded for this object, set per type by SetType and cleared to 0 by
        /// Generate, GenerateBigRouages and Reset; this class only stores it.
        /// </summary>
        public int GivenXp = 0;

        /// <summary>
        /// Rotation in degrees, converted with MathHelper.ToRadians by Draw and DrawShadows for
        /// non-focusing draws. The spin copies fRotation into it, and the rocking of IsTanguy
        /// objects adds ±0.025 per update on top.
        /// </summary>
        float rotationToDraw = 0;

        /// <summary>
        /// Pivot passed to the frame draws, the centre of the frame after SetType. Generate fixes
        /// it at (64, 64) for the 128-pixel tile frame, and the shadow pass of types 62 and 63
        /// moves it to a half-frame pivot and puts it back.
        /// </summary>
        Vector2 origin = new Vector2(0, 0);

        Vector2 screenPlace = new Vector2(0, 0);

        Vector2 vectorPlaceShadow = new Vector2(0, 0);

        /// <summary>
        /// Black at alpha 90, the one translucent colour used for every shadow draw.
        /// </summary>
        Color shadowColor = new Color(0, 0, 0, 90);

        Rectangle shadowRectsource = new Rectangle(0, 0, 0, 0);

        Color color = new Color(0, 0, 0);

        Color color2 = new Color(0, 0, 0);

        /// <summary>
        /// Grey shown on tiles when they were not hit, and on enemies while fScale is below 1.
        /// </summary>
        Color TileColor = new Color(100, 100, 100, 255);

        /// <summary>
        /// Rocking step in degrees for IsTanguy objects; Update flips its sign each time
        /// rotationToDraw reaches ±0.25.
        /// </summary>
        float fTangage = 0.025f;

        /// <summary>
        /// Offset travelled by the horizontal back-and-forth, compared with MovingDestX, 0 and -128
        /// to decide when XDirection flips; MovingInitY does the same for the vertical swing.
        /// </summary>
        public float MovingInitX = 0;

        /// <summary>
        /// 1 if the second entry of the gpeButtons array was active when Generate ran, otherwise 0;
        /// GenerateBigRouages leaves it as it was.
        /// </summary>
        public int correspondingGPEButton = 0;

        public float MovingInitY = 0;

        public int Life
        {
            get { return iLife; }
            set { iLife = value; }
        }

        public bool IsOccluder
        {
            get { return bOccluder; }
            set { bOccluder = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public bool IsMorfling
        {
            get { return bMorfle; }
            set { bMorfle = value; }
        }

        public bool IsDestroyable
        {
            get { return bDestroyable; }
            set { bDestroyable = value; }
        }

        public float BulletAngle
        {
            get { return fBulletAngle; }
            set { fBulletAngle = value; }
        }

        /// <summary>
        /// Applies a hit: non-puzzle objects lose iDamage life and set the hit marker that Update
        /// turns into a colour flash on the next update. Damage is not clamped and a negative
        /// argument adds life; puzzle objects ignore the call entirely.
        /// </summary>
        public void GetDamage(int iDamage)
        {
            if (IsPuzzle == false)
            {
                iLife -= iDamage;
                bMorfle = true;
            }
        }

        public float DestX
        {
            set
            {
                iDestX = value;
            }
            get { return iDestX; }
        }

        /// <summary>
        /// Changing the code takes effect on the next Update, which dispatches on the new value; it
        /// does not reset fAngle, fScale or the floor flags that the previous pattern may have
        /// changed.
        /// </summary>
        public int Trajectoire
        {
            set
            {
                iTrajectoire = value;
            }
            get { return iTrajectoire; }

        }

        public float DestY
        {
            set
            {
                iDestY = value;
            }
            get { return iDestY; }

        }
        #endregion

        /// <summary>
        /// While true, the tile half of Update runs and Draw uses the single tile draw, even if
        /// IsEnemy is also true; Generate and Reset set it.
        /// </summary>
        public bool IsTile
        {
            get { return bTile; }
            set { bTile = value; }
        }

        /// <summary>
        /// Update sets it for immune tiles and floor objects so they spin while they rise and
        /// shrink.
        /// </summary>
        public bool IsRotating
        {
            get { return bRotating; }
            set { bRotating = value; }
        }

        /// <summary>
        /// The same field that SetType fills; setting it afterwards changes the firing pattern from
        /// the next update onward.
        /// </summary>
        public int BulletsType
        {
            get { return iBulletsType; }
            set { iBulletsType = value; }
        }

        /// <summary>
        /// Pixel step per update for every pattern; setting it mid-flight changes all movement at
        /// once, including the doubled and tripled steps some trajectories use.
        /// </summary>
        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }

        public int ChosenPlayer
        {
            get { return iChosenPlayer; }
            set { iChosenPlayer = value; }
        }

        /// <summary>
        /// Builds the source rectangle of the current frame in the one-row sheet: X is iFrameWidth
        /// times iCurrentFrame and Y stays 0. With 128-pixel frames, frame 3 starts at X 384. It
        /// rewrites the shared field on every call and returns it by value.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            sourceRect.X = iFrameWidth * iCurrentFrame;
            sourceRect.Width = iFrameWidth;
            sourceRect.Height = iFrameHeight;
            return sourceRect;
        }

        #region Choisir couleur ennemis
        /// <summary>
        /// Picks one of three colours; rndGen.Next(1, 4) excludes 4, so ColorChoice is 1, 2 or 3
        /// and exactly one branch assigns cChosenColor.
        /// </summary>
        public void ChoseEnemyColor()
        {
            ColorChoice = rndGen.Next(1, 4);

            if (ColorChoice == 1)
                cChosenColor = Color.Blue;

            if (ColorChoice == 2)
                cChosenColor = Color.Red;

            if (ColorChoice == 3)
                cChosenColor = Color.Green;
        }
        #endregion

        #region Choix Type
        /// <summary>
        /// Plain accessor: setting it changes the code that Update and the draw methods test, but
        /// it loads no stats, frames or trajectory; only SetType does that.
        /// </summary>
        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        /// <summary>
        /// Stores the given texture in the public field of the same name and sets nothing else.
        /// </summary>
        public void setSpecOccluderTexture(Texture2D specOccluderTex)
        {
            this.specOccluderTex = specOccluderTex;
        }

        /// <summary>
        /// Loads the configuration of type i: life, experience, frame layout from the current
        /// texture, animation and spin flags, trajectory and bullet pattern, and for some types a
        /// spawn point. It first clears the per-type flags, then runs every matching block, and
        /// finally restarts the back-and-forth, recentres origin, copies X and Y into vectorPlace,
        /// randomises the starting spin and shrinks floor patterns. Fields a block does not assign,
        /// such as iBulletsType or IsScaleChanging, keep the values they had.
        /// </summary>
        public void SetType(int i)
        {

            // These resets run before the type test, so even SetType(0) clears timing, puzzle,
            // immunity and floor state and restores scale 1.
            Timed = false;

            ToTiles = false;

            rotationToDraw = 0f;

            IsPuzzle = false;

            IsImmune = false;

            IsSolidPuzzle = false;

            IsOnFloor = false;

            MustLeaveTheFloor = false;

            IsTanguy = false;

            fScale = 1f;

            iType = i;

            // Type 0 stops here and keeps the tile geometry from Generate; the closing resets of
            // origin, position and movement at the end of SetType do not run for it.
            if (iType == 0) { return; }

            // From here each block overwrites only the fields it names. The frame width divides
            // the texture width by iFrameCount, so a texture must be assigned, and an eight-frame
            // sheet 1024 pixels wide gives frames of 128. Types -2 and -1 fly along spotlightAngle
            // on trajectory 24 while focusing, with bullet type 3 or 1.
            if (iType == -2) //Sentineller
            {
                GivenXp = 20;

                iCurrentFrame = 0;

                iLife = 90;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == -1) //Novice
            {
                GivenXp = 10;

                iCurrentFrame = 0;

                iLife = 90;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 1;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Type -100 does not assign iFrameCount, so its frame width divides by whatever count
            // the slot already held, 1 on a fresh instance.
            if (iType == -100) //Stock enemy
            {
                GivenXp = 10;

                iCurrentFrame = 0;

                iLife = 90;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 1;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 1 and 2 share an eight-frame animated sheet, the scale pulse and the rocking,
            // and differ only in trajectory, 6 curving one way and 7 the other; many later types
            // come in similar mirrored pairs.
            if (iType == 1)
            {
                GivenXp = 20;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                IsScaleChanging = true;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 2)
            {
                GivenXp = 20;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                IsScaleChanging = true;

                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 3 and 4 leave iBulletsType unset, so they fire with whatever pattern the slot
            // held, 1 after Generate.
            if (iType == 3)
            {
                GivenXp = 20;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 4)
            {
                GivenXp = 20;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 5 and 6 spawn outside the play field at X -512 or 2080 and height 256, and
            // trajectory 2 or 3 carries them in from the left or the right. Bullet type 2 gives
            // them the laser cycle of about five shots per two seconds.
            if (iType == 5)
            {
                GivenXp = 30;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                X = -512;

                vectorPlace.X = X;

                Y = 256;

                iTrajectoire = 2;

                iBulletsType = 2;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            if (iType == 6)
            {
                GivenXp = 30;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                X = 2048 + 32;

                vectorPlace.X = X;

                Y = 256;

                iTrajectoire = 3;

                iBulletsType = 2;

                IsFocusing = false;

                bOccluder = false;


                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 7 and 8 take the whole texture as a single frame and do not animate; both
            // focus on the input point and fire bullet type 3, one shot per second.
            if (iType == 7)
            {
                GivenXp = 140;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 8)
            {
                GivenXp = 140;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 9 and 10 animate over 14 frames while spinning and move diagonally on
            // trajectories 28 and 29, down-right and down-left by iSpeed on each axis.
            if (iType == 9)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 80;

                iFrameCount = 14;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 28;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 10)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 80;

                iFrameCount = 14;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 29;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 11)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 5;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 12)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 5;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 13 and 14 focus on the input point and use the ZIGZAG burst pattern, curving
            // on trajectory 6 or 7.
            if (iType == 13)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                IsFocusing = true;

                bOccluder = false;

                iTrajectoire = 6;

                iBulletsType = ZIGZAG;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 14)
            {
                GivenXp = 50;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                IsFocusing = true;

                bOccluder = false;

                iTrajectoire = 7;

                iBulletsType = ZIGZAG;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 15)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                IsFocusing = false;

                bOccluder = false;

                iTrajectoire = 6;

                iBulletsType = 6;
                Is2Parts = false;
            }

            if (iType == 16)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                IsFocusing = false;

                bOccluder = false;

                iTrajectoire = 7;

                iBulletsType = 6;

                Is2Parts = false;
            }

            // Types 17 and 18 start on the floor on circular trajectories 16 and 17; the check at
            // the end of SetType shrinks them to scale 0.05. Bullet type 0 means they never fire.
            if (iType == 17)
            {
                IsOnFloor = true;

                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                IsFocusing = false;

                bOccluder = false;

                iTrajectoire = 16;

                iBulletsType = 0;

                Is2Parts = false;
            }

            if (iType == 18)
            {
                IsOnFloor = true;

                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                IsFocusing = false;

                bOccluder = false;

                iTrajectoire = 17;

                iBulletsType = 0;

                Is2Parts = false;
            }

            // Types 19 and 20 have 4500 life and spawn off either side at height 128 on trajectory
            // 2 or 3 with the ZEP_BULLET cadence. Update gives them, and types 75 and 76, their
            // own path on those trajectories: diagonal down to Y 225, level to X 392 or 1176, then
            // creeping along that height.
            if (iType == 19)
            {
                GivenXp = 150;

                iCurrentFrame = 0;

                iLife = 4500;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                X = -512;

                vectorPlace.X = X;

                Y = 128;

                iTrajectoire = 2;

                iBulletsType = ZEP_BULLET;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 20)
            {
                GivenXp = 150;

                iCurrentFrame = 0;

                iLife = 4500;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                X = 2048 + 32;

                vectorPlace.X = X;

                Y = 128;

                iTrajectoire = 3;

                iBulletsType = ZEP_BULLET;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 21 and 22 spin and use trajectories 8 and 9, dropping at triple speed to Y 360
            // or 540 and then holding there, with bullet type 6.
            if (iType == 21)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 150;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 8;

                iBulletsType = 6;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 22)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 150;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 9;

                iBulletsType = 6;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;

            }

            // Types 23 to 26 animate and home along spotlightAngle on trajectory 24 with the laser
            // pattern of bullet type 2.
            if (iType == 23)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 300;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 24)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 300;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 25)
            {
                GivenXp = 300;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }
            if (iType == 26)
            {
                GivenXp = 300;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 27)
            {
                GivenXp = 300;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 6;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 28)
            {
                GivenXp = 300;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 6;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 29 and 30 animate over eight frames, focus on the input point and explicitly
            // switch the scale pulse off, since SetType does not clear it on its own.
            if (iType == 29)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 150;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                IsScaleChanging = false;

                Is2Parts = false;
            }

            if (iType == 30)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 150;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                IsScaleChanging = false;

                Is2Parts = false;
            }

            if (iType == 31)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 2;

                IsFocusing = true;

                bOccluder = false;

                IsScaleChanging = false;

                Is2Parts = false;
            }
            if (iType == 32)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                IsScaleChanging = false;

                Is2Parts = false;
            }

            // Types 33 and 34 are occluders with 1000 life and no shots, using the full-frame
            // collision box; only 33 pulses its scale.
            if (iType == 33)
            {
                GivenXp = 30;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;

                IsScaleChanging = true;
            }

            if (iType == 34)
            {
                GivenXp = 30;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Types 35 and 36 are four-frame focusing enemies on the curved trajectories with
            // bullet type 1.
            if (iType == 35)
            {
                GivenXp = 230;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 1;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 36)
            {
                GivenXp = 230;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 1;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;

            }

            if (iType == 37)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 6;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            if (iType == 38)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 6;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 39 and 40 fall straight with 460 life and rocking; 39 fires bullet type 1 and
            // 40 bullet type 13.
            if (iType == 39)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 460;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            if (iType == 40)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 460;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            // Types 41 and 42 fall with trajectory 15, speeding up from frame 3 of their
            // animation, and belong to the group that Draw renders as stacked copies.
            if (iType == 41)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 15;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                IsScaleChanging = true;
                Is2Parts = false;
            }

            if (iType == 42)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 15;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 43)
            {
                GivenXp = 180;

                iCurrentFrame = 0;

                iLife = 300;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 44)
            {
                GivenXp = 180;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 15;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 45 and 46 give no experience, have 20 life and use trajectory 25, flying along
            // spotlightAngle at twice iSpeed.
            if (iType == 45)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 20;

                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 25;

                IsFocusing = true;

                bOccluder = false;

                iBulletsType = 0;

                IsScaleChanging = true;

            }

            if (iType == 46)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 20;

                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 25;

                IsFocusing = true;

                bOccluder = false;

                iBulletsType = 0;

                IsScaleChanging = true;
            }

            if (iType == 47)
            {
                GivenXp = 180;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                X = -512;

                vectorPlace.X = X;

                // rndGen.Next(100, 620) spawns types 47 and 48 at a height from 100 to 619,
                // entering from X -512 or 2048 and crossing at double speed on trajectory 12 or
                // 13.
                Y = rndGen.Next(100, 620);

                iTrajectoire = 12;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 48)
            {
                GivenXp = 180;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                X = 2048;

                vectorPlace.X = X;

                Y = rndGen.Next(100, 620);

                iTrajectoire = 13;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 49 and 50 use the windowed bullet type 4 and the stacked draw; types 51 and 52
            // below are their weaker counterparts.
            if (iType == 49)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 4;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 50)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 4;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 51)
            {
                GivenXp = 40;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 52)
            {
                GivenXp = 40;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 4;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 53 to 56 are occluders with 100000 life; Update never lets them fire and
            // leaves their tint unchanged when they are hit.
            if (iType == 53)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 54)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 55)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 56)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Type 57 is an occluder whose three frames follow its life instead of a timer,
            // dropping to frame 1 below 666 and frame 2 below 333; it never fires.
            if (iType == 57)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Types 58 and 59 come in diagonally on trajectory 2 and fire bullet type 3.
            if (iType == 58)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 2;

                // BulletsType is the property over iBulletsType, so this sets the same field as
                // the other blocks.
                BulletsType = 3;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 59)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 2;

                BulletsType = 3;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 60 to 65 are occluders with 1000000 life that keep their tint when hit. 60 and
            // 61 swing 128 pixels right or left and back and cast no shadow, while 62 and 63
            // appear for one second in every two.
            if (iType == 60)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 61)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 62)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 63)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 64)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 65)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Type 66 is a 50-life, non-firing single-frame object that gives no experience.
            if (iType == 66)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 67)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 68)
            {
                GivenXp = 100;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 69 and 70 spin on the curved trajectories 6 and 7 without firing.
            if (iType == 69)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 275;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 70)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 275;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Type 71 is a spinning occluder with no experience.
            if (iType == 71)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 1000;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Type 72 animates, spins and pulses its scale while firing bullet type 7.
            if (iType == 72)
            {
                GivenXp = 40;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 7;

                IsFocusing = false;

                bOccluder = false;

                IsScaleChanging = true;

                Is2Parts = false;

            }

            if (iType == 73)
            {
                GivenXp = 500;

                iCurrentFrame = 0;

                iLife = 700;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 6;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Type 74 uses trajectory 19, so the closing check of SetType puts it on the floor at
            // scale 0.05 and Update circles it on the radius-240 orbit.
            if (iType == 74)
            {
                GivenXp = 400;

                iCurrentFrame = 0;

                iLife = 650;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 19;

                iBulletsType = 0;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 75 and 76 repeat 19 and 20 with 5400 life and more experience.
            if (iType == 75)
            {
                GivenXp = 1500;

                iCurrentFrame = 0;

                iLife = 5400;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                X = -512;

                vectorPlace.X = X;

                Y = 128;

                iTrajectoire = 2;

                iBulletsType = ZEP_BULLET;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 76)
            {
                GivenXp = 1500;

                iCurrentFrame = 0;

                iLife = 5400;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                X = 2048 + 32;

                vectorPlace.X = X;

                Y = 128;

                iTrajectoire = 3;

                iBulletsType = ZEP_BULLET;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 77 and 78 rock and fire the vertical zeppelin pattern, 77 homing along
            // spotlightAngle and 78 falling straight.
            if (iType == 77)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;

                iLife = 1200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = ZEP_BULLET_VERTICAL;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 78)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;

                iLife = 1200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = ZEP_BULLET_VERTICAL;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 79 and 80 home on trajectory 24 and fire bullet type 9, the slowest table.
            if (iType == 79)
            {
                GivenXp = 750;

                iCurrentFrame = 0;

                iLife = 750;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 9;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 80)
            {
                GivenXp = 750;

                iCurrentFrame = 0;

                iLife = 750;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 9;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 81 and 82 spawn at X -256 or 1792 and cross sideways while spinning on
            // trajectories 10 and 11.
            if (iType == 81)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 14;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = true;

                X = -256;

                vectorPlace.X = X;

                Y = 256;

                iTrajectoire = 10;

                IsFocusing = false;

                bOccluder = false;

                iBulletsType = 6;

                Is2Parts = false;
            }

            if (iType == 82)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 14;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = true;

                X = 1792;

                vectorPlace.X = X;

                Y = 256;

                iTrajectoire = 11;

                IsFocusing = false;

                bOccluder = false;

                iBulletsType = 6;

                Is2Parts = false;
            }

            // Types 83 and 84 fall with a one-pixel sideways drift on trajectories 4 and 5 and
            // fire bullet type 5.
            if (iType == 83)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 5;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 84)
            {
                GivenXp = 250;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 5;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 85 and 86 fall straight while focusing, firing bullet type 6 or 3.
            if (iType == 85)
            {
                GivenXp = 500;

                iCurrentFrame = 0;

                iLife = 400;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 6;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 86)
            {
                GivenXp = 500;

                iCurrentFrame = 0;

                iLife = 400;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 87)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;

                iLife = 1500;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                IsTanguy = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = ZEP_BULLET_VERTICAL;

                IsFocusing = false;

                bOccluder = false;
                // Type 87 starts half its texture height above the top edge; the division is on
                // integers, so a height of 129 gives -64.
                Y = -texture.Height / 2;

                Is2Parts = false;
            }

            // Types 88 to 91 are four-frame rocking enemies; 88 and 89 curve and fire bullet type
            // 3, 90 and 91 fall straight with bullet type 1 or 13.
            if (iType == 88)
            {
                GivenXp = 230;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;

                IsTanguy = true;
            }

            if (iType == 89)
            {
                GivenXp = 230;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 3;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            if (iType == 90)
            {
                GivenXp = 350;

                iCurrentFrame = 0;

                iLife = 300;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            if (iType == 91)
            {
                GivenXp = 350;

                iCurrentFrame = 0;

                iLife = 300;

                iFrameCount = 4;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;


                IsTanguy = true;
            }

            // Types 92 and 93 are plain falling single-frame objects that never fire.
            if (iType == 92)
            {
                GivenXp = 10;

                iCurrentFrame = 0;

                iLife = 90;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 93)
            {
                GivenXp = 10;

                iCurrentFrame = 0;

                iLife = 90;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Type 100 assigns no trajectory and keeps the one already held. Draw gives it two
            // copies, cChosenColor underneath and a white copy at MuzikAlpha that is 0.2 larger,
            // both enlarged by the Centieme bonus.
            if (iType == 100)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 160)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 161)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 100000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Types 187 and 188 start on the floor; 188's trajectory 19 also gets the small
            // starting scale, while 187 falls straight at full scale.
            if (iType == 187)
            {
                IsOnFloor = true;

                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;
                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 188)
            {
                IsOnFloor = true;

                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 19;

                iBulletsType = 0;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 189 to 191 are two-part floor objects: Draw keeps the left half of the texture
            // still and turns the right half to spotlightAngle, and DrawShadows skips them.
            if (iType == 189)
            {
                IsOnFloor = true;

                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 350;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 15;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = true;
            }

            if (iType == 190)
            {
                IsOnFloor = true;

                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 350;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 3;

                iBulletsType = 15;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = true;
            }

            if (iType == 191)
            {
                IsOnFloor = true;

                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 350;

                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                iTrajectoire = 2;

                iBulletsType = 15;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = true;
            }

            // Types 200 to 208 are non-firing spinning objects that fall straight, differing only
            // in life and experience.
            if (iType == 200)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 201)
            {
                GivenXp = 40;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 202)
            {
                GivenXp = 40;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 203)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 204)
            {
                GivenXp = 90;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 205)
            {
                GivenXp = 120;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 206)
            {
                GivenXp = 120;

                iCurrentFrame = 0;

                iLife = 200;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 207)
            {
                GivenXp = 190;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            if (iType == 208)
            {
                GivenXp = 190;

                iCurrentFrame = 0;

                iLife = 500;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                Is2Parts = false;
            }

            // Types 209 and 210 are the only blocks that set the tile and enemy flags, making the
            // slot a spinning tile with 2000 life. The off-screen check keeps these two alive
            // until Y passes 1500 and never resets them for being above the screen.
            if (iType == 209)
            {
                GivenXp = 290;

                iCurrentFrame = 0;

                iLife = 2000;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                bEnemy = false;

                bTile = true;

                Is2Parts = false;
            }

            if (iType == 210)
            {
                GivenXp = 290;

                iCurrentFrame = 0;

                iLife = 2000;

                iFrameCount = 1;

                iFrameWidth = texture.Width;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = texture.Width;

                bAnimating = false;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = false;

                bEnemy = false;

                bTile = true;

                Is2Parts = false;
            }


            // Puzzle types 301 to 304 occlude, ignore damage and carry PuzzleColor 1 to 4 with the
            // matching tint.
            if (iType == 301)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                PuzzleColor = 1;

                cTinting = Color.Blue;
            }

            if (iType == 302)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                PuzzleColor = 2;

                cTinting = Color.Red;
            }

            if (iType == 303)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                PuzzleColor = 3;

                cTinting = Color.Green;
            }

            if (iType == 304)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                PuzzleColor = 4;

                cTinting = Color.Yellow;
            }


            // Types 311 to 314 repeat 301 to 304 with IsSolidPuzzle set as well.
            if (iType == 311)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                IsSolidPuzzle = true;

                PuzzleColor = 1;

                cTinting = Color.Blue;
            }

            if (iType == 312)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                IsSolidPuzzle = true;

                PuzzleColor = 2;

                cTinting = Color.Red;
            }

            if (iType == 313)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                IsSolidPuzzle = true;

                PuzzleColor = 3;

                cTinting = Color.Green;
            }

            if (iType == 314)
            {
                GivenXp = 0;

                iCurrentFrame = 0;

                iLife = 100;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                IsScaleChanging = false;

                SpriteSheetWidth = texture.Width;

                bAnimating = true;

                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                Is2Parts = false;

                bOccluder = true;

                IsPuzzle = true;

                IsSolidPuzzle = true;

                PuzzleColor = 4;

                cTinting = Color.Yellow;
            }


            // Type 315 falls straight while focusing and fires the ZIGZAG pattern.
            if (iType == 315)
            {
                GivenXp = 200;

                iCurrentFrame = 0;

                iLife = 250;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = OccludersAndEnemies.ZIGZAG;

                IsFocusing = true;

                bOccluder = false;

                Is2Parts = false;
            }


            // Type 316 is an eight-frame animated occluder that gives 30 experience and never
            // fires.
            if (iType == 316)
            {
                GivenXp = 30;

                iCurrentFrame = 0;

                iLife = 50;

                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = true;

                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;

                IsScaleChanging = false;

                rotationToDraw = 0;
            }

            // Types 320 and 321 are occluders whose drawn X follows the static
            // GameManager.MovingInitX1 or MovingInitX2 added to X on every normal-scrolling
            // update; they cast no shadow.
            if (iType == 320)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                IsScaleChanging = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            if (iType == 321)
            {
                GivenXp = 900;

                iCurrentFrame = 0;

                iLife = 1000000;

                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;

                iFrameHeight = texture.Height;

                SpriteSheetWidth = (iFrameWidth);

                bAnimating = false;

                bRotating = false;

                IsScaleChanging = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                bOccluder = true;

                Is2Parts = false;
            }

            // Every configured type restarts both swings from offset 0, so an object retyped in
            // the middle of a swing does not keep its old offset.
            MovingInitX = 0;

            MovingDestX = 128;

            XDirection = 1;

            MovingInitY = 0;

            MovingDestY = 128;

            YDirection = 1;

            // Recentre the pivot on the new frame: a 128 by 96 frame gives origin (64, 48), and
            // integer division drops the half pixel of odd sizes.
            origin.X = iFrameWidth / 2;
            origin.Y = iFrameHeight / 2;

            // Copy the spawn point into the draw position now, so a draw made before the first
            // Update shows the object where SetType placed it.
            vectorPlace.X = X;
            vectorPlace.Y = Y;

            // rndGen.Next(0, 450) gives 0 to 449 degrees, so spinning objects of the same type do
            // not turn in step.
            if (bRotating == true)
                fRotation = rndGen.Next(0, 450);

            // Trajectories 16 to 20 are floor patterns: the object starts on the floor at scale
            // 0.05, and Update grows it only as far as 0.5 until MustLeaveTheFloor is set.
            if (iTrajectoire == 16 || iTrajectoire == 17 || iTrajectoire == 18 || iTrajectoire == 19 || iTrajectoire == 20)
            {
                fScale = 0.05f;

                IsOnFloor = true;
                MustLeaveTheFloor = false;
            }
        }
        #endregion

        #region Get/Set
        /// <summary>
        /// Setting it true enables the enemy half of Update; SetType never sets it true and only
        /// clears it for types 209 and 210.
        /// </summary>
        public bool IsEnemy
        {
            get { return bEnemy; }
            set { bEnemy = value; }
        }

        /// <summary>
        /// Setting either frame size changes GetSourceRect and both collision boxes at once but
        /// leaves origin at the old centre until the next SetType.
        /// </summary>
        public int FrameHeight
        {
            get { return iFrameHeight; }
            set { iFrameHeight = value; }
        }

        public int FrameWidth
        {
            get { return iFrameWidth; }
            set { iFrameWidth = value; }
        }
        #endregion

        #region Methods

        #region GÈnÈrer
        /// <summary>
        /// Turns this slot into a fresh, active 128-pixel tile of type 0 in the column that starts
        /// at givenX, 512 pixels above the top edge. It clears movement, timers, firing, puzzle and
        /// immunity state and records in correspondingGPEButton whether gpeButtons[1] is active, so
        /// the array needs at least two entries. fScale, IsFocusing, bMorfle, spotlightAngle and
        /// iFrameCount keep their previous values; Reset leaves fScale at 1.
        /// </summary>
        public void Generate(float givenX, Texture2D texture1, GPEButton[] gpeButtons)
        {
            MoveToLeft = false;
            MoveToRight = false;

            if (gpeButtons[1].IsActive == true)
            {
                correspondingGPEButton = 1;
            }
            else
            {
                correspondingGPEButton = 0;
            }

            rotationToDraw = 0f;

            GivenXp = 0;

            TourCounter = 0;

            texture = texture1;
            iFrameWidth = 128;
            iFrameHeight = 128;

            DeltaR = 0;

            MenuBarAlpha = 20;

            iMenuBarSens = 1;

            IsScaleChanging = false;

            IsASpecOccluder = false;

            // givenX is the left edge of a 128-pixel column; adding 64 reaches its centre,
            // matching the (64, 64) origin, so givenX 256 gives X 320.
            X = givenX + 64;

            // Y -512 starts the tile above the screen; while Y is negative Update moves it
            // straight down by iSpeed whatever its trajectory, and the off-screen check only
            // resets objects above -900.
            Y = -512;

            vectorPlace.X = X;
            vectorPlace.Y = Y;

            origin.X = 64;
            origin.Y = 64;

            fRotation = 0f;

            Xorigine = vectorPlace.X;

            iType = 0;

            bTile = true;

            bEnemy = false;

            bRotating = false;

            bAnimating = false;

            bOccluder = false;

            IsStopped = false;

            fRotation = 0f;

            iLife = 1000;

            bActive = true;

            cChosenColor = Color.Orange;

            iCurrentFrame = 0;

            fBulletAngle = 0f;

            iBulletsType = 1;

            fLazerTimer = 0f;

            fBulletDelayTimer = 0f;

            fBulletDelayTimer2 = 0f;

            fAngle = 0;

            MovingInitX = 0;

            MovingDestX = 128;

            XDirection = 1;

            // Each spawn draws a new Centieme from 1 to 49, giving it its own size bonus in the
            // stacked draws.
            Centieme = rndGen.Next(1, 50);

            IsPuzzle = false;

            IsImmune = false;

            IsSolidPuzzle = false;

            ToTiles = false;

            Timed = false;

            EnemyTimerID = 0;

            SlotId = 0;

            ImmuneTimer = 0f;
        }
        #endregion

        #region GÈnÈrer Roue
        /// <summary>
        /// Same setup as Generate, but placed by a one-based slot index instead of a pixel X and
        /// spinning from the start. Slot 1 gives X 64 and slot 5 gives (5 − 1) × 128 + 64 = 576,
        /// while slot 0 gives -64. It leaves MoveToLeft, MoveToRight and correspondingGPEButton as
        /// they were.
        /// </summary>
        public void GenerateBigRouages(int Slot, Texture2D texture1)
        {
            rotationToDraw = 0f;

            GivenXp = 0;

            TourCounter = 0;

            texture = texture1;
            iFrameWidth = 128;
            iFrameHeight = 128;

            DeltaR = 0;

            MenuBarAlpha = 20;

            iMenuBarSens = 1;

            int a = 0;

            a = (Slot - 1) * 128;

            IsScaleChanging = false;

            IsASpecOccluder = false;

            X = a + 64;

            Y = -512;

            vectorPlace.X = X;
            vectorPlace.Y = Y;

            origin.X = 64;
            origin.Y = 64;

            fRotation = 0f;

            Xorigine = vectorPlace.X;

            iType = 0;

            bTile = true;

            bEnemy = false;

            bRotating = true;

            bAnimating = false;

            bOccluder = false;

            IsStopped = false;

            fRotation = 0f;

            iLife = 1000;

            bActive = true;

            cChosenColor = Color.Orange;

            iCurrentFrame = 0;

            fBulletAngle = 0f;

            iBulletsType = 1;

            fLazerTimer = 0f;

            fBulletDelayTimer = 0f;

            fBulletDelayTimer2 = 0f;

            fAngle = 0;

            MovingInitX = 0;

            MovingDestX = 128;

            XDirection = 1;

            Centieme = rndGen.Next(1, 50);

            IsPuzzle = false;

            IsImmune = false;

            IsSolidPuzzle = false;

            ToTiles = false;

            Timed = false;

            EnemyTimerID = 0;

            SlotId = 0;

            ImmuneTimer = 0f;
        }
        #endregion

        #region ResetMoves
        /// <summary>
        /// Restarts the horizontal back-and-forth at offset 0 moving right; the X already travelled
        /// is kept, and the vertical offset and direction are left untouched.
        /// </summary>
        public void ResetMoves()
        {
            MovingInitX = 0;

            MovingDestX = 128;

            XDirection = 1;
        }
        #endregion

        #region Frames
        /// <summary>
        /// The setter clamps into 0 through iFrameCount, so -3 becomes 0; the getter returns the
        /// stored index unchanged.
        /// </summary>
        public int Frame
        {
            get { return iCurrentFrame; }
            set { iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount); }
        }
        #endregion

        #region Depop
        /// <summary>
        /// Shrinks the object by one step: 0.01 per call for tiles and 0.02 for others. Update
        /// calls it every update while IsImmune and resets the object at or below 0, so from scale
        /// 1 a tile disappears in about 100 updates and an enemy in about 50.
        /// </summary>
        public void Depop()
        {
            if (bTile == true)
                fScale = fScale - 0.01f;
            else
                fScale = fScale - 0.02f;
        }
        #endregion

        #region Reset
        /// <summary>
        /// Returns the slot to an inactive, textureless tile of type 0 with full scale, 1000 life
        /// and movement, firing, puzzle and immunity state cleared. Update calls it when the object
        /// leaves the play area or finishes shrinking. Fields it does not list, such as X, Y,
        /// spotlightAngle, IsOnFloor, IsScaleChanging and iFrameCount, carry over until Generate
        /// and SetType overwrite them.
        /// </summary>
        public void Reset()
        {
            rotationToDraw = 0f;

            GivenXp = 0;

            TourCounter = 0;

            bMorfle = false;
            iFrameWidth = 128;
            iFrameHeight = 128;

            bActive = false;

            MustLeaveTheFloor = false;

            bTile = true;

            bEnemy = false;

            bRotating = false;

            bAnimating = false;

            IsFocusing = false;

            bOccluder = false;

            IsStopped = false;

            fRotation = 0f;

            bFire = false;

            IsASpecOccluder = false;

            MoveToLeft = false;
            MoveToRight = false;

            iType = 0;

            iLife = 1000;

            iCurrentFrame = 0;

            fBulletDelayTimer = 0;
            fBulletDelayTimer2 = 0;

            fBulletAngle = 0f;

            iBulletsType = 1;

            fLazerTimer = 0f;

            fAngle = 0;

            Centieme = 1;

            texture = null;

            MovingInitX = 0;

            MovingDestX = 128;

            XDirection = 1;

            IsPuzzle = false;

            IsImmune = false;

            IsSolidPuzzle = false;

            ToTiles = false;

            Timed = false;

            EnemyTimerID = 0;

            SlotId = 0;

            ImmuneTimer = 0f;

            fScale = 1f;

            ChosenPlayer = 0;
        }
        #endregion

        #region Hitbox
        /// <summary>
        /// Hit rectangle centred on vectorPlace.X and the logical Y. Occluders use the full frame;
        /// other non-puzzle objects use a centred box two thirds of the frame, so a 128 by 128
        /// frame at (500, 300) gives X 458, Y 258 and size 85 by 85. Puzzle objects multiply the
        /// full frame by fScale cast to int, which at scale 1 is the full frame.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                if (IsPuzzle == true)
                {
                    cBox.X = (int)(vectorPlace.X - (iFrameWidth / 2) * (int)fScale);

                    cBox.Y = (int)(Y - (iFrameHeight / 2) * (int)fScale);

                    cBox.Width = (iFrameWidth) * (int)fScale;

                    cBox.Height = (iFrameHeight) * (int)fScale;

                }
                else
                {
                    if (bOccluder == true)
                    {
                        cBox.X = (int)(vectorPlace.X - (iFrameWidth / 2));

                        cBox.Y = (int)(Y - (iFrameHeight / 2));

                        cBox.Width = (iFrameWidth);

                        cBox.Height = (iFrameHeight);
                    }
                    else
                    {
                        cBox.X = (int)(vectorPlace.X - (iFrameWidth / 3));

                        cBox.Y = (int)(Y - (iFrameHeight / 3));

                        cBox.Width = (iFrameWidth * 2) / 3;

                        cBox.Height = (iFrameHeight * 2) / 3;
                    }
                }
                return cBox;
            }
        }
        #endregion

        #region Hitbox utilisÈe ‡ la fin du jeu
        /// <summary>
        /// Full-frame rectangle around vectorPlace.X and Y for every kind of object, ignoring the
        /// occluder, puzzle and scale settings; a 128 by 128 frame at (500, 300) spans 436 to 564
        /// across and 236 to 364 down.
        /// </summary>
        public Rectangle CollisionBoxEnd
        {
            get
            {
                cBox.X = (int)(vectorPlace.X - iFrameWidth / 2);

                cBox.Y = (int)(Y - iFrameHeight / 2);

                cBox.Width = (iFrameWidth);

                cBox.Height = (iFrameHeight);

                return cBox;
            }
        }
        #endregion

        #region Tag de tir
        /// <summary>
        /// True only in the update when a shot was due; Update clears it at the start of each enemy
        /// update.
        /// </summary>
        public bool IsFiring
        {
            get { return bFire; }
            set { bFire = value; }
        }
        #endregion

        #region Texte de tint
        /// <summary>
        /// Writes last until the next Update for tiles and non-puzzle enemies, which overwrites the
        /// tint; Update also reads it to step the hit colours.
        /// </summary>
        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }
        #endregion

        #region Texte de tint au choix
        public Color ChosenColor
        {
            get { return cChosenColor; }
            set { cChosenColor = value; }
        }
        #endregion

        #region Dessiner Mousquetaires
        /// <summary>
        /// Draws one object at vectorPlace.X shifted by cameraX and at the logical Y, both
        /// truncated to whole pixels. Tiles take one draw with cTinting. Enemies branch by type: 62
        /// and 63 draw a frame plus a doubled half-frame, the group 41, 42, 49, 50, 67, 68 and 100
        /// draws stacked copies, and all others draw once, turned to spotlightAngle when focusing
        /// and to rotationToDraw otherwise.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float cameraX)
        {
            #region DÈfilement normal
            // Only X is shifted by the camera; the vertical position comes from Y, not from
            // vectorPlace.Y.
            screenPlace.X = (int)(vectorPlace.X + cameraX);


            screenPlace.Y = (int)Y;

            if (bTile == true)
            {
                spriteBatch.Draw(texture, screenPlace, GetSourceRect(), cTinting, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
            }
            else
            {
                #region 2 parties dont une focussante

                // Type 62 draws the frame 32 pixels to the left in ghost white, then the left half
                // of the frame in red at twice the scale on the unshifted point; with a 128-pixel
                // frame the half is 64 wide, so it covers 128 pixels pivoted on its own centre at
                // (32, 64).
                if (iType == 62)
                {
                    screenPlace.X = screenPlace.X - 32;

                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
                    screenPlace.X = screenPlace.X + 32;

                    spriteBatch.Draw(texture, screenPlace, new Rectangle(0, 0, iFrameWidth / 2, iFrameHeight), Color.Red, MathHelper.ToRadians(rotationToDraw), new Vector2(iFrameWidth / 4, iFrameHeight / 2), 2f, SpriteEffects.None, 0f);
                }
                else
                {

                    // Type 63 is the vertical counterpart: the frame 96 pixels higher in ghost
                    // white, then the top half of the frame in green at twice the scale, pivoted
                    // at a quarter of the frame height.
                    if (iType == 63)
                    {
                        screenPlace.Y = screenPlace.Y - 96;

                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
                        screenPlace.Y = screenPlace.Y + 96;

                        spriteBatch.Draw(texture, screenPlace, new Rectangle(0, 0, iFrameWidth, iFrameHeight / 2), Color.Green, MathHelper.ToRadians(rotationToDraw), new Vector2(iFrameWidth / 2, iFrameHeight / 4), 2f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        // These types draw stacked copies enlarged by the random Centieme / 100
                        // bonus, plus MenuBarAlpha / 1100 while the scale pulse runs.
                        if (iType == 49 || iType == 50 || iType == 67 || iType == 68 || iType == 41 || iType == 42 || iType == 100)
                        {
                            if (iType == 100)
                            {
                                if (IsScaleChanging == true)
                                {
                                    // Base copy at scale 1 plus the bonuses, ignoring fScale, then
                                    // the white MuzikAlpha copy 0.2 larger and based on fScale.
                                    // With Centieme 25, MenuBarAlpha 130 and fScale 1 the two
                                    // scales are 1.368 and 1.568.
                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), cChosenColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);

                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), new Color(255, 255, 255, MuzikAlpha), MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), cChosenColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f, SpriteEffects.None, 0f);

                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), new Color(255, 255, 255, MuzikAlpha), MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                if (IsScaleChanging == true)
                                {
                                    if (IsFocusing == true)
                                    {
                                        // Three copies of the same frame: medium violet red at the
                                        // base size, then ghost white 0.1 and 0.2 larger, issued
                                        // in that order and all turned to spotlightAngle minus 90
                                        // degrees.
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.MediumVioletRed, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f + 0.1f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.MediumVioletRed, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.1f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                    }
                                }
                                else
                                {
                                    if (IsFocusing == true)
                                    {
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.MediumVioletRed, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f + 0.1f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                                    }
                                    else
                                    {


                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.MediumVioletRed, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.1f, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.GhostWhite, MathHelper.ToRadians(rotationToDraw), origin, fScale + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                                    }
                                }



                            }
                        }
                        else
                        {
                            #region 1 partie qui rÈÙneagit
                            // Single-part objects with the pulse keep fScale plus the MenuBarAlpha
                            // bonus, drawn in white when focusing and in cTinting otherwise.
                            if (IsScaleChanging == true)
                            {
                                if (IsFocusing == true)
                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.White, spotlightAngle - MathHelper.ToRadians(90), origin, fScale + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                else
                                    spriteBatch.Draw(texture, screenPlace, GetSourceRect(), cTinting, MathHelper.ToRadians(rotationToDraw), origin, fScale + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                if (IsFocusing == true)
                                {
                                    #region Dessiner avec focus
                                    // Both halves are cut from the whole texture rather than from
                                    // the current frame and pivot on their own centres, a quarter
                                    // of the texture width in, so a 256-pixel texture gives two
                                    // 128-pixel halves pivoted at 64; only the right half turns.
                                    if (Is2Parts == true)
                                    {
                                        spriteBatch.Draw(texture, screenPlace, new Rectangle(0, 0, texture.Width / 2, texture.Height), Color.White, 0f, new Vector2(texture.Width / 4, texture.Height / 2), fScale, SpriteEffects.None, 0f);
                                        spriteBatch.Draw(texture, screenPlace, new Rectangle(texture.Width / 2, 0, texture.Width / 2, texture.Height), Color.White, spotlightAngle - MathHelper.ToRadians(90), new Vector2(texture.Width / 4, texture.Height / 2), fScale, SpriteEffects.None, 0f);
                                    }
                                    else
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.White, spotlightAngle - MathHelper.ToRadians(90), origin, fScale, SpriteEffects.None, 0f);
                                    #endregion
                                }
                                else
                                {
                                    // Puzzle objects draw in white here instead of cTinting.
                                    if (IsPuzzle == true)
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), Color.White, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
                                    else
                                        spriteBatch.Draw(texture, screenPlace, GetSourceRect(), cTinting, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region Dessiner Lazer Lock
        /// <summary>
        /// Draws the current frame twice at vectorPlace, unrotated and at scale 1, with two colours
        /// built from the MenuBarAlpha argument, which hides the field of the same name. A value of
        /// 100 gives (155, 100, 100) and then (100, 50, 100), both at alpha 250. Unlike Draw, the
        /// vertical position here is vectorPlace.Y.
        /// </summary>
        public void DrawLazerBlocks(SpriteBatch spriteBatch, GameTime gameTime, float MenuBarAlpha, float cameraX)
        {
            screenPlace.X = (int)(vectorPlace.X + cameraX);

            screenPlace.Y = (int)vectorPlace.Y;

            color.R = (byte)(255 - MenuBarAlpha);
            color.G = (byte)MenuBarAlpha;
            color.B = (byte)MenuBarAlpha;
            color.A = 250;

            spriteBatch.Draw(texture, screenPlace, GetSourceRect(), color, MathHelper.ToRadians(0), origin, 1f, SpriteEffects.None, 0f);

            color2.R = (byte)(MenuBarAlpha);
            color2.G = (byte)(MenuBarAlpha / 2f);
            color2.B = (byte)MenuBarAlpha;
            color2.A = 250;

            spriteBatch.Draw(texture, screenPlace, GetSourceRect(), color2, MathHelper.ToRadians(0), origin, 1f, SpriteEffects.None, 0f);
        }
        #endregion

        #region Dessiner ombres
        /// <summary>
        /// Draws the translucent black silhouette of an active enemy, offset from vectorPlace by
        /// the camera and the two shadow offsets. It mirrors the branches of Draw with shadowColor,
        /// but the stacked types get one copy sized like their largest layer built from 1 instead
        /// of fScale. Inactive objects, tiles and types 60, 61, 189 to 191, 320 and 321 cast none.
        /// </summary>
        public void DrawShadows(SpriteBatch spriteBatch, float CameraX, float ShadowDeplacementX, float ShadowDeplacementY)
        {
            #region DÈfilement normal
            vectorPlaceShadow.X = (int)(vectorPlace.X + CameraX + ShadowDeplacementX);


            vectorPlaceShadow.Y = (int)(vectorPlace.Y + ShadowDeplacementY);

            if (IsActive == true && bTile == false && iType != 60 && iType != 61 && iType != 189 && iType != 190 && iType != 191 && iType != 320 && iType != 321)
            {
                #region 2 parties dont une focussante
                if (iType == 62 || iType == 63)
                {
                    // Types 62 and 63 cast the shadow of the whole frame at scale 1 and of the
                    // doubled half-frame, using the same half rectangles and pivots as Draw but
                    // without its 32 or 96 pixel shift.
                    spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f, SpriteEffects.None, 0f);
                    if (iType == 62)
                    {
                        shadowRectsource.X = 0;
                        shadowRectsource.Y = 0;
                        shadowRectsource.Width = iFrameWidth / 2;
                        shadowRectsource.Height = iFrameHeight;
                        // This writes the shared origin field for the half-frame pivot and puts
                        // the frame-centre pivot back after the draw.
                        origin.X = iFrameWidth / 4;
                        origin.Y = iFrameHeight / 2;
                        spriteBatch.Draw(texture, vectorPlaceShadow, shadowRectsource, shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 2f, SpriteEffects.None, 0f);
                        origin.X = iFrameWidth / 2;
                        origin.Y = iFrameHeight / 2;
                    }
                    else
                    {
                        if (iType == 63)
                        {
                            shadowRectsource.X = 0;
                            shadowRectsource.Y = 0;
                            shadowRectsource.Width = iFrameWidth;
                            shadowRectsource.Height = iFrameHeight / 2;
                            origin.X = iFrameWidth / 2;
                            origin.Y = iFrameHeight / 4;
                            spriteBatch.Draw(texture, vectorPlaceShadow, shadowRectsource, shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 2f, SpriteEffects.None, 0f);
                            origin.X = iFrameWidth / 2;
                            origin.Y = iFrameHeight / 2;
                        }
                    }
                }
                else
                {
                    if (iType == 49 || iType == 50 || iType == 67 || iType == 68 || iType == 41 || iType == 42 || iType == 100)
                    {
                        if (iType == 100)
                        {
                            if (IsScaleChanging == true)
                            {
                                // Type 100's shadow matches the size of its white copy when fScale
                                // is 1: 1.2 plus the Centieme bonus and, while pulsing, the
                                // MenuBarAlpha bonus.
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                            }
                        }
                        else
                        {
                            if (IsScaleChanging == true)
                            {
                                if (IsFocusing == true)
                                {
                                    spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, spotlightAngle - MathHelper.ToRadians(90), origin, 1f + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f + 0.2f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                if (IsFocusing == true)
                                {
                                    spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, spotlightAngle - MathHelper.ToRadians(90), origin, 1f + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + Centieme / 100f + 0.2f, SpriteEffects.None, 0f);
                                }
                            }
                        }
                    }
                    else
                    {
                        #region 1 partie qui rÈÙneagit
                        // Single-part shadows: pulsing objects use 1 plus the pulse bonus, the
                        // others use fScale, turned the same way as the sprite.
                        if (IsScaleChanging == true)
                        {
                            if (IsFocusing == true)
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, spotlightAngle - MathHelper.ToRadians(90), origin, 1f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                            else
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, 1f + MenuBarAlpha / 1100f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            if (IsFocusing == true)
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, spotlightAngle - MathHelper.ToRadians(90), origin, fScale, SpriteEffects.None, 0f);
                            else
                                spriteBatch.Draw(texture, vectorPlaceShadow, GetSourceRect(), shadowColor, MathHelper.ToRadians(rotationToDraw), origin, fScale, SpriteEffects.None, 0f);
                        }
                        #endregion
                    }
                }


                #endregion
            }

            #endregion
        }
        #endregion

        #region Update Trajectoire
        /// <summary>
        /// Moves an object along trajectories 16 to 20 with a faster scale-up than Update: fScale
        /// grows by 0.05 per call up to 1 while off the floor, or up to 0.5 while on it. The
        /// position is a circle around (784, 450), radius 150 for 16 and 17 and 240 for 18 and 19,
        /// or for 20 a small wobble added to the current point. It writes X and Y only, not
        /// vectorPlace.
        /// </summary>
        public void updateTrajectoireCircle()
        {
            if (iTrajectoire == 16)
            {
                if (DeltaR < 300)
                {
                    DeltaR = DeltaR + 10;
                }
                fRotation += 2;

                fAngle += 0.04f;

                if (fScale < 1f && IsOnFloor == false)
                    fScale = fScale + 0.05f;
                else
                {

                    if (fScale < 0.5f)
                    {
                        fScale = fScale + 0.05f;
                    }
                }

                // X = 784 + cos × 150 and Y = 450 − sin × 150, each truncated; at fAngle 0 that is
                // (934, 450) and at π/2 it is (784, 300), so a growing fAngle runs
                // counter-clockwise on screen.
                X = 784 + (int)(Math.Cos(fAngle) * 150);

                Y = 450 - (int)(Math.Sin(fAngle) * 150);
            }
            // Trajectory 17 repeats trajectory 16 step for step.
            if (iTrajectoire == 17)
            {
                if (DeltaR < 300)
                {
                    DeltaR = DeltaR + 10;
                }
                fRotation += 2;

                fAngle += 0.04f;

                if (fScale < 1f && IsOnFloor == false)
                    fScale = fScale + 0.05f;
                else
                {

                    if (fScale < 0.5f)
                    {
                        fScale = fScale + 0.05f;
                    }
                }

                X = 784 + (int)(Math.Cos(fAngle) * 150);

                Y = 450 - (int)(Math.Sin(fAngle) * 150);
            }
            // Trajectory 18 uses radius 240 at half the angular speed, 0.02 per call, so a lap
            // takes about 314 calls against about 157 for the smaller circle.
            if (iTrajectoire == 18)
            {
                if (DeltaR < 400)
                {
                    DeltaR = DeltaR + 10;
                }
                fRotation += 2;

                fAngle += 0.02f;

                if (fScale < 1f && IsOnFloor == false)
                    fScale = fScale + 0.05f;
                else
                {

                    if (fScale < 0.5f)
                    {
                        fScale = fScale + 0.05f;
                    }
                }

                X = 784 + (int)(Math.Cos(fAngle) * 240);

                Y = 450 - (int)(Math.Sin(fAngle) * 240);
            }
            // Trajectory 19 runs the radius-240 circle the other way by subtracting from fAngle.
            if (iTrajectoire == 19)
            {
                if (DeltaR < 400)
                {
                    DeltaR = DeltaR + 10;
                }
                fRotation += 2;

                fAngle -= 0.02f;

                if (fScale < 1f && IsOnFloor == false)
                    fScale = fScale + 0.05f;
                else
                {

                    if (fScale < 0.5f)
                    {
                        fScale = fScale + 0.05f;
                    }
                }

                X = 784 + (int)(Math.Cos(fAngle) * 240);

                Y = 450 - (int)(Math.Sin(fAngle) * 240);
            }
            // Trajectory 20 does not orbit: it falls by iSpeed and adds a wobble of at most 4
            // pixels per axis from fAngle, which jumps 1.5 radians on each call.
            if (iTrajectoire == 20)
            {
                fRotation += 2;

                fAngle += 1.5f;

                if (fScale < 1f && IsOnFloor == false)
                    fScale = fScale + 0.05f;
                else
                {

                    if (fScale < 0.5f)
                    {
                        fScale = fScale + 0.05f;
                    }
                }

                X = X + (int)(Math.Cos(fAngle) * 4);

                Y = Y + iSpeed;

                Y = Y - (int)(Math.Sin(fAngle) * 4);

            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Per-frame step of an active object, in order: timers, immune shrink, scale pulse,
        /// side-scroll angle, snap of X and Y into vectorPlace, the tile step, then the enemy step
        /// of animation, spin, hit tint, firing cadence, rocking, trajectory and spotlight turn,
        /// and finally the off-screen reset. InputDestX and InputDestY are the point that chasing
        /// and focusing enemies head for, Difficulty 1 to 5 picks the fire intervals, and
        /// soundManager serves the passthrough types.
        /// </summary>
        public void Update(
        GameTime gameTime, float InputDestX, float InputDestY,
        int Difficulty, SoundManager soundManager, GameManager gameManager)
        {

            if (bActive == true)
            {
                // Both timers run on every active update, including updates when nothing fires, so
                // an object that has waited long fires as soon as its other conditions allow.
                elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                elapsed2 = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                fBulletDelayTimer = fBulletDelayTimer + elapsed;
                fBulletDelayTimer2 = fBulletDelayTimer2 + elapsed2;

                #region bImmune
                // Immune objects shrink on every update; Reset runs once fScale is at or below 0,
                // but it does not end this call, so the rest of Update still runs on the reset
                // fields, with IsActive already false, in the same update.
                if (IsImmune == true)
                {
                    Depop();
                    if (fScale <= 0f)
                    {
                        Reset();
                    }
                    // Tiles and floor objects also rise by four times iSpeed, drift one pixel per
                    // update away from the centre line X 784 and start spinning; an object exactly
                    // on 784 drifts neither way.
                    if (IsTile == true || IsOnFloor == true)
                    {
                        Y = Y - (iSpeed * 4);
                        if (IsRotating == false)
                        {
                            IsRotating = true;
                        }
                        if (X < 784)
                        {
                            X--;
                        }
                        else
                        {
                            if (X > 784)
                            {
                                X++;
                            }
                        }
                    }
                }
                #endregion

                #region Fait varier la taille
                // The counter only moves while IsScaleChanging is set, so switching the pulse off
                // freezes the current bonus rather than returning it to 20.
                if (IsScaleChanging == true)
                {
                    if (MenuBarAlpha <= 20) iMenuBarSens = 10;

                    else if (MenuBarAlpha >= 255) iMenuBarSens = -10;

                    MenuBarAlpha += iMenuBarSens;
                }
                #endregion

                #region Side scroller angling
                // Pinned before any spin or trajectory adds to it, so side-scrolling objects start
                // every update from 90 degrees.
                if (SideScroll == true)
                {
                    fRotation = 90f;
                }
                #endregion

                #region Contrecarre scintilement
                // Snap the draw position to whole pixels before this update's movement, so what is
                // drawn after an update shows the position from before its movement step; types 62
                // and 63 are left out because their passthrough writes vectorPlace itself.
                if (iType != 62 && iType != 63)
                {

                    vectorPlace.X = (int)X;

                    vectorPlace.Y = (int)Y;
                }
                #endregion

                #region Ennemis de type T…le spÈciale
                if (bTile == true)
                {
                    #region DÈfilement normal
                    // Tiles fall by iSpeed, or slide left by iSpeed while side scrolling.
                    if (SideScroll == false)
                        Y = Y + iSpeed;
                    else
                        X = X + -iSpeed;
                    #endregion

                    #region Ennemi touchÈ
                    // A tile hit since the last update shows red for that update only, then
                    // returns to grey.
                    if (bMorfle == true)
                    {
                        cTinting = Color.Red;
                        bMorfle = false;
                    }
                    else
                    {
                        cTinting = TileColor;
                    }
                    #endregion

                    // Tiles at or left of X 784 spin one way by 2 degrees per update and tiles
                    // right of it the other way.
                    if (bRotating == true)
                    {
                        if (X <= 784)
                            fRotation += 2;
                        else
                            fRotation -= 2;

                        if (fRotation == 360) fRotation = 0f;

                        rotationToDraw = fRotation;
                    }
                }
                #endregion

                if (bEnemy == true) // Ennemis de type normaux ou occluders
                {

                    #region Rest...
                    // Cleared first so that a shot stays requested for one update only.
                    bFire = false;



                    if (bAnimating == true)
                    {
                        // Type 57 shows damage instead of animating: life 500 gives frame 1, and a
                        // negative life leaves the frame where it was.
                        if (iType == 57)
                        {

                            if (iLife >= 666)
                            {
                                iCurrentFrame = 0;
                            }
                            else
                            {
                                if (iLife >= 333)
                                {
                                    iCurrentFrame = 1;
                                }
                                else
                                {
                                    if (iLife >= 0)
                                    {
                                        iCurrentFrame = 2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other animated types step one frame whenever more than 0.1 s has
                            // gathered, about every sixth or seventh update at 60 updates per
                            // second, and wrap to frame 0 in the same tick they reach iFrameCount,
                            // so an eight-frame sheet shows frames 0 to 7.
                            fAnimationTimer += elapsed;

                            if (fAnimationTimer > 0.1)
                            {

                                if (iCurrentFrame < iFrameCount)
                                {
                                    iCurrentFrame++;

                                    fAnimationTimer = 0f;
                                }


                                if (iCurrentFrame == iFrameCount)
                                {
                                    iCurrentFrame = 0;

                                    fAnimationTimer = 0f;
                                }
                            }
                        }
                    }

                    // Enemy spin adds 2 degrees per update, or for types 33 and 34 only 0.05 while
                    // also a tile and 0.5 otherwise, and restarts at 0 once it passes ±360.
                    if (bRotating == true)
                    {
                        if (iType != 33 && iType != 34)
                            fRotation += 2;
                        else
                        {
                            if (bTile == true)
                                fRotation += 0.05f;
                            else
                                fRotation += 0.5f;
                        }

                        if (fRotation >= 360 || fRotation <= -360) fRotation = 0f;

                        rotationToDraw = fRotation;
                    }
                    #endregion

                    #region Ennemi touchÈ
                    // Hit colours for non-puzzle enemies. Every update without a hit resets the
                    // tint to white, so a single hit shows red, while hits on consecutive updates
                    // step red, orange, yellow and back to red. Types 53 to 56 and 60 to 65 keep
                    // their tint but still clear the hit marker.
                    if (IsPuzzle == false)
                    {
                        if (bMorfle == true)
                        {
                            if (iType != 53 && iType != 54 && iType != 55 && iType != 56 && iType != 60 && iType != 61 && iType != 62 && iType != 63 && iType != 64 && iType != 65)
                            {
                                #region Changer la couleur en fonction du dÈgat pris

                                if (Tint == Color.Red)
                                {
                                    Tint = Color.Orange;
                                }
                                else
                                {
                                    if (Tint == Color.Orange)
                                    {
                                        Tint = Color.Yellow;
                                    }
                                    else
                                    {
                                        Tint = Color.Red;
                                    }
                                }
                                #endregion


                            }
                            bMorfle = false;
                        }
                        else
                        {
                            #region muzikEnabler
                            // Type 100 takes its chosen colour and pulses MuzikAlpha by 10 per
                            // update between 20 and 260.
                            if (iType == 100)
                            {
                                cTinting = cChosenColor;
                                if (MuzikAlpha <= 20) MuzikSens = 10;
                                else if (MuzikAlpha >= 255) MuzikSens = -10;
                                MuzikAlpha += MuzikSens;
                            }
                            else
                            {
                                // Other enemies return to white, or to TileColor grey while shrunk
                                // below scale 1, such as floor objects still held at 0.5.
                                cTinting = Color.White;

                                if (fScale < 1f)
                                {
                                    cTinting = TileColor;
                                }
                            }

                            #endregion
                        }
                    }
                    #endregion

                    #region Determiner son logique de tir

                    #region Difficile
                    // Firing is only considered while vectorPlace lies within X 0 to 1568 and Y 0
                    // to 720, and never for types 53 to 57. The millisecond and second timers keep
                    // running outside that area, so a pattern that uses only them fires on its
                    // first update inside once its interval has passed.
                    if ((vectorPlace.X >= 0 && vectorPlace.X <= 1568) && vectorPlace.Y <= 720 && vectorPlace.Y >= 0
                        && iType != 53 && iType != 54 && iType != 55 && iType != 56 && iType != 57)
                    {
                        // Bullet type 1 fires every 3000, 2100, 1200, 1000 or 800 ms for
                        // difficulty 1 to 5. Type -1 takes the 2100 ms interval on any difficulty
                        // other than 1, and any other difficulty outside 1 to 5 never fires.
                        if (iBulletsType == 1)
                        {
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 3000)
                                {
                                    bFire = true;

                                    fBulletDelayTimer2 = 0f;
                                }
                            }
                            else
                            {
                                if (Difficulty == 2 || iType == -1)
                                {
                                    if (fBulletDelayTimer2 >= 2100)
                                    {
                                        bFire = true;

                                        fBulletDelayTimer2 = 0f;
                                    }
                                }
                                else
                                {
                                    if (Difficulty == 3)
                                    {
                                        if (fBulletDelayTimer2 >= 1200)
                                        {
                                            bFire = true;

                                            fBulletDelayTimer2 = 0f;
                                        }
                                    }
                                    else
                                    {
                                        if (Difficulty == 4)
                                        {
                                            if (fBulletDelayTimer2 >= 1000)
                                            {
                                                bFire = true;

                                                fBulletDelayTimer2 = 0f;

                                            }
                                        }
                                        else
                                        {
                                            if (Difficulty == 5)
                                            {
                                                if (fBulletDelayTimer2 >= 800)
                                                {
                                                    bFire = true;

                                                    fBulletDelayTimer2 = 0f;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Bullet type 2 fires laser bursts timed by fLazerTimer. Types 5 and 6
                            // fire every 0.25 s from 1 s to 2 s into the cycle, about five shots,
                            // then restart; other users wait 2 s and then fire whenever 0.02 s has
                            // passed until 2.5 s, which at 60 updates per second is every second
                            // update, about fifteen shots.
                            if (iBulletsType == 2)
                            {
                                fLazerTimer = fLazerTimer + elapsed;

                                #region Lazers
                                if (Type == 5 || Type == 6)
                                {
                                    if (fLazerTimer >= 1f)
                                    {
                                        if (fBulletDelayTimer >= 0.25f)
                                        {
                                            bFire = true;

                                            fBulletDelayTimer = 0f;
                                        }
                                        if (fLazerTimer >= 2)
                                        {
                                            fLazerTimer = 0f;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fLazerTimer >= 2f)
                                    {
                                        if (fBulletDelayTimer >= 0.02)
                                        {
                                            bFire = true;

                                            fBulletDelayTimer = 0f;
                                        }
                                        if (fLazerTimer >= 2.5f)
                                        {
                                            fLazerTimer = 0f;
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // Bullet type 3 fires once a second on every difficulty and turns
                                // fBulletAngle by 0.5 with each shot.
                                if (iBulletsType == 3)
                                {
                                    if (fBulletDelayTimer >= 1f)
                                    {
                                        bFire = true;

                                        fBulletDelayTimer = 0f;

                                        #region Angular shots
                                        fBulletAngle = fBulletAngle + 0.5f;
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Bullet type 4 fires every 0.3 s during the first MaxTime
                                    // milliseconds of each two-second fBulletDelayTimer2 cycle:
                                    // 1750 on difficulty 5, 1500 on 4, 1250 on 2 and 3 and 100
                                    // below that. On difficulty 1 the window gives one shot per
                                    // cycle, fired as the cycle starts because the seconds timer
                                    // has run since the previous shot.
                                    if (iBulletsType == 4)
                                    {
                                        MaxTime = 0f;

                                        if (Difficulty >= 5)
                                            MaxTime = 1750f;
                                        else
                                            if (Difficulty >= 4)
                                                MaxTime = 1500f;
                                            else
                                                if (Difficulty >= 3)
                                                    MaxTime = 1250f;
                                                else
                                                    if (Difficulty >= 2)
                                                        MaxTime = 1250f;
                                                    else
                                                        MaxTime = 100;

                                        if (fBulletDelayTimer2 >= 0 && fBulletDelayTimer2 <= MaxTime && fBulletDelayTimer >= 0.3)
                                        {
                                            bFire = true;

                                            fBulletDelayTimer = 0f;

                                            #region Angular shots
                                            fBulletAngle = fBulletAngle + 0.5f;
                                            #endregion
                                        }
                                        if (fBulletDelayTimer2 >= 2000f)
                                        {
                                            fBulletDelayTimer2 = 0;
                                        }


                                    }
                                    else
                                    {
                                        // Bullet type 5 fires every 3000, 2500, 2000, 1750 or 1500
                                        // ms for difficulty 1 to 5.
                                        if (iBulletsType == 5)
                                        {
                                            if (Difficulty == 1)
                                            {
                                                if (fBulletDelayTimer2 >= 3000)
                                                {
                                                    bFire = true;

                                                    fBulletDelayTimer2 = 0f;
                                                }
                                            }
                                            else
                                                if (Difficulty == 2)
                                                {
                                                    if (fBulletDelayTimer2 >= 2500)
                                                    {
                                                        bFire = true;

                                                        fBulletDelayTimer2 = 0f;
                                                    }
                                                }
                                                else
                                                    if (Difficulty == 3)
                                                    {
                                                        if (fBulletDelayTimer2 >= 2000)
                                                        {
                                                            bFire = true;

                                                            fBulletDelayTimer2 = 0f;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Difficulty == 4)
                                                        {
                                                            if (fBulletDelayTimer2 >= 1750)
                                                            {
                                                                bFire = true;

                                                                fBulletDelayTimer2 = 0f;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Difficulty == 5)
                                                            {
                                                                if (fBulletDelayTimer2 >= 1500)
                                                                {
                                                                    bFire = true;

                                                                    fBulletDelayTimer2 = 0f;
                                                                }
                                                            }
                                                        }
                                                    }
                                        }
                                        else
                                        {
                                            // Bullet type 6 fires every 1500 ms on difficulty 1
                                            // and 2, 1200 on 3 and 4 and 1000 on 5.
                                            if (iBulletsType == 6)
                                            {
                                                if (Difficulty == 1)
                                                {
                                                    if (fBulletDelayTimer2 >= 1500)
                                                    {
                                                        bFire = true;

                                                        fBulletDelayTimer2 = 0f;

                                                    }
                                                }
                                                else
                                                    if (Difficulty == 2)
                                                    {
                                                        if (fBulletDelayTimer2 >= 1500)
                                                        {
                                                            bFire = true;

                                                            fBulletDelayTimer2 = 0f;

                                                        }
                                                    }
                                                    else
                                                        if (Difficulty == 3)
                                                        {
                                                            if (fBulletDelayTimer2 >= 1200)
                                                            {
                                                                bFire = true;

                                                                fBulletDelayTimer2 = 0f;

                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Difficulty == 4)
                                                            {
                                                                if (fBulletDelayTimer2 >= 1200)
                                                                {
                                                                    bFire = true;

                                                                    fBulletDelayTimer2 = 0f;

                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Difficulty == 5)
                                                                {
                                                                    if (fBulletDelayTimer2 >= 1000)
                                                                    {
                                                                        bFire = true;

                                                                        fBulletDelayTimer2 = 0f;
                                                                    }
                                                                }
                                                            }
                                                        }
                                            }
                                            else
                                            {
                                                // Bullet type 7 fires every 1500, 1200, 1000, 1000
                                                // or 900 ms for difficulty 1 to 5.
                                                if (iBulletsType == 7)
                                                {
                                                    if (Difficulty == 1)
                                                    {
                                                        if (fBulletDelayTimer2 >= 1500)
                                                        {
                                                            bFire = true;

                                                            fBulletDelayTimer2 = 0f;
                                                        }
                                                    }
                                                    else
                                                        if (Difficulty == 2)
                                                        {
                                                            if (fBulletDelayTimer2 >= 1200)
                                                            {
                                                                bFire = true;

                                                                fBulletDelayTimer2 = 0f;
                                                            }
                                                        }
                                                        else
                                                            if (Difficulty == 3)
                                                            {
                                                                if (fBulletDelayTimer2 >= 1000)
                                                                {
                                                                    bFire = true;

                                                                    fBulletDelayTimer2 = 0f;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Difficulty == 4)
                                                                {
                                                                    if (fBulletDelayTimer2 >= 1000)
                                                                    {
                                                                        bFire = true;

                                                                        fBulletDelayTimer2 = 0f;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Difficulty == 5)
                                                                    {
                                                                        if (fBulletDelayTimer2 >= 900)
                                                                        {
                                                                            bFire = true;

                                                                            fBulletDelayTimer2 = 0f;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                }
                                                else
                                                {
                                                    // Bullet type 8 fires every 1000, 875, 750, 750 or
                                                    // 500 ms for difficulty 1 to 5.
                                                    if (iBulletsType == 8)
                                                    {
                                                        if (Difficulty == 1)
                                                        {
                                                            if (fBulletDelayTimer2 >= 1000)
                                                            {
                                                                bFire = true;

                                                                fBulletDelayTimer2 = 0f;
                                                            }
                                                        }
                                                        else
                                                            if (Difficulty == 2)
                                                            {
                                                                if (fBulletDelayTimer2 >= 875)
                                                                {
                                                                    bFire = true;

                                                                    fBulletDelayTimer2 = 0f;
                                                                }
                                                            }
                                                            else
                                                                if (Difficulty == 3)
                                                                {
                                                                    if (fBulletDelayTimer2 >= 750)
                                                                    {
                                                                        bFire = true;

                                                                        fBulletDelayTimer2 = 0f;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (Difficulty == 4)
                                                                    {
                                                                        if (fBulletDelayTimer2 >= 750)
                                                                        {
                                                                            bFire = true;

                                                                            fBulletDelayTimer2 = 0f;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Difficulty == 5)
                                                                        {
                                                                            if (fBulletDelayTimer2 >= 500)
                                                                            {
                                                                                bFire = true;

                                                                                fBulletDelayTimer2 = 0f;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                    }
                                                    else
                                                    {
                                                        // Bullet type 9 fires every 3000, 2500, 2250, 2250
                                                        // or 2000 ms for difficulty 1 to 5.
                                                        if (iBulletsType == 9)
                                                        {
                                                            if (Difficulty == 1)
                                                            {
                                                                if (fBulletDelayTimer2 >= 3000)
                                                                {
                                                                    bFire = true;

                                                                    fBulletDelayTimer2 = 0f;
                                                                }
                                                            }
                                                            else
                                                                if (Difficulty == 2)
                                                                {
                                                                    if (fBulletDelayTimer2 >= 2500)
                                                                    {
                                                                        bFire = true;

                                                                        fBulletDelayTimer2 = 0f;
                                                                    }
                                                                }
                                                                else
                                                                    if (Difficulty == 3)
                                                                    {
                                                                        if (fBulletDelayTimer2 >= 2250)
                                                                        {
                                                                            bFire = true;

                                                                            fBulletDelayTimer2 = 0f;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Difficulty == 4)
                                                                        {
                                                                            if (fBulletDelayTimer2 >= 2250)
                                                                            {
                                                                                bFire = true;

                                                                                fBulletDelayTimer2 = 0f;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (Difficulty == 5)
                                                                            {
                                                                                if (fBulletDelayTimer2 >= 2000)
                                                                                {
                                                                                    bFire = true;

                                                                                    fBulletDelayTimer2 = 0f;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                        }
                                                        else
                                                        {
                                                            // Bullet type 10 fires every 2000, 1750, 1500, 1500
                                                            // or 1250 ms for difficulty 1 to 5.
                                                            if (iBulletsType == 10)
                                                            {
                                                                if (Difficulty == 1)
                                                                {
                                                                    if (fBulletDelayTimer2 >= 2000)
                                                                    {
                                                                        bFire = true;

                                                                        fBulletDelayTimer2 = 0f;
                                                                    }
                                                                }
                                                                else
                                                                    if (Difficulty == 2)
                                                                    {
                                                                        if (fBulletDelayTimer2 >= 1750)
                                                                        {
                                                                            bFire = true;

                                                                            fBulletDelayTimer2 = 0f;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (Difficulty == 3)
                                                                        {
                                                                            if (fBulletDelayTimer2 >= 1500)
                                                                            {
                                                                                bFire = true;

                                                                                fBulletDelayTimer2 = 0f;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (Difficulty == 4)
                                                                            {
                                                                                if (fBulletDelayTimer2 >= 1500)
                                                                                {
                                                                                    bFire = true;

                                                                                    fBulletDelayTimer2 = 0f;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (Difficulty == 5)
                                                                                {
                                                                                    if (fBulletDelayTimer2 >= 1250)
                                                                                    {
                                                                                        bFire = true;

                                                                                        fBulletDelayTimer2 = 0f;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                            }
                                                            else
                                                            {
                                                                // Bullet type 11 uses the same table as type 10.
                                                                if (iBulletsType == 11)
                                                                {
                                                                    if (Difficulty == 1)
                                                                    {
                                                                        if (fBulletDelayTimer2 >= 2000)
                                                                        {
                                                                            bFire = true;

                                                                            fBulletDelayTimer2 = 0f;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (Difficulty == 2)
                                                                        {
                                                                            if (fBulletDelayTimer2 >= 1750)
                                                                            {
                                                                                bFire = true;

                                                                                fBulletDelayTimer2 = 0f;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (Difficulty == 3)
                                                                            {
                                                                                if (fBulletDelayTimer2 >= 1500)
                                                                                {
                                                                                    bFire = true;

                                                                                    fBulletDelayTimer2 = 0f;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (Difficulty == 4)
                                                                                {
                                                                                    if (fBulletDelayTimer2 >= 1500)
                                                                                    {
                                                                                        bFire = true;

                                                                                        fBulletDelayTimer2 = 0f;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (Difficulty == 5)
                                                                                    {
                                                                                        if (fBulletDelayTimer2 >= 1250)
                                                                                        {
                                                                                            bFire = true;

                                                                                            fBulletDelayTimer2 = 0f;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                }
                                                                else
                                                                {
                                                                    // Bullet type 12 uses the same table as type 10.
                                                                    if (iBulletsType == 12)
                                                                    {
                                                                        if (Difficulty == 1)
                                                                        {
                                                                            if (fBulletDelayTimer2 >= 2000)
                                                                            {
                                                                                bFire = true;

                                                                                fBulletDelayTimer2 = 0f;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (Difficulty == 2)
                                                                            {
                                                                                if (fBulletDelayTimer2 >= 1750)
                                                                                {
                                                                                    bFire = true;

                                                                                    fBulletDelayTimer2 = 0f;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (Difficulty == 3)
                                                                                {
                                                                                    if (fBulletDelayTimer2 >= 1500)
                                                                                    {
                                                                                        bFire = true;

                                                                                        fBulletDelayTimer2 = 0f;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (Difficulty == 4)
                                                                                    {
                                                                                        if (fBulletDelayTimer2 >= 1500)
                                                                                        {
                                                                                            bFire = true;

                                                                                            fBulletDelayTimer2 = 0f;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (Difficulty == 5)
                                                                                        {
                                                                                            if (fBulletDelayTimer2 >= 1250)
                                                                                            {
                                                                                                bFire = true;

                                                                                                fBulletDelayTimer2 = 0f;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                    }
                                                                    else
                                                                    {
                                                                        // Bullet type 13 uses the same table as type 10.
                                                                        if (iBulletsType == 13)
                                                                        {
                                                                            if (Difficulty == 1)
                                                                            {
                                                                                if (fBulletDelayTimer2 >= 2000)
                                                                                {
                                                                                    bFire = true;

                                                                                    fBulletDelayTimer2 = 0f;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (Difficulty == 2)
                                                                                {
                                                                                    if (fBulletDelayTimer2 >= 1750)
                                                                                    {
                                                                                        bFire = true;

                                                                                        fBulletDelayTimer2 = 0f;
                                                                                    }
                                                                                }
                                                                                else
                                                                                    if (Difficulty == 3)
                                                                                    {
                                                                                        if (fBulletDelayTimer2 >= 1500)
                                                                                        {
                                                                                            bFire = true;

                                                                                            fBulletDelayTimer2 = 0f;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (Difficulty == 4)
                                                                                        {
                                                                                            if (fBulletDelayTimer2 >= 1500)
                                                                                            {
                                                                                                bFire = true;

                                                                                                fBulletDelayTimer2 = 0f;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (Difficulty == 5)
                                                                                            {
                                                                                                if (fBulletDelayTimer2 >= 1250)
                                                                                                {
                                                                                                    bFire = true;

                                                                                                    fBulletDelayTimer2 = 0f;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                        }
                                                                        else
                                                                        {
                                                                            // ZEP_BULLET and ZEP_BULLET_VERTICAL fire every
                                                                            // 1500, 1250, 1000, 1000 or 800 ms for difficulty 1
                                                                            // to 5; bullet type 15 just below uses the same
                                                                            // table.
                                                                            if (iBulletsType == ZEP_BULLET_VERTICAL || iBulletsType == ZEP_BULLET)
                                                                            {
                                                                                if (Difficulty == 1)
                                                                                {
                                                                                    if (fBulletDelayTimer2 >= 1500)
                                                                                    {
                                                                                        bFire = true;

                                                                                        fBulletDelayTimer2 = 0f;
                                                                                    }
                                                                                }
                                                                                else
                                                                                    if (Difficulty == 2)
                                                                                    {
                                                                                        if (fBulletDelayTimer2 >= 1250)
                                                                                        {
                                                                                            bFire = true;

                                                                                            fBulletDelayTimer2 = 0f;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                        if (Difficulty == 3)
                                                                                        {
                                                                                            if (fBulletDelayTimer2 >= 1000)
                                                                                            {
                                                                                                bFire = true;

                                                                                                fBulletDelayTimer2 = 0f;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (Difficulty == 4)
                                                                                            {
                                                                                                if (fBulletDelayTimer2 >= 1000)
                                                                                                {
                                                                                                    bFire = true;

                                                                                                    fBulletDelayTimer2 = 0f;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (Difficulty == 5)
                                                                                                {
                                                                                                    if (fBulletDelayTimer2 >= 800)
                                                                                                    {
                                                                                                        bFire = true;

                                                                                                        fBulletDelayTimer2 = 0f;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }

                                                                            }
                                                                            else
                                                                            {
                                                                                if (iBulletsType == 15)
                                                                                {
                                                                                    if (Difficulty == 1)
                                                                                    {
                                                                                        if (fBulletDelayTimer2 >= 1500)
                                                                                        {
                                                                                            bFire = true;

                                                                                            fBulletDelayTimer2 = 0f;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                        if (Difficulty == 2)
                                                                                        {
                                                                                            if (fBulletDelayTimer2 >= 1250)
                                                                                            {
                                                                                                bFire = true;

                                                                                                fBulletDelayTimer2 = 0f;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                            if (Difficulty == 3)
                                                                                            {
                                                                                                if (fBulletDelayTimer2 >= 1000)
                                                                                                {
                                                                                                    bFire = true;

                                                                                                    fBulletDelayTimer2 = 0f;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (Difficulty == 4)
                                                                                                {
                                                                                                    if (fBulletDelayTimer2 >= 1000)
                                                                                                    {
                                                                                                        bFire = true;

                                                                                                        fBulletDelayTimer2 = 0f;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (Difficulty == 5)
                                                                                                    {
                                                                                                        if (fBulletDelayTimer2 >= 800)
                                                                                                        {
                                                                                                            bFire = true;

                                                                                                            fBulletDelayTimer2 = 0f;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // fLazerTimer only advances here while the object is
                                                                                    // inside the firing area, so a ZIGZAG burst pauses
                                                                                    // off screen while the seconds timer keeps running,
                                                                                    // and the first shot after re-entry comes at once.
                                                                                    if (iBulletsType == ZIGZAG)
                                                                                    {
                                                                                        fLazerTimer = fLazerTimer + elapsed;

                                                                                        if (fLazerTimer >= 0.25f)
                                                                                        {
                                                                                            if (fBulletDelayTimer >= 0.25f && fLazerTimer <= 1.5)
                                                                                            {
                                                                                                bFire = true;

                                                                                                fBulletDelayTimer = 0f;
                                                                                            }
                                                                                            if (fLazerTimer >= 2.5f)
                                                                                            {
                                                                                                fLazerTimer = 0f;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #endregion

                    #region Tangage
                    // Rocking: rotationToDraw moves 0.025 degrees per update and the step reverses
                    // once it reaches ±0.25, so a swing from one side to the other takes about 20
                    // updates.
                    if (IsTanguy == true)
                    {
                        if (rotationToDraw >= 0.25f || rotationToDraw <= -0.25f)
                        {
                            fTangage = -fTangage;
                        }
                        rotationToDraw = rotationToDraw + fTangage;
                        X = X + (int)fTangage;
                    }
                    #endregion

                    #region DÈcrire trajectoire

                    #region DÈfilement normal
                    // Normal vertical scrolling: button-driven swing, then passthrough placement,
                    // then the trajectory step.
                    if (SideScroll == false)
                    {
                        #region Traced by boutons
                        if (IsStopped == false)
                        {
                            // Right swing for type 60 or MoveToRight: MovingInitX and X step by
                            // XDirection while the offset is below MovingDestX, and the direction
                            // flips when the offset reaches 128 or 0. From 0 the object moves 128
                            // pixels right, 128 back and repeats, one pixel per update, a cycle of
                            // 256 updates.
                            if (iType == 60 || MoveToRight == true)
                            {
                                if (MovingInitX < MovingDestX)
                                {
                                    MovingInitX = MovingInitX + XDirection;
                                    X = X + XDirection;
                                }
                                if (MovingInitX == MovingDestX)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX = MovingInitX + XDirection;
                                    X = X + XDirection;
                                }
                                if (MovingInitX == 0)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX = MovingInitX + XDirection;
                                    X = X + XDirection;
                                }
                            }
                            else
                            {
                                // Left swing for type 61 or MoveToLeft, the mirror of the right
                                // swing: the offset runs from 0 down to -128 and back, flipping at
                                // either end, so X moves 128 pixels left and returns.
                                if (iType == 61 || MoveToLeft == true)
                                {
                                    if (MovingInitX > -128)
                                    {
                                        MovingInitX = MovingInitX - XDirection;
                                        X = X - XDirection;
                                    }
                                    if (MovingInitX == 0)
                                    {
                                        XDirection = -XDirection;
                                        MovingInitX = MovingInitX - XDirection;
                                        X = X - XDirection;
                                    }
                                    if (MovingInitX == -128)
                                    {
                                        XDirection = -XDirection;
                                        MovingInitX = MovingInitX - XDirection;
                                        X = X - XDirection;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Passthrough
                        // Passthrough: during the first second of each two-second
                        // fBulletDelayTimer cycle the draw point is parked at X -256, which also
                        // moves the collision boxes that use vectorPlace.X; during the second
                        // second it follows X and Y, and the Beam2 sound is requested on every
                        // such update.
                        if (iType == 62 || iType == 63)
                        {
                            if (fBulletDelayTimer <= 1f)
                            {
                                vectorPlace.X = -256;
                                vectorPlace.Y = Y;
                            }
                            else
                            {
                                if (fBulletDelayTimer >= 2f)
                                {
                                    fBulletDelayTimer = 0f;
                                }
                                else
                                {
                                    soundManager.PlaySound(soundManager.Beam2Sound);

                                    vectorPlace.Y = Y;
                                    vectorPlace.X = X;
                                }
                            }
                        }
                        else
                        {
                            // Types 320 and 321 draw and collide at X plus the static
                            // GameManager.MovingInitX1 or MovingInitX2, replacing the snapped copy
                            // made earlier in this update.
                            if (iType == 320)
                            {
                                vectorPlace.X = X + GameManager.MovingInitX1;

                                vectorPlace.Y = Y;

                            }
                            else
                            {
                                if (iType == 321)
                                {
                                    vectorPlace.X = X + GameManager.MovingInitX2;

                                    vectorPlace.Y = Y;
                                }
                            }
                        }
                        #endregion

                        // Trajectory 1 falls straight, and so does any trajectory while Y is
                        // negative, so objects that Generate spawns at Y -512 enter the screen
                        // before their pattern begins.
                        if (iTrajectoire == 1 || Y < 0)
                        {
                            Y = Y + iSpeed;
                        }
                        else
                        {
                            if (iTrajectoire == 2)
                            {
                                // Types 1 and 2 on trajectory 2 fall at three times iSpeed.
                                if (iType == 1 || iType == 2)
                                {
                                    Y = Y + (iSpeed * 3);
                                }
                                else
                                {
                                    // Types 19, 20, 75 and 76 go down-right until Y 225, then
                                    // right until X 392, then alternate between rising and the
                                    // down-right step, so they creep right along Y 225 by iSpeed
                                    // every second update.
                                    if (iType == 19 || iType == 20 || iType == 75 || iType == 76)
                                    {
                                        if (Y < 225)
                                        {
                                            Y = Y + iSpeed;
                                            X = X + iSpeed;
                                        }
                                        else
                                        {
                                            if (X < 392)
                                            {
                                                X = X + iSpeed;
                                            }
                                            else
                                            {
                                                Y = Y - iSpeed;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Types 190 and 191 go down with double horizontal speed
                                        // until X 512, then straight down.
                                        if (iType == 190 || iType == 191)
                                        {
                                            if (X < 512)
                                            {
                                                Y = Y + iSpeed;
                                                X = X + (iSpeed * 2);
                                            }
                                            else
                                            {
                                                Y = Y + iSpeed;
                                            }
                                        }
                                        else
                                        {
                                            // Other types go down-right until Y 450 and then rise;
                                            // the two steps alternate, so they slide right along Y
                                            // 450, moving iSpeed to the right every second update.
                                            if (Y < 450)
                                            {
                                                Y = Y + iSpeed;
                                                X = X + iSpeed;
                                            }
                                            else
                                            {
                                                Y = Y - iSpeed;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Trajectory 3 mirrors trajectory 2 to the left: the large types
                                // level off at X 1176, types 190 and 191 at 1024 plus half the
                                // frame width, and the others slide left along Y 450.
                                if (iTrajectoire == 3)
                                {
                                    if (iType == 19 || iType == 20 || iType == 75 || iType == 76)
                                    {
                                        if (Y < 225)
                                        {
                                            Y = Y + iSpeed;
                                            X = X - iSpeed;
                                        }
                                        else
                                        {
                                            if (X > 1176)
                                            {
                                                X = X - iSpeed;
                                            }
                                            else
                                            {
                                                Y = Y - iSpeed;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (iType == 190 || iType == 191)
                                        {
                                            if (X > 1024 + iFrameWidth / 2)
                                            {
                                                Y = Y + iSpeed;
                                                X = X - (iSpeed * 2);
                                            }
                                            else
                                            {
                                                Y = Y + iSpeed;
                                            }
                                        }
                                        else
                                        {
                                            if (Y < 450)
                                            {
                                                Y = Y + iSpeed;
                                                X = X - iSpeed;
                                            }
                                            else
                                            {
                                                Y = Y - iSpeed;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Trajectories 4 and 5 fall by iSpeed while drifting one pixel
                                    // left or right per update.
                                    if (iTrajectoire == 4)
                                    {
                                        Y = Y + iSpeed;
                                        X--;
                                    }
                                    else
                                    {
                                        if (iTrajectoire == 5)
                                        {
                                            Y = Y + iSpeed;
                                            X++;
                                        }
                                        else
                                        {
                                            #region Trajectoire 6 & 7
                                            // Trajectory 6 curves: fAngle rises 0.01 per update
                                            // and the step is the truncated cosine and sine times
                                            // 4, so the object first moves 3 pixels right with no
                                            // vertical step and starts sinking after about 26
                                            // updates, when the sine reaches 0.25. Once Y reaches
                                            // 450 or fAngle 270 it falls 4 pixels per update.
                                            // Types 11 and 12 do not spin and 27 and 28 spin by
                                            // 30.
                                            if (iTrajectoire == 6)
                                            {
                                                if (fAngle == 60f)
                                                {
                                                    TourCounter++;
                                                }
                                                if (TourCounter == 2)
                                                {
                                                    iTrajectoire = 1;
                                                }
                                                if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                                                {
                                                    fRotation += 2;
                                                    fAngle += 0.01f;
                                                }
                                                else
                                                {
                                                    if (iType == 11 || iType == 12)
                                                    {
                                                        fRotation = 0;
                                                        fAngle += 0.01f;
                                                    }
                                                    else
                                                    {
                                                        if (iType == 27 || iType == 28)
                                                        {
                                                            fRotation += 30;
                                                            fAngle += 0.01f;
                                                        }
                                                    }


                                                }
                                                // Type 100 instead waves sideways by the cosine term
                                                // while falling at iSpeed.
                                                if (iType != 100)
                                                {
                                                    if (Y < 450 && fAngle < 270)
                                                    {
                                                        X = X + (int)(Math.Cos(fAngle) * 4);
                                                        Y = Y + (int)(Math.Sin(fAngle) * 4);
                                                    }
                                                    else
                                                    {
                                                        Y = Y + 4;
                                                    }
                                                }
                                                else
                                                {
                                                    X = X + (int)(Math.Cos(fAngle) * 4);
                                                    Y = Y + iSpeed;
                                                }
                                            }
                                            else
                                            {
                                                // Trajectory 7 is the leftward mirror of trajectory
                                                // 6, subtracting the cosine term from X.
                                                if (iTrajectoire == 7)
                                                {
                                                    if (fAngle == 60f)
                                                    {
                                                        TourCounter++;
                                                    }
                                                    if (TourCounter == 2)
                                                    {
                                                        iTrajectoire = 1;
                                                    }
                                                    if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                                                    {
                                                        fRotation += 2;

                                                        fAngle += 0.01f;
                                                    }
                                                    else
                                                    {
                                                        if (iType == 11 || iType == 12)
                                                        {
                                                            fRotation = 0;
                                                        }
                                                        else
                                                        {
                                                            if (iType == 27 || iType == 28)
                                                            {
                                                                fRotation += 30;
                                                            }
                                                        }
                                                    }
                                                    if (iType != 100)
                                                    {
                                                        if (Y < 450 && fAngle < 270)
                                                        {
                                                            X = X - (int)(Math.Cos(fAngle) * 4);
                                                            Y = Y + (int)(Math.Sin(fAngle) * 4);
                                                        }
                                                        else
                                                        {
                                                            Y = Y + 4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        X = X + (int)(Math.Cos(fAngle) * 4);
                                                        Y = Y + iSpeed;
                                                    }
                                                }
                                                else
                                                {
                                                    #region Trajectoire diagonale ===== 8 & 9

                                                    // Trajectories 8 and 9 drop at triple speed until Y
                                                    // 360 or 540 and then hold that point; type 100 does
                                                    // not move on them at all.
                                                    if (iTrajectoire == 8)
                                                    {
                                                        if (Y < 360 && iType != 100)
                                                        {
                                                            Y = Y + (iSpeed * 3);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (iTrajectoire == 9)
                                                        {
                                                            if (Y < 540 && iType != 100)
                                                            {
                                                                Y = Y + (iSpeed * 3);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            #region Trajectoire ÈtÙiles pour familier ondulatoire
                                                            // Trajectories 10 and 11 spin and move sideways by
                                                            // iSpeed, right or left, as used by types 81 and 82
                                                            // that spawn at X -256 and 1792.
                                                            if (iTrajectoire == 10)
                                                            {
                                                                fRotation += 2;

                                                                X = X + iSpeed;
                                                            }
                                                            else
                                                            {
                                                                if (iTrajectoire == 11)
                                                                {
                                                                    fRotation += 2;

                                                                    X = X - iSpeed;
                                                                }
                                                                else
                                                                {
                                                                    // Trajectories 12 and 13 cross sideways at double
                                                                    // speed, and 14 falls at double speed.
                                                                    if (iTrajectoire == 12)
                                                                    {
                                                                        X = X + (iSpeed * 2);
                                                                    }
                                                                    else
                                                                    {

                                                                        if (iTrajectoire == 13)
                                                                        {
                                                                            X = X - (iSpeed * 2);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (iTrajectoire == 14)
                                                                            {
                                                                                Y = Y + (iSpeed * 2);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Trajectory 15 follows the animation: single speed
                                                                                // for frames 0 to 2 and double from frame 3, so the
                                                                                // fall speeds up and slows down with each loop of
                                                                                // the sheet.
                                                                                if (iTrajectoire == 15)
                                                                                {
                                                                                    if (iCurrentFrame >= 3)
                                                                                    {
                                                                                        Y = Y + (iSpeed * 2);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        Y = Y + (iSpeed);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Floor trajectory 16 orbits radius 150 around (784,
                                                                                    // 450) at 0.04 radians per update, about 157 updates
                                                                                    // per lap. Its scale grows 0.005 per update while Y
                                                                                    // is above 1, taking 90 updates from 0.05 to 0.5.
                                                                                    if (iTrajectoire == 16)
                                                                                    {
                                                                                        if (DeltaR < 300)
                                                                                        {
                                                                                            DeltaR = DeltaR + 10;
                                                                                        }
                                                                                        fRotation += 2;

                                                                                        fAngle += 0.04f;

                                                                                        if (Y > 1f)
                                                                                        {
                                                                                            if (fScale < 0.5f)
                                                                                            {
                                                                                                fScale = fScale + 0.005f;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (fScale < 1f)
                                                                                                {
                                                                                                    // Above the floor line the scale grows to 0.5. It
                                                                                                    // only continues to 1 after MustLeaveTheFloor is
                                                                                                    // set, and reaching 1 ends floor state and
                                                                                                    // immunity.
                                                                                                    if (MustLeaveTheFloor == true && IsOnFloor == true)
                                                                                                    {
                                                                                                        fScale = fScale + 0.005f;

                                                                                                        if (fScale >= 1f)
                                                                                                        {
                                                                                                            IsOnFloor = false;

                                                                                                            IsImmune = false;

                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }

                                                                                        X = 784 + (int)(Math.Cos(fAngle) * 150);

                                                                                        Y = 450 - (int)(Math.Sin(fAngle) * 150);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Trajectory 17 uses the same orbit and scale growth
                                                                                        // as trajectory 16.
                                                                                        if (iTrajectoire == 17)
                                                                                        {
                                                                                            if (DeltaR < 300)
                                                                                            {
                                                                                                DeltaR = DeltaR + 10;
                                                                                            }
                                                                                            fRotation += 2;

                                                                                            fAngle += 0.04f;

                                                                                            if (Y > 1f)
                                                                                            {

                                                                                                if (fScale < 0.5f)
                                                                                                {
                                                                                                    fScale = fScale + 0.005f;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (fScale < 1f)
                                                                                                    {
                                                                                                        if (MustLeaveTheFloor == true && IsOnFloor == true)
                                                                                                        {
                                                                                                            fScale = fScale + 0.005f;

                                                                                                            if (fScale >= 1f)
                                                                                                            {
                                                                                                                IsOnFloor = false;

                                                                                                                IsImmune = false;

                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }

                                                                                            X = 784 + (int)(Math.Cos(fAngle) * 150);

                                                                                            Y = 450 - (int)(Math.Sin(fAngle) * 150);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Trajectory 18 orbits radius 240 at 0.02 radians
                                                                                            // per update, about 314 updates per lap, with the
                                                                                            // same scale steps.
                                                                                            if (iTrajectoire == 18)
                                                                                            {
                                                                                                if (DeltaR < 400)
                                                                                                {
                                                                                                    DeltaR = DeltaR + 10;
                                                                                                }

                                                                                                fRotation += 2;

                                                                                                fAngle += 0.02f;

                                                                                                if (Y > 1f)
                                                                                                {

                                                                                                    if (fScale < 0.5f)
                                                                                                    {
                                                                                                        fScale = fScale + 0.005f;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (fScale < 1f)
                                                                                                        {
                                                                                                            if (MustLeaveTheFloor == true && IsOnFloor == true)
                                                                                                            {
                                                                                                                fScale = fScale + 0.005f;

                                                                                                                if (fScale >= 1f)
                                                                                                                {
                                                                                                                    IsOnFloor = false;

                                                                                                                    IsImmune = false;

                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }

                                                                                                X = 784 + (int)(Math.Cos(fAngle) * 240);

                                                                                                Y = 450 - (int)(Math.Sin(fAngle) * 240);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Trajectory 19 runs the radius-240 orbit in the
                                                                                                // opposite direction.
                                                                                                if (iTrajectoire == 19)
                                                                                                {

                                                                                                    if (DeltaR < 400)
                                                                                                    {
                                                                                                        DeltaR = DeltaR + 10;
                                                                                                    }
                                                                                                    fRotation += 2;

                                                                                                    fAngle -= 0.02f;

                                                                                                    if (Y > 1f)
                                                                                                    {

                                                                                                        if (fScale < 0.5f)
                                                                                                        {
                                                                                                            fScale = fScale + 0.005f;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (fScale < 1f)
                                                                                                            {
                                                                                                                if (MustLeaveTheFloor == true && IsOnFloor == true)
                                                                                                                {
                                                                                                                    fScale = fScale + 0.005f;

                                                                                                                    if (fScale >= 1f)
                                                                                                                    {
                                                                                                                        IsOnFloor = false;

                                                                                                                        IsImmune = false;

                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }

                                                                                                    X = 784 + (int)(Math.Cos(fAngle) * 240);

                                                                                                    Y = 450 - (int)(Math.Sin(fAngle) * 240);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Trajectory 20 falls by iSpeed with a wobble of at
                                                                                                    // most 4 pixels per axis and grows its scale without
                                                                                                    // the Y above 1 condition that the orbits use.
                                                                                                    if (iTrajectoire == 20)
                                                                                                    {
                                                                                                        fRotation += 2;

                                                                                                        fAngle += 1.5f;

                                                                                                        if (fScale < 0.5f)
                                                                                                        {
                                                                                                            fScale = fScale + 0.005f;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (fScale < 1f)
                                                                                                            {
                                                                                                                if (MustLeaveTheFloor == true && IsOnFloor == true)
                                                                                                                {
                                                                                                                    fScale = fScale + 0.005f;

                                                                                                                    if (fScale >= 1f)
                                                                                                                    {
                                                                                                                        IsOnFloor = false;

                                                                                                                        IsImmune = false;

                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }

                                                                                                        X = X + (int)(Math.Cos(fAngle) * 4);

                                                                                                        Y = Y + iSpeed;

                                                                                                        Y = Y - (int)(Math.Sin(fAngle) * 4);

                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Trajectory 21 chases the input point, moving
                                                                                                        // iSpeed on each axis toward it as measured from the
                                                                                                        // draw position snapped at the start of the update;
                                                                                                        // when closer than iSpeed it oversteps and comes
                                                                                                        // back on the next update.
                                                                                                        if (iTrajectoire == 21)
                                                                                                        {
                                                                                                            #region Poursuite joueur

                                                                                                            if (InputDestY > vectorPlace.Y)
                                                                                                            {
                                                                                                                Y = Y + iSpeed;
                                                                                                            }

                                                                                                            else
                                                                                                            {
                                                                                                                if (InputDestY < vectorPlace.Y)
                                                                                                                {
                                                                                                                    Y = Y - iSpeed;
                                                                                                                }
                                                                                                            }

                                                                                                            if (InputDestX > vectorPlace.X)
                                                                                                            {
                                                                                                                X = X + iSpeed;
                                                                                                            }

                                                                                                            else
                                                                                                            {
                                                                                                                if (InputDestX < vectorPlace.X)
                                                                                                                {
                                                                                                                    X = X - iSpeed;
                                                                                                                }
                                                                                                            }
                                                                                                            #endregion
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Trajectory 22 pushes the object away from X 784 at
                                                                                                            // three times iSpeed: right if it is on or right of
                                                                                                            // that line, left otherwise.
                                                                                                            if (iTrajectoire == 22)
                                                                                                            {
                                                                                                                if (vectorPlace.X >= 784f)
                                                                                                                    X = X + (3 * iSpeed);
                                                                                                                else
                                                                                                                    if (vectorPlace.X < 784f)
                                                                                                                        X = X - (3 * iSpeed);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Trajectory 23 refreshes vectorPlace and applies
                                                                                                                // four separate rules from the texture height h: at
                                                                                                                // X exactly 392 fall until Y reaches 900 − h/2 − 10,
                                                                                                                // along that bottom line move right while X is below
                                                                                                                // 1000, rise while X is 1176 or more until Y is h/2
                                                                                                                // + 10, and along that top line move right from X
                                                                                                                // 1000 on. With h 128 the two lines are Y 826 and
                                                                                                                // 74.
                                                                                                                if (iTrajectoire == 23)
                                                                                                                {
                                                                                                                    vectorPlace.X = X;

                                                                                                                    vectorPlace.Y = Y;

                                                                                                                    if (vectorPlace.X == 392f
                                                                                                                        && Y < 900 - texture.Height / 2 - 10)
                                                                                                                    {
                                                                                                                        Y = Y + iSpeed;
                                                                                                                    }
                                                                                                                    if (Y >= 900 - texture.Height / 2 - 10
                                                                                                                        && vectorPlace.X < 1000f)
                                                                                                                    {
                                                                                                                        X = X + iSpeed;
                                                                                                                    }
                                                                                                                    if (vectorPlace.X >= 1176f
                                                                                                                        && Y >= texture.Height / 2 + 10)
                                                                                                                    {
                                                                                                                        Y = Y - iSpeed;
                                                                                                                    }
                                                                                                                    if (Y <= texture.Height / 2 + 10
                                                                                                                        && vectorPlace.X >= 1000f)
                                                                                                                    {
                                                                                                                        X = X + iSpeed;
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Trajectory 24 flies along spotlightAngle at iSpeed
                                                                                                                    // with each component truncated: angle 0 at speed 3
                                                                                                                    // moves 3 right, and angle π/4 moves (2, 2).
                                                                                                                    // Focusing enemies steer this heading toward the
                                                                                                                    // input point, so they home until the turn stops.
                                                                                                                    if (iTrajectoire == 24)
                                                                                                                    {
                                                                                                                        X = X + (int)(Math.Cos(spotlightAngle) * iSpeed);

                                                                                                                        Y = Y + (int)(Math.Sin(spotlightAngle) * iSpeed);

                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // Trajectory 25 flies the same way at twice iSpeed.
                                                                                                                        if (iTrajectoire == 25)
                                                                                                                        {
                                                                                                                            X = X + (int)(Math.Cos(spotlightAngle) * iSpeed * 2);

                                                                                                                            Y = Y + (int)(Math.Sin(spotlightAngle) * iSpeed * 2);

                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // Trajectories 26 to 29 spin and move diagonally by
                                                                                                                            // iSpeed on both axes: up-right, up-left, down-right
                                                                                                                            // and down-left in that order.
                                                                                                                            if (iTrajectoire == 26)
                                                                                                                            {
                                                                                                                                fRotation += 2;

                                                                                                                                X = X + iSpeed;
                                                                                                                                Y = Y - iSpeed;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if (iTrajectoire == 27)
                                                                                                                                {
                                                                                                                                    fRotation += 2;

                                                                                                                                    X = X - iSpeed;
                                                                                                                                    Y = Y - iSpeed;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (iTrajectoire == 28)
                                                                                                                                    {
                                                                                                                                        fRotation += 2;

                                                                                                                                        X = X + iSpeed;
                                                                                                                                        Y = Y + iSpeed;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if (iTrajectoire == 29)
                                                                                                                                        {
                                                                                                                                            fRotation += 2;

                                                                                                                                            X = X - iSpeed;
                                                                                                                                            Y = Y + iSpeed;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            #endregion
                                                        }
                                                    }

                                                    #endregion
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region DÈfilement sur le cÙtÈ
                    // Side scrolling: swing along Y, passthrough along Y, then the trajectories
                    // with their axes turned so the field moves left.
                    if (SideScroll == true)
                    {
                        #region Traced by boutons
                        // Type 60 swings 128 pixels along Y and back and type 61 the mirror, with
                        // the same flip rules as the horizontal swing; MoveToLeft and MoveToRight
                        // play no part here.
                        if (iType == 60)
                        {
                            if (MovingInitY < MovingDestY)
                            {
                                MovingInitY = MovingInitY + YDirection;
                                Y = Y + YDirection;
                            }
                            if (MovingInitY == MovingDestY)
                            {
                                YDirection = -YDirection;
                                MovingInitY = MovingInitY + YDirection;
                                Y = Y + YDirection;
                            }
                            if (MovingInitY == 0)
                            {
                                YDirection = -YDirection;
                                MovingInitY = MovingInitY + YDirection;
                                Y = Y + YDirection;
                            }
                        }
                        else
                        {
                            if (iType == 61)
                            {
                                if (MovingInitY > -128)
                                {
                                    MovingInitY = MovingInitY - YDirection;
                                    Y = Y - YDirection;
                                }
                                if (MovingInitY == 0)
                                {
                                    YDirection = -YDirection;
                                    MovingInitY = MovingInitY - YDirection;
                                    Y = Y - YDirection;
                                }
                                if (MovingInitY == -128)
                                {
                                    YDirection = -YDirection;
                                    MovingInitY = MovingInitY - YDirection;
                                    Y = Y - YDirection;
                                }
                            }
                        }
                        #endregion

                        #region Passthrough
                        // The side-scroll passthrough parks vectorPlace.Y at -256 for the first
                        // second of each two-second cycle and requests no sound.
                        if (iType == 62 || iType == 63)
                        {

                            if (fBulletDelayTimer <= 1f)
                            {
                                vectorPlace.Y = -256;
                                vectorPlace.X = X;
                            }
                            else
                            {
                                if (fBulletDelayTimer >= 2f)
                                {
                                    fBulletDelayTimer = 0f;
                                }
                                else
                                {
                                    vectorPlace.Y = Y;
                                    vectorPlace.X = X;
                                }
                            }
                        }
                        #endregion

                        // Trajectory 1 slides left by iSpeed.
                        if (iTrajectoire == 1)
                        {
                            X = X + -iSpeed;
                        }
                        else
                        {
                            // Sideways trajectory 2: types 1 and 2 slide left at triple speed;
                            // other objects left of X 450 move up-left by iSpeed on both axes, and
                            // those at or right of 450 move right unless they are type 190 or 191.
                            // Each move keeps the object on its side of 450, so its position on
                            // the first update decides which path it keeps.
                            if (iTrajectoire == 2)
                            {
                                if (iType == 1 || iType == 2)
                                {
                                    X = X + -(iSpeed * 3);
                                }
                                else
                                {
                                    if (X < 450 || (iType == 190 && iType == 191))
                                    {
                                        X = X + -iSpeed;
                                        Y = Y + -iSpeed;
                                    }
                                    else
                                    {
                                        if ((iType != 190 && iType != 191))
                                        {
                                            X = X - -iSpeed;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Sideways trajectory 3: right of X 450 the object moves left and
                                // down by iSpeed, otherwise it moves right unless it is type 190
                                // or 191, so most objects settle around X 450 and sink on every
                                // second update.
                                if (iTrajectoire == 3)
                                {
                                    if (X > 450 || (iType == 190 && iType == 191))
                                    {
                                        X = X + -iSpeed;
                                        Y = Y - -iSpeed;
                                    }
                                    else
                                    {
                                        if ((iType != 190 && iType != 191))
                                        {
                                            X = X - -iSpeed;
                                        }
                                    }
                                }
                                else
                                {
                                    // Trajectories 4 and 5 slide left by iSpeed while drifting one
                                    // pixel up or down per update.
                                    if (iTrajectoire == 4)
                                    {
                                        X = X + -iSpeed;
                                        Y--;
                                    }
                                    else
                                    {
                                        if (iTrajectoire == 5)
                                        {
                                            X = X + -iSpeed;
                                            Y++;
                                        }
                                        else
                                        {
                                            #region Trajectoire 6 & 7
                                            // Sideways trajectory 6 swaps the wave axes: while Y
                                            // is below 280 it adds the cosine term to Y and the
                                            // sine term to X, otherwise it rises by twice Speed;
                                            // type 100 instead waves along Y while sliding left.
                                            if (iTrajectoire == 6)
                                            {
                                                if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                                                {
                                                    fRotation += 2;
                                                    fAngle += 0.01f;
                                                }
                                                else
                                                {
                                                    if (iType == 11 || iType == 12)
                                                    {
                                                        fRotation = 0;
                                                        fAngle += 0.01f;
                                                    }
                                                    else
                                                    {
                                                        if (iType == 27 || iType == 28)
                                                        {
                                                            fRotation += 30;
                                                            fAngle += 0.01f;
                                                        }
                                                    }


                                                }
                                                if (iType != 100)
                                                {
                                                    if (Y < 280)
                                                    {
                                                        Y = Y + (int)(Math.Cos(fAngle) * 4);
                                                        X = X + (int)(Math.Sin(fAngle) * 4);
                                                    }
                                                    else
                                                    {
                                                        Y = Y - (2 * Speed);
                                                    }
                                                }
                                                else
                                                {
                                                    Y = Y + (int)(Math.Cos(fAngle) * 4);
                                                    X = X - iSpeed;
                                                }
                                            }
                                            else
                                            {

                                                // Sideways trajectory 7 subtracts the cosine term
                                                // from Y instead of adding it.
                                                if (iTrajectoire == 7)
                                                {
                                                    if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                                                    {
                                                        fRotation += 2;

                                                        fAngle += 0.01f;
                                                    }
                                                    else
                                                    {
                                                        if (iType == 11 || iType == 12)
                                                        {
                                                            fRotation = 0;
                                                        }
                                                        else
                                                        {
                                                            if (iType == 27 || iType == 28)
                                                            {
                                                                fRotation += 30;
                                                            }
                                                        }
                                                    }
                                                    if (iType != 100)
                                                    {
                                                        if (Y < 280)
                                                        {
                                                            Y = Y - (int)(Math.Cos(fAngle) * 4);
                                                            X = X + (int)(Math.Sin(fAngle) * 4);
                                                        }
                                                        else
                                                        {
                                                            Y = Y - (2 * Speed);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Y = Y + (int)(Math.Cos(fAngle) * 4);
                                                        X = X + -iSpeed;
                                                    }
                                                }
                                                else
                                                {
                                                    #region Trajectoire diagonale ===== 8 & 9

                                                    // Trajectories 8 and 9 slide left at triple speed
                                                    // only while X is below 200 or 400; at or past that
                                                    // line the object holds still, and type 100 never
                                                    // moves on them.
                                                    if (iTrajectoire == 8)
                                                    {
                                                        if (X < 200 && iType != 100)
                                                        {
                                                            X = X + -(iSpeed * 3);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (iTrajectoire == 9)
                                                        {
                                                            if (X < 400 && iType != 100)
                                                            {
                                                                X = X + -(iSpeed * 3);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            #region Trajectoire ÈtÙiles pour familier ondulatoire
                                                            // The remaining side-scroll codes turn the vertical
                                                            // patterns: 10 and 11 spin while moving up or down
                                                            // by iSpeed, 12 and 13 move up or down at double
                                                            // speed, 14 slides left at double speed, and 15
                                                            // slides left at single speed until frame 3 and at
                                                            // double speed after it.
                                                            if (iTrajectoire == 10)
                                                            {
                                                                fRotation += 2;

                                                                Y = Y + -iSpeed;
                                                            }
                                                            else
                                                            {
                                                                if (iTrajectoire == 11)
                                                                {
                                                                    fRotation += 2;

                                                                    Y = Y - -iSpeed;
                                                                }
                                                                else
                                                                {
                                                                    if (iTrajectoire == 12)
                                                                    {
                                                                        Y = Y + -(iSpeed * 2);
                                                                    }
                                                                    else
                                                                    {

                                                                        if (iTrajectoire == 13)
                                                                        {
                                                                            Y = Y - -(iSpeed * 2);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (iTrajectoire == 14)
                                                                            {
                                                                                X = X + -(iSpeed * 2);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (iTrajectoire == 15)
                                                                                {
                                                                                    if (iCurrentFrame >= 3)
                                                                                    {
                                                                                        X = X + -(iSpeed * 2);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        X = X + -iSpeed;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            #endregion
                                                        }
                                                    }

                                                    #endregion
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #endregion

                    #region TracÈ participatif
                    // Focusing enemies turn toward the input point on updates without a shot.
                    // Trajectory 24 only keeps turning while fBulletDelayTimer is below 3.5 s and
                    // trajectory 25 below 0.8 s: type -1, which fires from the millisecond timer,
                    // never resets the seconds timer and stops turning 3.5 s after Generate, while
                    // type -2 firing once a second inside the firing area keeps turning.
                    if (IsFocusing == true && bFire == false)
                    {
                        if ((iTrajectoire == 25 && fBulletDelayTimer < 0.8f) || (iTrajectoire == 24 && fBulletDelayTimer < 3.5f)
                            || (iTrajectoire != 25 && iTrajectoire != 24))
                        {
                            // The new heading is the value UserUtilities.TurnToFace returns from
                            // vectorPlace, the target point, the current angle and
                            // SpotlightTurnSpeed.
                            spotlightAngle = UserUtilities.TurnToFace(vectorPlace, new Vector2(InputDestX, InputDestY), spotlightAngle, SpotlightTurnSpeed);
                        }
                    }
                    #endregion

                }

                #region Si hors de l'Ècran, switch off
                // Off-screen cleanup for tiles and enemies alike: once Y minus half the frame
                // height exceeds 901 the object is reset, so a 128-pixel frame goes when Y passes
                // 965. Types 209 and 210 wait until Y passes 1500 and are exempt from the upper
                // limit; other objects also go above Y -900, and any object goes when
                // vectorPlace.X leaves the range -1024 to 2560.
                if (Y - (iFrameHeight / 2) - 1 > 900)
                {
                    if (iType == 209 || iType == 210)
                    {
                        if (Y > 1500)
                        {
                            Reset();
                        }
                    }
                    else
                    {
                        Reset();
                    }
                }
                else
                {
                    if (Y < -900 && iType != 209 && iType != 210)
                    {
                        Reset();
                    }
                    else
                    {
                        if (vectorPlace.X < -1024)
                        {
                            Reset();
                        }
                        else
                        {
                            if (vectorPlace.X > 2560)
                            {
                                Reset();
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #endregion
    }



}
