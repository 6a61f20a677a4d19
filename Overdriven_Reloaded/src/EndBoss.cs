/*
 * Runs a boss fight: a 40-sprite body whose parts are posed each frame as offsets from one anchor
 * position, plus a fixed pool of 85 reusable bullets. Update advances fixed-step timers and drives
 * a phase machine: IntroA, then IntroB, then Phase1A, Phase1B and Phase1C, which loops back to
 * Phase1A. Each phase eases the parts toward target poses, bends the arms as chains of linked
 * sprites and fires volleys into rotating blocks of bullet slots. GetDamage lowers Life and sets a
 * hit flash, and once Life is spent the boss rises off the screen until IsDead. Draw renders the
 * parts and a life bar placed by GameManager's setting, and DrawBullets renders the active shots.
 * Build it once with a ContentManager, then call Generate to start each fight.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace Overdriven_Reloaded
{
    /// <summary>
    /// All boss state lives in fields shared by Update, the fire methods, GetDamage and the draw
    /// methods. The flags, weakBox and targetPos are public.
    /// </summary>
    public class EndBoss
    {
        /// <summary>
        /// Current hit points. They start at MaxLife and GetDamage lowers them. Because the
        /// subtraction is only guarded by Life &gt; 0 beforehand, Life can end up at or below zero.
        /// </summary>
        public int Life;
        /// <summary>
        /// Full hit points. This is also the divisor for the life bar width in Draw, so it must
        /// stay non-zero.
        /// </summary>
        public int MaxLife = 88000;
        /// <summary>
        /// World-space anchor of the boss. Every part offset and every bullet spawn point is added
        /// to it. The constructor and Reset replace this initial value with (800, -500).
        /// </summary>
        Vector2 position = new Vector2(1024, 0);
        /// <summary>
        /// Aim point for aimed arm volleys and for the center cannon's turning. The constructor
        /// sets (800, 750) and Reset sets (800, 600).
        /// </summary>
        public Vector2 targetPos = new Vector2(1024, 950);// hero's pos

        /// <summary>
        /// Selects which branch of Update runs. Each branch ends its own phase once
        /// currentPhaseTimer passes that phase's length.
        /// </summary>
        Phase currentPhase;
        /// <summary>
        /// Milliseconds spent in the current phase. Each Update adds a fixed 16.666668, and every
        /// phase change sets it back to zero. All gmStep easing factors are built from it.
        /// </summary>
        float currentPhaseTimer;
        /// <summary>
        /// Milliseconds of animation. It only ever increases, and neither Reset nor a phase change
        /// clears it, so the sine-based sway continues smoothly across phases and fights.
        /// </summary>
        float animationTimer;
        /// <summary>
        /// Per-volley timers in milliseconds. Phase changes may set them negative to delay the
        /// first shot. For example, -5000 against a 1.25 s threshold waits 6.25 s.
        /// </summary>
        float armLShootTimer;
        float armRShootTimer;
        float cannonShootTimer;
        /// <summary>
        /// Which of four ten-shot blocks each arm fills next, and which of the five cannon slots
        /// comes next. Each wraps with a modulo, so the oldest shots in the pool are overwritten
        /// first.
        /// </summary>
        int armLShotIndex;
        int armRShotIndex;
        int cannonShotIndex;

        const float aimingSpeed = 0.025f;
        /// <summary>
        /// The 40 sprites. Indices 0-11 are the left arm (cannon, ten balls, claw), 12-23 the right
        /// arm in the same order, 24-37 body plates in left/right pairs, 38 the center cannon and
        /// 39 the weak-spot overlay. Update and the fire methods address parts by these fixed
        /// numbers.
        /// </summary>
        public EndBossPart[] bossParts; // 40 (0 to 39)
        /// <summary>
        /// Shot pool layout: slots 0-4 belong to the center cannon, 5-44 to the left arm and 45-84
        /// to the right arm, with each arm owning four blocks of ten.
        /// </summary>
        public EndBossBullet[] bullets; // 85
        /// <summary>
        /// Index of the weak-spot overlay, set to 39 by the constructor. Draw paints this part only
        /// while Tint is one of the hit colors.
        /// </summary>
        public int weakPart;
        /// <summary>
        /// Gates both Update and Draw. Reset clears it and Generate sets it again.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Set by the first hit that arrives after Life has run out. From then on the boss rises,
        /// stops firing and is drawn in black.
        /// </summary>
        public bool IsDying;
        /// <summary>
        /// Marks that a hit landed since the last Update. Update reads it to step the Tint cycle
        /// and then clears it.
        /// </summary>
        public bool IsMorfling;
        /// <summary>
        /// Set by Update once a dying boss has risen far enough; it also stops every fire method.
        /// </summary>
        public bool IsDead;
        /// <summary>
        /// Hit-flash color. Update cycles it Red, Orange, Yellow on consecutive hit frames and
        /// returns it to White on frames without a hit.
        /// </summary>
        Color Tint = Color.White;
        /// <summary>
        /// Scratch screen position shared by the draw loops. After the part loop in Draw it still
        /// holds part 39's position, and the weak-spot overlay relies on that.
        /// </summary>
        Vector2 roundedPos;

        /// <summary>
        /// World-space rectangle around the weak spot, rebuilt on every Update from position. It
        /// stays empty until the first Update.
        /// </summary>
        public Rectangle weakBox = new Rectangle(0, 0, 0, 0);

        /* BOSS LIFE BAR */
        private Vector2 ScreenPlace = new Vector2(0, 0);

        /// <summary>
        /// Net vertical offset, counted in one-pixel steps, that Phase1B's drift has added. Phase1C
        /// walks it back to zero one pixel per frame.
        /// </summary>
        private int current_Y_P3_Move = 0;
        private int current_X_P3_Move = 0;
        /// <summary>
        /// Phase1B bounce limits. The vertical drift reverses when position.Y goes above 60 or
        /// below -300, and the horizontal drift reverses when position.X lies outside -40 to 40.
        /// </summary>
        private int MaxY_P3 = 60;
        private int MinY_P3 = -300;
        private int MaxX_P3 = 40;
        private int MinX_P3 = -40;
        /// <summary>
        /// Drift direction on each axis, +1 or -1, flipped at every bounce. Reset restores both to
        /// +1.
        /// </summary>
        private int Y_P3_sens = 1;
        private int X_P3_sens = 1;

        /// <summary>
        /// Counts the BossArms sounds that IntroB has played, from 0 to 3, so each one plays
        /// exactly once at its time mark.
        /// </summary>
        private int SoundForBasePlayed = 0;

        /// <summary>
        /// Loads every texture, builds the 40 parts in the index order Update expects, records the
        /// weak part and fills all 85 bullet slots. The boss starts active in IntroA, above the
        /// screen.
        /// </summary>
        public EndBoss(ContentManager cM)
        {
            IsActive = true;
            Life = MaxLife;

            IsMorfling = false;
            IsDead = false;

            // Starts above the visible area at Y -500; IntroA then lowers it to about Y -1.
            position = new Vector2(800, -500);
            targetPos = new Vector2(800, 750);

            currentPhase = Phase.IntroA;
            currentPhaseTimer = 0;

            current_Y_P3_Move = 0;
            current_X_P3_Move = 0;

            // Running index for placing parts. Their order here fixes the numbers that Update and
            // the fire methods use.
            int iCounter = 0;
            bossParts = new EndBossPart[40];

            // stuff on left arm, 12 parts (0 to 11)
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Cannon"), Vector4.One, SpriteEffects.None, new Vector2(-350, 84), new Vector2(128, 256), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            // Arm balls are laid out 85 units apart. These starting offsets are replaced on the
            // first Update, which rebuilds each link from its parent.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 250), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 335), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 420), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 505), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 590), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 675), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 760), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 845), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 930), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.None, new Vector2(-350, 1015), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            // The claw closes the left chain at index 11. Update moves it like the balls, but
            // FireTenLeft only fires from parts 1-10.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmClaw"), Vector4.One, SpriteEffects.None, new Vector2(-350, 1100), new Vector2(128, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // stuff on right arm, 12 parts (12 to 23)
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Cannon"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(262, 84), new Vector2(128, 256), MathHelper.ToRadians(-40), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            // The right arm mirrors the left at indices 12-23, using horizontally flipped
            // textures.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(-350, 250), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 335), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 420), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 505), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 590), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 675), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 760), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 845), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 930), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmBall"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 1015), new Vector2(64, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\ArmClaw"), Vector4.One, SpriteEffects.FlipHorizontally, new Vector2(350, 1100), new Vector2(128, 128), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // head & door <- shields <- shields <- shield wings <- bottom shields <- top shield  + Weak Spot indications
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield0_bottom"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-80, 127), new Vector2(256, 0), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            // Each pair is stored left first, then the flipped right copy. Draw issues the parts
            // in index order.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield0_bottom"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(80, 127), new Vector2(0, 0), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // Index 26, the main body sprite.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Body"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(0, 0), new Vector2(256, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            // Index 27, the dark head. IntroA makes it opaque, IntroB fades it out, and Draw tints
            // it on hit frames.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\HeadDark"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(0, 326), new Vector2(64, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // Indices 28-31 are the two door pairs, which Update swings through small angles.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Door1"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-22, 255), new Vector2(128, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Door1"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(22, 255), new Vector2(0, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Door2"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-84, 206), new Vector2(128, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Door2"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(84, 206), new Vector2(0, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // Indices 32-37 are the Shield2, Shield1 and Shield0_top pairs. Pairs 24/25 and 36/37
            // always get identical targets, so the bottom and top halves of each plate move
            // together.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield2"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-153, -78), new Vector2(280, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield2"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(153, -78), new Vector2(0, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield1"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-116, 50), new Vector2(256, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield1"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(116, 50), new Vector2(0, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield0_top"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(-80, 127), new Vector2(256, 0), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Shield0_top"), new Vector4(1, 1, 1, 1), SpriteEffects.FlipHorizontally, new Vector2(80, 127), new Vector2(0, 0), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // Index 38, the center cannon. FireBigCannon both aims from it and spawns its shots
            // there.
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Cannon"), new Vector4(1, 1, 1, 1), SpriteEffects.None, new Vector2(0, -40), new Vector2(128, 256), MathHelper.ToRadians(0), new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;

            // Records 39 as the weak part. Its color has alpha 0, so Draw's normal loop skips it
            // and only the hit-flash overlay shows it.
            weakPart = iCounter;
            bossParts[iCounter] = new EndBossPart(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\WeakSpot"), new Vector4(0, 0, 0, 0), SpriteEffects.None, new Vector2(0, 0), new Vector2(256, 0), 0, new BoundingBox(Vector3.One * -1, Vector3.Zero), false, true, 1f);
            iCounter++;



            // Every slot starts at Y -800. The fire methods later set each slot's position and
            // direction and activate it.
            bullets = new EndBossBullet[85];
            // the five first bullets
            for (int i = 0; i < 5; i++)
            {
                // Slots 0-4 use the cannon bullet texture and start 200 units apart.
                bullets[i] = new EndBossBullet(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Bullet_test2"), new Vector2(160 + 200 * i, -800), 6, i);
            }
            // the 80 others
            for (int i = 5; i < bullets.Length; i++)
            {
                // Slots 5-84 are the arm shots. FireTenLeft and FireTenRight both depend on this
                // four-block layout.
                bullets[i] = new EndBossBullet(cM.Load<Texture2D>("Textures\\Enemies\\EndBoss\\Bullet_test1"), new Vector2(160 + 40 * i, -800), 4, i);
            }
        }

        // RESET AND GENERATION
        #region
        public void Reset()
        {
            // Returns the fight to IntroA with the boss inactive and above the screen, and clears
            // all shots. It leaves animationTimer, the shot timers, the shot indices and the part
            // poses unchanged; IntroA and the phase changes set those again.
            SoundForBasePlayed = 0;

            Life = MaxLife;

            IsMorfling = false;
            IsDead = false;
            IsDying = false;

            position = new Vector2(800, -500);
            targetPos = new Vector2(800, 600);

            currentPhase = Phase.IntroA;
            currentPhaseTimer = 0;
            // Stays off until Generate is called, so Update and Draw do nothing in the meantime.
            IsActive = false;

            // Clears the pool so no shot from an earlier fight remains on screen.
            ResetAllBullets();

            current_Y_P3_Move = 0;
            current_X_P3_Move = 0;

            X_P3_sens = 1;
            Y_P3_sens = 1;
        }

        /// <summary>
        /// Calls Reset on all 85 bullets, the cannon slots first and then the arm slots.
        /// </summary>
        public void ResetAllBullets()
        {
            // the five first bullets
            for (int i = 0; i < 5; i++)
            {
                bullets[i].Reset();
            }
            // the 80 others
            for (int i = 5; i < bullets.Length; i++)
            {
                bullets[i].Reset();
            }

        }

        /// <summary>
        /// Starts a fight: it resets the boss, activates it and plays the breath sound. Call this
        /// to begin a fight, rather than Reset alone, which leaves the boss inactive.
        /// </summary>
        public void Generate(SoundManager soundManager)
        {
            // late generation
            Reset();
            IsActive = true;
            IsDying = false;

            soundManager.PlaySound(soundManager.MonsterBreath);
        }
        #endregion

        /// <summary>
        /// Advances the boss by one fixed frame. It updates the timers, runs the current phase
        /// branch (which poses the parts and fires), moves every bullet, rebuilds weakBox and
        /// handles the dying or hit-flash state.
        /// </summary>
        public void Update(double deltaMS, float cameraX, GameManager gameManager, SoundManager soundManager)
        {
            if (IsActive)
            {
                // Each call counts as 16.666668 ms, one frame at 60 per second, however long the
                // frame actually took. Phase lengths and fire rates are therefore measured in
                // calls: Phase1A's 30 s lasts about 1800 calls.
                currentPhaseTimer += 16.666668f;
                animationTimer += 16.666668f;
                armLShootTimer += 16.666668f;
                armRShootTimer += 16.666668f;
                cannonShootTimer += 16.666668f;


                // Phase1A: the boss sways sideways and its arms wave. Aimed arm volleys fire every
                // 6 s and the cannon every 2 s, and after 30 s the phase becomes Phase1B.
                if (currentPhase == Phase.Phase1A)
                {
                    // Easing factor that grows by 0.1 per second. The SmoothStep helpers clamp it
                    // at 1, so after 10 s every eased value lands exactly on its target each
                    // frame. At 5 s it is 0.5, and values move most of the way each frame.
                    float gmStep = (currentPhaseTimer * 0.001f) * 0.1f;
                    if ((currentPhaseTimer * 0.001f) > 30f)
                    {
                        currentPhase = Phase.Phase1B;
                        currentPhaseTimer = 0;
                        // Negative timers delay Phase1B's first volleys. Against its 1.25 s
                        // threshold, the left arm waits 6.25 s and the right arm 7 s. Phase1B
                        // never checks the cannon timer, because it fires the cannon from its
                        // bounces instead.
                        armLShootTimer = -5000;
                        armRShootTimer = -5750;
                        cannonShootTimer = -10000;
                    }
                    // pos ranges from -1 to 1 with a period of about 15.7 s (2π / 0.0004 per ms).
                    // It makes left bend between -4.75° and -2.75° and right between 2.75° and
                    // 4.75°.
                    float pos = (float)Math.Sin(animationTimer * 0.0004f);
                    float left = MathHelper.ToRadians((pos * 0.2f - 0.75f) * 5);
                    float right = MathHelper.ToRadians((pos * 0.2f + 0.75f) * 5);

                    // warp cycles in about 7.85 s. armLeft and armRight turn it into a travelling
                    // wave along each arm.
                    float warp = (float)Math.Sin(animationTimer * 0.0008f);
                    float armLeft = MathHelper.ToRadians((warp * 0.75f + 0.25f) * 10);
                    float armRight = MathHelper.ToRadians((warp * 0.75f - 0.25f) * 10);

                    float warp2 = (float)Math.Cos(animationTimer * 0.0004f);

                    // look cycles in about 126 ms, which gives the doors a quick flutter.
                    float look = (float)Math.Sin(animationTimer * 0.05f);

                    // Eases the boss across X 500 to 1100 as pos swings.
                    position.X = SmoothStep(position.X, 800 - 300 * pos, gmStep);

                    // A volley fires once its timer reaches the threshold, and the timer then
                    // restarts from zero.
                    if ((armLShootTimer * 0.001f) >= 6)
                    {
                        FireTenLeft(true, soundManager);
                        armLShootTimer = 0f;
                    }
                    if ((armRShootTimer * 0.001f) >= 6)
                    {
                        FireTenRight(true, soundManager);
                        armRShootTimer = 0f;
                    }
                    if ((cannonShootTimer * 0.001f) >= 2)
                    {
                        FireBigCannon(soundManager);
                        cannonShootTimer = 0f;
                    }

                    // Handle left arm
                    bossParts[0].position = SmoothStep(bossParts[0].position, new Vector2(-262, 84 + 20 * warp), gmStep);
                    // The base cannon's angle swings from 25° to 95° with pos, plus the small left
                    // bend. Every link's angle builds on this value.
                    bossParts[0].angle = SmoothStep(bossParts[0].angle, MathHelper.ToRadians(60 + 35 * pos) + left, gmStep);
                    // Link 1 sits 170 units along the base's rotated down axis. For example, a
                    // base angle of 90° places it at the base plus (-170, 0).
                    bossParts[1].position = RotateAboutOrigin(bossParts[0].position + new Vector2(0, 170), bossParts[0].position, bossParts[0].angle);
                    bossParts[1].angle = SmoothStep(bossParts[1].angle, bossParts[0].angle + left, gmStep);
                    // Each link is placed 85 units from its parent along the parent's angle, then
                    // takes the parent's angle plus a bend that grows with i, so the arm curls
                    // more toward the claw. Links must be updated in increasing order, because
                    // each one reads the parent that was just moved.
                    for (int i = 2; i <= 11; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        // Example for i = 2 with pos = 0 and warp = 0: left is -3.75° and armLeft
                        // is 2.5°, so the bend target is -3.75 × 2.7 + 2.5 × 0.6 ≈ -8.6° beyond
                        // link 1's angle.
                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle + left * (2.5f + 0.1f * (i-0)) + armLeft * (0.2f + 0.2f * (i-0)), gmStep);
                    }
                    // Handle right arm
                    bossParts[12].position = SmoothStep(bossParts[12].position, new Vector2(262, 84 + 20 * warp), gmStep);
                    // The right base swings from -95° to -25° and mirrors the left chain.
                    bossParts[12].angle = SmoothStep(bossParts[12].angle, MathHelper.ToRadians(-60 + 35 * pos) + right, gmStep);
                    bossParts[13].position = RotateAboutOrigin(bossParts[12].position + new Vector2(0, 170), bossParts[12].position, bossParts[12].angle);
                    bossParts[13].angle = SmoothStep(bossParts[13].angle, bossParts[12].angle + right, gmStep);
                    for (int i = 14; i <= 23; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle + (float)right * (2.5f + 0.1f * (i - 12)) + armRight * (0.2f + 0.2f * (i - 12)), gmStep);
                    }
                    // left and right part of the body
                    bossParts[24].position = new Vector2(-80 - 10 * warp, 135 - 10 * pos);
                    // In Phase1A the plates are set directly instead of eased. IntroB and Phase1C
                    // ease them toward these same formulas, so the switch into Phase1A does not
                    // jump.
                    bossParts[36].position = new Vector2(-80 - 10 * warp, 135 - 10 * pos);
                    bossParts[25].position = new Vector2(80 + 10 * warp, 135 - 10 * pos);
                    bossParts[37].position = new Vector2(80 + 10 * warp, 135 - 10 * pos);
                    // left&right protection wings
                    bossParts[34].position = new Vector2(-110 + 10 * warp, 58 - 5 * pos);
                    bossParts[35].position = new Vector2(110 - 10 * warp, 58 - 5 * pos);
                    bossParts[32].position = new Vector2(-142 - 10 * warp, -78);
                    bossParts[33].position = new Vector2(142 + 10 * warp, -78);
                    // head 
                    bossParts[26].position = new Vector2(8 * warp2, -8 + 8 * warp);
                    // Parts 26 and 39 share one position, which keeps the weak-spot overlay on top
                    // of the body.
                    bossParts[39].position = new Vector2(8 * warp2, -8 + 8 * warp);

                    // door 
                    bossParts[28].position = new Vector2(-22 + 10 * warp2, 250 + 15 * warp);
                    // Door angles combine a slow swing from warp with the fast look flutter. Left
                    // and right use opposite signs, so the doors open and close as a mirrored
                    // pair.
                    bossParts[28].angle = MathHelper.ToRadians(-4 + 4 * warp - 0.2f * look);
                    bossParts[29].position = new Vector2(22 + 10 * warp2, 250 + 15 * warp);
                    bossParts[29].angle = MathHelper.ToRadians(4 - 4 * warp + 0.2f * look);

                    bossParts[30].position = new Vector2(-88 + 10 * warp2, 185 + 10 * warp);
                    bossParts[30].angle = MathHelper.ToRadians(-8 + 5 * warp + 0.25f * look);
                    bossParts[31].position = new Vector2(88 + 10 * warp2, 185 + 10 * warp);
                    bossParts[31].angle = MathHelper.ToRadians(8 - 5 * warp - 0.25f * look);

                    // Handle center cannon
                    float centerTargetAngle = TurnToFace(position + bossParts[38].position, targetPos, bossParts[38].angle, 0.01f);
                    // centerTargetAngle turns at most 0.01 rad per frame toward targetPos and is
                    // then eased again, so the cannon follows the target slowly.
                    bossParts[38].position = new Vector2(20 * warp2, -40 + 6 * warp);
                    bossParts[38].angle = SmoothStep(bossParts[38].angle, centerTargetAngle, gmStep);
                }
                else if (currentPhase == Phase.Phase1B)
                {
                    // Phase1B: the arms settle at a fixed ±30° and fire aimed volleys every 1.25
                    // s. The boss drifts one pixel per frame on each axis and fires the cannon at
                    // every vertical bounce. gmStep reaches 1 after 8 s, and the phase ends after
                    // 20 s.
                    float gmStep = (currentPhaseTimer * 0.001f) * 0.125f;
                    if ((currentPhaseTimer * 0.001f) > 20f)
                    {
                        currentPhase = Phase.Phase1C;
                        currentPhaseTimer = 0;
                        // Phase1C's left volley and cannon fire at their first thresholds, and the
                        // right volley comes 2.5 s after the left.
                        armLShootTimer = 0;
                        armRShootTimer = -2500;
                        cannonShootTimer = 0;
                    }
                    float pos = (float)Math.Sin(animationTimer * 0.0004f);
                    float left = MathHelper.ToRadians((pos * 0.2f - 0.75f) * 5);
                    float right = MathHelper.ToRadians((pos * 0.2f + 0.75f) * 5);

                    float warp = (float)Math.Sin(animationTimer * 0.0008f);
                    float armLeft = MathHelper.ToRadians((warp * 0.75f + 0.25f) * 10);
                    float armRight = MathHelper.ToRadians((warp * 0.75f - 0.25f) * 10);

                    float warp2 = (float)Math.Cos(animationTimer * 0.0004f);
                    float look = (float)Math.Sin(animationTimer * 0.05f);

                    // Eases from the current sway point toward X 800. The drift step below is then
                    // added to the result.
                    position.X = SmoothStep(800 - 300 * (float)Math.Sin(animationTimer * 0.0004f), 800, gmStep);

                    if ((armLShootTimer * 0.001f) >= 1.25f)
                    {
                        FireTenLeft(true, soundManager);
                        armLShootTimer = 0f;
                    }
                    if ((armRShootTimer * 0.001f) >= 1.25f)
                    {
                        FireTenRight(true, soundManager);
                        armRShootTimer = 0f;
                    }

                    // Handle left arm
                    bossParts[0].position = SmoothStep(bossParts[0].position, new Vector2(-262, 84 + 20 * warp), gmStep);
                    bossParts[0].angle = SmoothStep(bossParts[0].angle, MathHelper.ToRadians(30), gmStep);
                    bossParts[1].position = RotateAboutOrigin(bossParts[0].position + new Vector2(0, 170), bossParts[0].position, bossParts[0].angle);
                    // Link 1's angle eases from the base's angle, not from its own, toward the
                    // base plus the left bend.
                    bossParts[1].angle = SmoothStep(bossParts[0].angle, bossParts[0].angle + left, gmStep);
                    for (int i = 2; i <= 11; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        // The bend scales with 1 + 0.1·i, from 1.2 times left at i = 2 up to 2.1
                        // times at the claw.
                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle + left * (1 + 0.1f * i), gmStep);
                    }
                    // Handle right arm
                    bossParts[12].position = SmoothStep(bossParts[12].position, new Vector2(262, 84 + 20 * warp), gmStep);
                    bossParts[12].angle = SmoothStep(bossParts[12].angle, MathHelper.ToRadians(-30), gmStep);
                    bossParts[13].position = RotateAboutOrigin(bossParts[12].position + new Vector2(0, 170), bossParts[12].position, bossParts[12].angle);
                    bossParts[13].angle = SmoothStep(bossParts[12].angle, bossParts[12].angle + right, gmStep);
                    for (int i = 14; i <= 23; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle + right * (1 + 0.1f * (i-12)), gmStep);
                    }
                    // left and right part of the body
                    bossParts[24].position = SmoothStep(bossParts[24].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), gmStep);
                    // From here on, the plates ease toward the same targets as in Phase1A, so only
                    // the speed of the motion differs.
                    bossParts[36].position = SmoothStep(bossParts[36].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), gmStep);
                    bossParts[25].position = SmoothStep(bossParts[25].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), gmStep);
                    bossParts[37].position = SmoothStep(bossParts[37].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), gmStep);
                    // left&right protection wings
                    bossParts[34].position = SmoothStep(bossParts[34].position, new Vector2(-110 + 10 * warp, 58 - 5 * pos), gmStep);
                    bossParts[35].position = SmoothStep(bossParts[35].position, new Vector2(110 - 10 * warp, 58 - 5 * pos), gmStep);
                    bossParts[32].position = SmoothStep(bossParts[32].position, new Vector2(-142 - 10 * warp, -78), gmStep);
                    bossParts[33].position = SmoothStep(bossParts[33].position, new Vector2(142 + 10 * warp, -78), gmStep);

                    // head 
                    bossParts[26].position = SmoothStep(bossParts[26].position, new Vector2(8 * warp2, -8 + 8 * warp), gmStep);
                    bossParts[39].position = SmoothStep(bossParts[39].position, new Vector2(8 * warp2, -8 + 8 * warp), gmStep);

                    // door 
                    bossParts[28].position = SmoothStep(bossParts[28].position, new Vector2(-22 + 10 * warp2, 250 + 15 * warp), gmStep);
                    bossParts[28].angle = SmoothStep(bossParts[28].angle, MathHelper.ToRadians(-4 + 4 * warp - 0.2f * look), gmStep);
                    bossParts[29].position = SmoothStep(bossParts[29].position, new Vector2(22 + 10 * warp2, 250 + 15 * warp), gmStep);
                    bossParts[29].angle = SmoothStep(bossParts[29].angle, MathHelper.ToRadians(4 - 4 * warp + 0.2f * look), gmStep);

                    bossParts[30].position = SmoothStep(bossParts[30].position, new Vector2(-88 + 10 * warp2, 185 + 10 * warp), gmStep);
                    bossParts[30].angle = SmoothStep(bossParts[30].angle, MathHelper.ToRadians(-8 + 5 * warp + 0.25f * look), gmStep);
                    bossParts[31].position = SmoothStep(bossParts[31].position, new Vector2(88 + 10 * warp2, 185 + 10 * warp), gmStep);
                    bossParts[31].angle = SmoothStep(bossParts[31].angle, MathHelper.ToRadians(8 - 5 * warp - 0.25f * look), gmStep);

                    // Handle center cannon
                    float centerTargetAngle = TurnToFace(position + bossParts[38].position, targetPos, bossParts[38].angle, 0.01f);
                    bossParts[38].position = SmoothStep(bossParts[38].position, new Vector2(20 * warp2, -40 + 6 * warp), gmStep);
                    bossParts[38].angle = SmoothStep(bossParts[38].angle, centerTargetAngle, gmStep);

                    // Diagonal drift of one pixel per frame on each axis. current_Y_P3_Move keeps
                    // the net vertical offset so that Phase1C can undo it.
                    position.Y += Y_P3_sens;
                    position.X += X_P3_sens;

                    current_Y_P3_Move += Y_P3_sens;
                    current_X_P3_Move += X_P3_sens;

                    // An extra cannon shot fires whenever the net offset equals -180, meaning 180
                    // pixels above where the drift started, both on the way up and on the way
                    // back.
                    if (current_Y_P3_Move == -180)
                    {
                        FireBigCannon(soundManager);
                    }

                    // At either vertical limit the drift reverses and the cannon fires.
                    if ((position.Y > MaxY_P3 || position.Y < MinY_P3))
                    {
                        Y_P3_sens = -Y_P3_sens;
                        FireBigCannon(soundManager);
                    }

                    // Reverses the horizontal drift whenever position.X lies outside MinX_P3 to
                    // MaxX_P3.
                    if ((position.X > MaxX_P3 || position.X < MinX_P3))
                    {
                        X_P3_sens = -X_P3_sens;
                    }
                }
                else if (currentPhase == Phase.Phase1C)
                {
                    // Phase1C first undoes Phase1B's vertical drift one pixel per frame until
                    // current_Y_P3_Move reaches zero. The X steps made here are replaced by the
                    // position.X assignment below.
                    if (current_Y_P3_Move > 0)
                    { 
                        
                        // ON UP
                        current_Y_P3_Move--;

                        position.Y--;
                        position.X--;

                    }
                    else if (current_Y_P3_Move < 0)
                    {
                        // ON DOWN
                        current_Y_P3_Move++;
                        position.Y++;
                        position.X++;
                    }

                    

                    // Phase1C lasts 40 s. It fires unaimed arm volleys every 1.6 s and the cannon
                    // every 0.85 s with the arms spread to ±80°, then returns to Phase1A.
                    float gmStep = (currentPhaseTimer * 0.001f) * 0.125f;

                    if ((currentPhaseTimer * 0.001f) > 40f)
                    {
                        currentPhase = Phase.Phase1A;
                        currentPhaseTimer = 0;
                        armLShootTimer = 0;
                        armRShootTimer = -2500;
                        cannonShootTimer = 0;
                    }

                    float pos = (float)Math.Sin(animationTimer * 0.0004f);
                    float warp = (float)Math.Sin(animationTimer * 0.0008f);
                    float look = (float)Math.Sin(animationTimer * 0.05f);
                    float warp2 = (float)Math.Cos(animationTimer * 0.0004f);

                    // These bends have no constant part, so they swing both ways, between -1° and
                    // 1°, with pos.
                    float left = MathHelper.ToRadians(pos * 0.2f * 5);
                    float right = MathHelper.ToRadians(pos * 0.2f * 5);
                    float armLeft = MathHelper.ToRadians((warp * 0.25f + 0.25f) * 10);
                    float armRight = MathHelper.ToRadians((warp * -0.25f + 0.25f) * 10);

                    // A wider sway than Phase1A: X eases toward 800 - 600·pos, which spans 200 to
                    // 1400.
                    position.X = SmoothStep(800, 800 - 600 * pos, gmStep);

                    if (armLShootTimer * 0.001f >= 1.6f)
                    {
                        // With false, shots leave along each ball's own angle instead of heading
                        // for targetPos.
                        FireTenLeft(false, soundManager);
                        armLShootTimer = 0f;
                    }
                    if (armRShootTimer * 0.001f >= 1.6f)
                    {
                        FireTenRight(false, soundManager);
                        armRShootTimer = 0f;
                    }
                    if ((cannonShootTimer * 0.001f) >= 0.85f)
                    {
                        FireBigCannon(soundManager);
                        cannonShootTimer = 0f;
                    }
                    // Handle left arm
                    bossParts[0].position = SmoothStep(bossParts[0].position, new Vector2(-200, 130 + 25 * warp), gmStep);
                    // The base angle eases to a fixed 80°, which holds the left arm out to the
                    // side.
                    bossParts[0].angle = SmoothStep(bossParts[0].angle, MathHelper.ToRadians(80), gmStep);
                    bossParts[1].position = RotateAboutOrigin(bossParts[0].position + new Vector2(0, 170), bossParts[0].position, bossParts[0].angle);
                    bossParts[1].angle = SmoothStep(bossParts[0].angle, bossParts[0].angle - left, gmStep);
                    for (int i = 2; i <= 11; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle - left * (1 + 0.1f * i) - armRight * (0.2f + 0.1f * i), gmStep);
                    }
                    // Handle right arm
                    bossParts[12].position = SmoothStep(bossParts[12].position, new Vector2(200, 130 + 25 * warp), gmStep);
                    bossParts[12].angle = SmoothStep(bossParts[12].angle, MathHelper.ToRadians(-80), gmStep);
                    bossParts[13].position = RotateAboutOrigin(bossParts[12].position + new Vector2(0, 170), bossParts[12].position, bossParts[12].angle);
                    bossParts[13].angle = SmoothStep(bossParts[12].angle, bossParts[12].angle + right * 2, gmStep);
                    for (int i = 14; i <= 23; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);
                        bossParts[i].angle = SmoothStep(bossParts[i].angle, bossParts[i - 1].angle + right * (1 + 0.1f * (i - 12)) + armRight * (0.2f + 0.1f * (i - 12)), gmStep);
                    }
                    // left and right part of the body
                    bossParts[24].position = SmoothStep(bossParts[24].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), gmStep);
                    bossParts[36].position = SmoothStep(bossParts[36].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), gmStep);
                    bossParts[25].position = SmoothStep(bossParts[25].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), gmStep);
                    bossParts[37].position = SmoothStep(bossParts[37].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), gmStep);
                    // left&right protection wings
                    bossParts[34].position = SmoothStep(bossParts[34].position, new Vector2(-110 + 10 * warp, 58 - 5 * pos), gmStep);
                    bossParts[35].position = SmoothStep(bossParts[35].position, new Vector2(110 - 10 * warp, 58 - 5 * pos), gmStep);
                    bossParts[32].position = SmoothStep(bossParts[32].position, new Vector2(-142 - 10 * warp, -78), gmStep);
                    bossParts[33].position = SmoothStep(bossParts[33].position, new Vector2(142 + 10 * warp, -78), gmStep);
                    // head 
                    bossParts[26].position = SmoothStep(bossParts[26].position, new Vector2(8 * warp2, -8 + 8 * warp), gmStep);
                    bossParts[39].position = SmoothStep(bossParts[39].position, new Vector2(8 * warp2, -8 + 8 * warp), gmStep);

                    // door 
                    bossParts[28].position = SmoothStep(bossParts[28].position, new Vector2(-22 + 10 * warp2, 250 + 15 * warp), gmStep);
                    bossParts[28].angle = SmoothStep(bossParts[28].angle, MathHelper.ToRadians(-4 + 4 * warp - 0.2f * look), gmStep);
                    bossParts[29].position = SmoothStep(bossParts[29].position, new Vector2(22 + 10 * warp2, 250 + 15 * warp), gmStep);
                    bossParts[29].angle = SmoothStep(bossParts[29].angle, MathHelper.ToRadians(4 - 4 * warp + 0.2f * look), gmStep);

                    bossParts[30].position = SmoothStep(bossParts[30].position, new Vector2(-88 + 10 * warp2, 185 + 10 * warp), gmStep);
                    bossParts[30].angle = SmoothStep(bossParts[30].angle, MathHelper.ToRadians(-8 + 5 * warp + 0.25f * look), gmStep);
                    bossParts[31].position = SmoothStep(bossParts[31].position, new Vector2(88 + 10 * warp2, 185 + 10 * warp), gmStep);
                    bossParts[31].angle = SmoothStep(bossParts[31].angle, MathHelper.ToRadians(8 - 5 * warp - 0.25f * look), gmStep);


                    // Handle center cannon
                    float centerTargetAngle = TurnToFace(position + bossParts[38].position, targetPos, bossParts[38].angle, 0.01f);
                    bossParts[38].position = SmoothStep(bossParts[38].position, new Vector2(20 * warp2, -40 + 6 * warp), gmStep);
                    bossParts[38].angle = SmoothStep(bossParts[38].angle, centerTargetAngle, gmStep);
                }
                else if (currentPhase == Phase.IntroA)
                {
                    // IntroA: for 14 s the boss holds a folded pose. From the 1 s mark it descends
                    // until Y reaches -1, which takes about 10 s from -500.
                    if ((currentPhaseTimer * 0.001f) > 14)
                    {
                        currentPhase = Phase.IntroB;
                        currentPhaseTimer = 0;
                    } else if ((currentPhaseTimer * 0.001f) > 1 && position.Y < -1)
                    {
                        // This is the only movement that uses deltaMS, at 0.05 pixels per elapsed
                        // millisecond. The descent therefore follows real time, while the 14 s
                        // phase length counts fixed frames.
                        position.Y += (float)deltaMS * 0.05f;
                    }

                    float pos = (float)Math.Sin(animationTimer * 0.0004f);
                    float warp = (float)Math.Sin(animationTimer * 0.0008f);
                    float look = (float)Math.Sin(animationTimer * 0.05f);
                    float warp2 = (float)Math.Cos(animationTimer * 0.0004f);

                    // Handle left arm
                    bossParts[0].position = new Vector2(-100, 84 + 20 * warp);
                    // The arms are folded to ±160°, and each link copies its parent's angle, so
                    // both chains stay straight.
                    bossParts[0].angle = MathHelper.ToRadians(160);
                    bossParts[1].position = RotateAboutOrigin(bossParts[0].position + new Vector2(0, 170), bossParts[0].position, bossParts[0].angle);
                    bossParts[1].angle = bossParts[0].angle;
                    for (int i = 2; i <= 11; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = bossParts[i - 1].angle;
                    }
                    // Handle right arm
                    bossParts[12].position = new Vector2(100, 84 + 20 * warp);
                    bossParts[12].angle = MathHelper.ToRadians(-160);
                    bossParts[13].position = RotateAboutOrigin(bossParts[12].position + new Vector2(0, 170), bossParts[12].position, bossParts[12].angle);
                    bossParts[13].angle = bossParts[12].angle;
                    for (int i = 14; i <= 23; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = bossParts[i - 1].angle;
                    }
                    // left and right part of the body
                    float warpPlus400 = (float)Math.Sin(animationTimer * 0.001f + 400);
                    // The plates gather near the center line. Each pair bobs on a 6.28 s cycle
                    // with its own phase offset, from +200 to +500.
                    bossParts[24].position = new Vector2(8+8*warp2, 160 - 8 * warpPlus400);
                    bossParts[36].position = new Vector2(8 + 8 * warp2, 160 - 8 * warpPlus400);
                    bossParts[25].position = new Vector2(-6 + 8 * warp2, 160 - 8 * warpPlus400);
                    bossParts[37].position = new Vector2(-6 + 8 * warp2, 160 - 8 * warpPlus400);

                    // left&right protection wings
                    float warpPlus300 = (float)Math.Sin(animationTimer * 0.001f + 300);
                    bossParts[34].position = new Vector2(6 + 8 * warp2, 70 - 12 * warpPlus300);
                    bossParts[35].position = new Vector2(-4 + 8 * warp2, 70 - 12 * warpPlus300);
                    float warpPlus200 = (float)Math.Sin(animationTimer * 0.001f + 200);
                    bossParts[32].position = new Vector2(8 + 8 * warp2, -68 - 16 * warpPlus200);
                    bossParts[33].position = new Vector2(-6 + 8 * warp2, -68 - 16 * warpPlus200);
                    
                    // head 
                    float warpPlus500 = (float)Math.Sin(animationTimer * 0.001f + 500);
                    bossParts[26].position = new Vector2(8* warp2, -8 - 8 * warpPlus500);
                    bossParts[27].position = new Vector2(8 * warp2, 322 - 8 * warpPlus500);
                    // Makes the dark head fully opaque so that IntroB can fade it out.
                    bossParts[27].color.W = 1;

                    // Handle center cannon
                    bossParts[38].position = new Vector2(20 * warp2, -200 + 6 * warp);
                    // The cannon is tucked up at Y -200 with a slight ±6° wobble.
                    bossParts[38].angle = MathHelper.ToRadians(6 * pos);

                    // door 
                    bossParts[28].position = new Vector2(14 + 8 * warp2, 260 - 10 * warpPlus300);
                    bossParts[28].angle = MathHelper.ToRadians(-0.1f * look);
                    bossParts[29].position = new Vector2(-12 + 8 * warp2, 260 - 10 * warpPlus300);
                    bossParts[29].angle = MathHelper.ToRadians(0.1f * look);

                    bossParts[30].position = new Vector2(8 - 18 + 8 * warp2, 220 - 10 * warpPlus300);
                    bossParts[30].angle = MathHelper.ToRadians(-0.15f * look);
                    bossParts[31].position = new Vector2(12 + 8 * warp2, 220 - 10 * warpPlus300);
                    bossParts[31].angle = MathHelper.ToRadians(0.15f * look);
                }
                else if (currentPhase == Phase.IntroB)
                {
                    // IntroB: the parts ease from the folded pose into the Phase1A pose over 8 s.
                    // Subtracting a constant before the clamp gives each group its own start
                    // delay. Door angles begin at about 0.71 s via this gmStep, and the arms
                    // (0.16·t - 0.25) begin at about 1.56 s, so the body unfolds in stages.
                    float gmStep = (currentPhaseTimer * 0.001f) * 0.14f - (0.1f);

                    // BossArms plays at 0.5, 1 and 1.5 s. The counter and the else-if chain play
                    // each sound once, with at most one per frame.
                    if ((currentPhaseTimer * 0.001f) > 0.5f && SoundForBasePlayed == 0)
                    {
                        soundManager.PlaySound(soundManager.BossArms);
                        SoundForBasePlayed += 1;
                    }
                    else if ((currentPhaseTimer * 0.001f) > 1f && SoundForBasePlayed == 1)
                    {
                        soundManager.PlaySound(soundManager.BossArms);
                        SoundForBasePlayed += 1;
                    }
                    else if ((currentPhaseTimer * 0.001f) > 1.5f && SoundForBasePlayed == 2)
                    {
                        soundManager.PlaySound(soundManager.BossArms);
                        SoundForBasePlayed += 1;
                    }

                    // Entering Phase1A, the left volley comes at 6 s, the cannon at 2 s and the
                    // right volley at 8.5 s.
                    if ((currentPhaseTimer * 0.001f) > 8)
                    {
                        currentPhase = Phase.Phase1A;
                        currentPhaseTimer = 0;
                        armLShootTimer = 0;
                        armRShootTimer = -2500;
                        cannonShootTimer = 0;
                    }

                    float pos = (float)Math.Sin(animationTimer * 0.0004f);
                    // Fixed bends of ±0.07 rad stand in for the swaying ones while the arms
                    // unfold.
                    float left = -0.07f;
                    float right = 0.07f;

                    float warp = (float)Math.Sin(animationTimer * 0.0008f);
                    float armLeft = MathHelper.ToRadians((warp * 0.25f + 0.25f) * 10);
                    float armRight = MathHelper.ToRadians((warp * 0.25f - 0.25f) * 10);

                    float warp2 = (float)Math.Cos(animationTimer * 0.0004f);
                    float look = (float)Math.Sin(animationTimer * 0.05f);

                    // Handle left arm
                    bossParts[0].position = SmoothStep(bossParts[0].position, new Vector2(-262, 84 + 20 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.25f);
                    bossParts[0].angle = SmoothStep(bossParts[0].angle, MathHelper.ToRadians(60 + 5 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.25f);
                    bossParts[1].position = RotateAboutOrigin(bossParts[0].position + new Vector2(0, 170), bossParts[0].position, bossParts[0].angle);
                    bossParts[1].angle = bossParts[0].angle + left;
                    for (int i = 2; i <= 11; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        // Link angles are set directly from the parent, so each chain follows its
                        // easing base immediately.
                        bossParts[i].angle = bossParts[i - 1].angle + left * (1 + 0.25f * i) + armLeft * (0.2f * i);
                    }
                    // Handle right arm
                    bossParts[12].position = SmoothStep(bossParts[12].position, new Vector2(262, 84 + 20 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.25f);
                    bossParts[12].angle = SmoothStep(bossParts[12].angle, MathHelper.ToRadians(-60 + 5 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.25f);
                    bossParts[13].position = RotateAboutOrigin(bossParts[12].position + new Vector2(0, 170), bossParts[12].position, bossParts[12].angle);
                    bossParts[13].angle = bossParts[12].angle + right;
                    for (int i = 14; i <= 23; i++)
                    {
                        bossParts[i].position = bossParts[i - 1].position + new Vector2(0, 85);
                        bossParts[i].position = RotateAboutOrigin(bossParts[i].position, bossParts[i - 1].position, bossParts[i - 1].angle);

                        bossParts[i].angle = bossParts[i - 1].angle + right * (1 + 0.25f * (i - 12)) + armRight * (0.2f * (i - 12));
                    }
                    // left and right part of the body
                    bossParts[24].position = SmoothStep(bossParts[24].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.1f);
                    bossParts[36].position = SmoothStep(bossParts[36].position, new Vector2(-80 - 10 * warp, 135 - 10 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.1f);
                    bossParts[25].position = SmoothStep(bossParts[25].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.1f);
                    bossParts[37].position = SmoothStep(bossParts[37].position, new Vector2(80 + 10 * warp, 135 - 10 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.1f);
                    // left&right protection wings
                    bossParts[34].position = SmoothStep(bossParts[34].position, new Vector2(-110 + 10 * warp, 58 - 5 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.05f);
                    bossParts[35].position = SmoothStep(bossParts[35].position, new Vector2(110 - 10 * warp, 58 - 5 * pos), currentPhaseTimer * 0.001f * 0.16f - 0.05f);
                    bossParts[32].position = SmoothStep(bossParts[32].position, new Vector2(-142 - 10 * warp, -78), currentPhaseTimer * 0.001f * 0.16f);
                    bossParts[33].position = SmoothStep(bossParts[33].position, new Vector2(142 + 10 * warp, -78), currentPhaseTimer * 0.001f * 0.16f);
                    // head 
                    bossParts[26].position = SmoothStep(bossParts[26].position, new Vector2(8 * warp2, -8 + 8 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.1f);
                    bossParts[27].position = SmoothStep(bossParts[27].position, new Vector2(8 * warp2, 322 + 8 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.1f);

                    // new Vector4(x) sets all four channels to x, so the head both darkens and
                    // turns transparent, and Draw skips it once W reaches 0. The fade begins at
                    // about 1.33 s and its step reaches 1 at 8 s.
                    if (bossParts[27].color.W > 0)
                        bossParts[27].color = new Vector4(SmoothStep(bossParts[27].color.W, 0, currentPhaseTimer * 0.001f * 0.15f - 0.2f));

                    // door 
                    bossParts[38].position = SmoothStep(bossParts[38].position, new Vector2(20 * warp2, -40 + 6 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.2f);
                    // The cannon moves down from Y -200 to its Phase1A spot, and its angle eases
                    // with gmStep.
                    bossParts[38].angle = SmoothStep(bossParts[38].angle, MathHelper.ToRadians(6 * pos), gmStep);

                    bossParts[28].position = SmoothStep(bossParts[28].position, new Vector2(-22 + 10 * warp2, 250 + 15 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.2f);
                    bossParts[28].angle = SmoothStep(bossParts[28].angle, MathHelper.ToRadians(-4 + 4 * warp - 0.2f * look), gmStep);
                    bossParts[29].position = SmoothStep(bossParts[29].position, new Vector2(22 + 10 * warp2, 250 + 15 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.2f);
                    bossParts[29].angle = SmoothStep(bossParts[29].angle, MathHelper.ToRadians(4 - 4 * warp + 0.2f * look), gmStep);

                    bossParts[30].position = SmoothStep(bossParts[30].position, new Vector2(-88 + 10 * warp2, 185 + 10 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.175f);
                    bossParts[30].angle = SmoothStep(bossParts[30].angle, MathHelper.ToRadians(-8 + 5 * warp + 0.25f * look), gmStep);
                    bossParts[31].position = SmoothStep(bossParts[31].position, new Vector2(88 + 10 * warp2, 185 + 10 * warp), currentPhaseTimer * 0.001f * 0.16f - 0.175f);
                    bossParts[31].angle = SmoothStep(bossParts[31].angle, MathHelper.ToRadians(8 - 5 * warp - 0.25f * look), gmStep);

                }

                // bullet handling
                for (int i = 0; i < bullets.Length; i++)
                {
                    // Every slot moves by direction times maxSpeed on each call, whether active or
                    // not. The step is fixed per frame and is not scaled by deltaMS.
                    bullets[i].position = Vector2.Add(bullets[i].position, Vector2.Multiply(bullets[i].direction, bullets[i].maxSpeed));
                }

                // weak part Collisions
                weakBox.Y = (int)(position.Y + 360);
                // weakBox is 128 by 64, centered on the boss's X and 360 below its Y. It uses
                // world coordinates, with no camera offset.
                weakBox.X = (int)(position.X-64);
                weakBox.Width = 128;
                weakBox.Height = 64;

                // Boss is dying
                if (IsDying)
                {
                    // While dying, the boss rises one pixel per frame and becomes dead once
                    // weakBox.Y goes negative, that is, once position.Y falls below about -360.
                    position.Y -= 1;
                    if (weakBox.Y < 0)
                        IsDead = true;
                }
                else 
                {
                    if (IsMorfling)
                    {
                        // Each Update after a hit moves the tint Red to Orange to Yellow to Red,
                        // and any other tint goes to Red. Clearing the flag means the flash keeps
                        // cycling only while hits keep arriving.
                        if (Tint == Color.Red)
                            Tint = Color.Orange;
                        else if (Tint == Color.Orange)
                            Tint = Color.Yellow;
                        else
                            Tint = Color.Red;
                        IsMorfling = false;
                    }
                    else
                        Tint = Color.White;
                }
            }
        }

        /// <summary>
        /// Fires one bullet from each left ball (parts 1-10) into the block chosen by
        /// armLShotIndex: slots 5-14, 15-24, 25-34 or 35-44. Nothing fires while the boss is dying
        /// or dead.
        /// </summary>
        private void FireTenLeft(bool aimTarget, SoundManager soundManager)
        {
            if (!IsDying && !IsDead)
            {
                soundManager.PlaySound(soundManager.BossLazerSound);
                for (int i = 1; i <= 10; i++)
                {

                    // When aimed, the direction is the unit vector from the ball's world position
                    // to targetPos. Otherwise it follows the ball's angle: a ball at 80° shoots
                    // along about (0.17, 0.98), mostly downward.
                    if (aimTarget)
                    bullets[i + 4 + 10 * armLShotIndex].direction = Vector2.Normalize(targetPos - (bossParts[i].position + position));
                    else 
                    bullets[i + 4 + 10 * armLShotIndex].direction = AngleToVec2(bossParts[i].angle);

                    // Each shot spawns 64 units ahead of the ball's world position, along its
                    // direction.
                    bullets[i + 4 + 10 * armLShotIndex].position = bossParts[i].position + position + Vector2.Multiply(bullets[i + 4 + 10 * armLShotIndex].direction, 64);
                    bullets[i + 4 + 10 * armLShotIndex].IsActive = true;
                }
                armLShotIndex = (armLShotIndex + 1) % 4;
            }
        }

        /// <summary>
        /// Right-arm counterpart that fires from balls 13-22. The offset i + 32 maps them to slots
        /// 45-54, and each block adds 10, up to slots 75-84.
        /// </summary>
        private void FireTenRight(bool aimTarget, SoundManager soundManager)
        {
            if (!IsDying && !IsDead)
            {
                soundManager.PlaySound(soundManager.BossLazerSound);
                for (int i = 13; i < 23; i++)
                {
                    // Unaimed right shots add 180° so they mirror the left arm. For example, a
                    // ball at -80° becomes 100°, giving the direction (-0.17, 0.98).
                    if (aimTarget)
                    bullets[i + 32 + 10 * armRShotIndex].direction = Vector2.Normalize(targetPos - (bossParts[i].position + position));
                    else
                    bullets[i + 32 + 10 * armRShotIndex].direction = AngleToVec2(WrapAngle(bossParts[i].angle+MathHelper.ToRadians(180)));

                    bullets[i + 32 + 10 * armRShotIndex].position = bossParts[i].position + position + Vector2.Multiply(bullets[i + 32 + 10 * armRShotIndex].direction, 64);
                    bullets[i + 32 + 10 * armRShotIndex].IsActive = true;
                }
                armRShotIndex = (armRShotIndex + 1) % 4;
            }
        }

        /// <summary>
        /// Fires one shot from the center cannon into the next of slots 0-4.
        /// </summary>
        private void FireBigCannon(SoundManager soundManager)
        {
            if (!IsDying && !IsDead)
            {
                soundManager.PlaySound(soundManager.ElectricWave);
                // Adding 90° undoes TurnToFace's -90° convention, so the shot travels the way the
                // cannon faces.
                bullets[cannonShotIndex].direction = AngleToVec2(bossParts[38].angle + MathHelper.ToRadians(90));

                // Rotating a point about itself leaves it unchanged, so the shot starts at the
                // cannon's offset from the boss.
                bullets[cannonShotIndex].position = position + RotateAboutOrigin(bossParts[38].position, bossParts[38].position, bossParts[38].angle);
                bullets[cannonShotIndex].IsActive = true;
                cannonShotIndex = (cannonShotIndex + 1) % 5;
            }
        }

        /// <summary>
        /// Hits are ignored during IntroA and IntroB. Otherwise a hit sets the flash and subtracts
        /// damage while Life is positive. The first hit after Life reaches zero or below starts the
        /// dying state and clears every shot. Example: Life 100 with damage 300 leaves -200, and
        /// the next hit sets IsDying.
        /// </summary>
        public void GetDamage(int iDamage)
        {
            if (currentPhase != Phase.IntroA && currentPhase != Phase.IntroB)
            {
                IsMorfling = true;
                if (Life > 0)
                    Life -= iDamage;
                else
                {
                    IsDying = true;
                    ResetAllBullets();
                }
            }
        }

        /// <summary>
        /// Draws each part at position plus its offset, with cameraX added to X. It also refreshes
        /// each part's hitBox from the world position and texture size, then draws the life bar.
        /// Parts whose alpha is 0 or below are skipped.
        /// </summary>
        public void Draw(SpriteBatch sB, float cameraX, Texture2D t2dDot, Texture2D[] lifebar, Texture2D[] lifebarContainer, int GameWidth, int GameHeight)
        {
            if (IsActive)
            {
                // While the boss is dying or dead, every visible part is drawn solid black.
                if (IsDying || IsDead)
                {
                    //====================================================
                    for (int i = 0; i < bossParts.Length; i++)
                    {
                        roundedPos = Vector2.Add(position, bossParts[i].position);
                        // The hitBox corner is the world position minus half the texture size,
                        // regardless of cameraX.
                        bossParts[i].hitBox.X = (int)roundedPos.X - bossParts[i].texture.Width / 2;
                        bossParts[i].hitBox.Y = (int)roundedPos.Y - bossParts[i].texture.Height / 2;
                        roundedPos.X += cameraX;

                        if (bossParts[i].color.W > 0)
                            sB.Draw(bossParts[i].texture, roundedPos, null, Color.Black, bossParts[i].angle, bossParts[i].origin, 1.0f, bossParts[i].effect, 0);
                    }
                }
                else
                {
                    
                    //====================================================
                    for (int i = 0; i < bossParts.Length; i++)
                    {
                        roundedPos = Vector2.Add(position, bossParts[i].position);
                        bossParts[i].hitBox.X = (int)roundedPos.X - bossParts[i].texture.Width / 2;
                        bossParts[i].hitBox.Y = (int)roundedPos.Y - bossParts[i].texture.Height / 2;
                        roundedPos.X += cameraX;

                        // Part 27 takes the hit color only if IsMorfling is still set when Draw
                        // runs; every other part uses its own color.
                        if (i == 27 && IsMorfling)
                        {
                            if (bossParts[i].color.W > 0)
                                sB.Draw(bossParts[i].texture, roundedPos, null, Tint, bossParts[i].angle, bossParts[i].origin, 1.0f, bossParts[i].effect, 0);
                        }
                        // Standard drawing
                        else if (bossParts[i].color.W > 0)
                            sB.Draw(bossParts[i].texture, roundedPos, null, new Color(bossParts[i].color), bossParts[i].angle, bossParts[i].origin, 1.0f, bossParts[i].effect, 0);
                    }

                    // Draws the weak-spot overlay in the hit color. roundedPos still holds part
                    // 39's screen position from the last loop pass, so this only works while the
                    // weak part is the last index.
                    if (Tint == Color.Red || Tint == Color.Orange || Tint == Color.Yellow)
                        sB.Draw(bossParts[weakPart].texture, roundedPos, null, Tint, bossParts[weakPart].angle, bossParts[weakPart].origin, 1.0f, bossParts[weakPart].effect, 0);
                }

                // TOP AS DEFAULT
                if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Top)
                {
                    // A horizontal bar centered across the screen, 162 pixels from the top or 120
                    // above the bottom.
                    ScreenPlace.X = GameWidth / 2;
                    if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Bottom)
                    {
                        ScreenPlace.Y = GameHeight - 120;
                    }
                    else 
                    {
                        ScreenPlace.Y = 162;
                    }

                    sB.Draw(lifebarContainer[0], ScreenPlace, new Rectangle(0, 0, lifebarContainer[0].Width, lifebarContainer[0].Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(lifebarContainer[0].Width / 2, lifebarContainer[0].Height / 2), 1f, SpriteEffects.None, 0);
                    // The source width shrinks in proportion to Life: a 512-wide bar at Life 44000
                    // shows 256 pixels. Because the origin stays at half the full width, the left
                    // end stays put and the bar shortens from the right.
                    sB.Draw(lifebar[0], ScreenPlace, new Rectangle(0, 0, lifebar[0].Width * Life / MaxLife, lifebar[0].Height), Color.White, MathHelper.ToRadians(0), new Vector2(lifebar[0].Width / 2, lifebar[0].Height / 2), 1f, SpriteEffects.None, 0);

                }
                else if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right || GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Left )
                {
                    // A vertical variant that uses the index-1 textures rotated -90°, placed 64
                    // pixels from the chosen side and centered vertically.
                    ScreenPlace.Y = GameHeight / 2;
                    if (GameManager.BOSS_HEALTHBAR_PLACE == Boss_HealthBar_Place.Right)
                    {
                        ScreenPlace.X = GameWidth - 64;
                    }
                    else
                    {
                        ScreenPlace.X = 64;
                    }

                    sB.Draw(lifebarContainer[1], ScreenPlace, new Rectangle(0, 0, lifebarContainer[1].Width, lifebarContainer[1].Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(-90), new Vector2(lifebarContainer[1].Width / 2, lifebarContainer[1].Height / 2), 1f, SpriteEffects.None, 0);
                    // The -90° rotation turns the bar's local +X to point up, so the lower end
                    // stays fixed and the bar drains from the top.
                    sB.Draw(lifebar[1], ScreenPlace, new Rectangle(0, 0, lifebar[1].Width * Life / MaxLife, lifebar[1].Height), Color.White, MathHelper.ToRadians(-90), new Vector2(lifebar[1].Width / 2, lifebar[1].Height / 2), 1f, SpriteEffects.None, 0);

                }
            }
        }

        /// <summary>
        /// Draws only active bullets, shifted by cameraX and rotated so the texture's down axis
        /// follows the direction. A shot moving straight down, (0, 1), is drawn with rotation 0.
        /// </summary>
        public void DrawBullets(SpriteBatch sB, float cameraX, Texture2D t2dDot)
        {
            for (int i = 0; i < bullets.Length; i++)
            {
                if (bullets[i].IsActive)
                {
                    roundedPos = bullets[i].position;
                    roundedPos.X += cameraX;

                    sB.Draw(bullets[i].texture, roundedPos, null, Color.White, Vec2ToAngle(bullets[i].direction) - (float)(Math.PI / 2), bullets[i].centerBox, 1F, SpriteEffects.None, 0);
                }
            }
        }

        #region CUSTOM FUNCTIONS
        /// <summary>
        /// Returns the unit vector for an angle in radians: 0 gives (1, 0) and π/2 gives (0, 1),
        /// which points downward on screen.
        /// </summary>
        public Vector2 AngleToVec2(float angle)
        {
            Vector2 temp = Vector2.Zero;
            temp.X = (float)Math.Cos(angle);
            temp.Y = (float)Math.Sin(angle);
            return temp;
        }

        /// <summary>
        /// Inverse of AngleToVec2 using Atan2, with results from -π to π; (0, 1) gives π/2.
        /// </summary>
        public float Vec2ToAngle(Vector2 direction)
        {
            return (float)(Math.Atan2(direction.Y, direction.X));
        }


        // FROM C# TOWER DEFENSE TUTORIAL
        // calculate the desired rotation of the tower
        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            // An angle of 0 means facing +Y, hence the -π/2. Example: with a target straight to
            // the right, the desired angle is -π/2, and from a current angle of 0 the turn is
            // clamped to -turnSpeed, returning -0.01.
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            // calculate the desired angle
            float desiredAngle = (float)Math.Atan2(y, x) - MathHelper.PiOver2;

            // Wrapping the difference makes the turn go the short way round.
            float difference = WrapAngle(desiredAngle - currentAngle);

            // clamp the amount we turn each frame to a maximum value
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            return WrapAngle(currentAngle + difference);

        }

        //wrap angle to fit into 2*Pi boundaries
        private static float WrapAngle(float radians)
        {
            // Shifts the angle by whole turns until it lies from -π to π. For example, 4 rad
            // becomes 4 - 2π ≈ -2.28.
            while (radians < -MathHelper.Pi)//our angle is represented by radians
            {
                radians += MathHelper.TwoPi;
            }

            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }

            return radians;
        }

        public Vector2 RotateAboutOrigin(Vector2 point, Vector2 origin, float rotation)
        {
            // Rotates the point about the origin with a Z rotation, mapping (x, y) to (x cos - y
            // sin, x sin + y cos). For example, (0, 170) about (0, 0) by 90° gives (-170, 0).
            return Vector2.Transform(point - origin, Matrix.CreateRotationZ(rotation)) + origin;
        }

        float SmoothStep(float fromValue, float toValue, float stepValue)
        {
            // Clamps the step to 0..1 before the Hermite easing 3t² - 2t³. A negative step keeps
            // fromValue, a step above 1 returns toValue, and a step of 0.25 moves about 15.6% of
            // the way.
            return MathHelper.SmoothStep(fromValue, toValue, (float)Math.Min(Math.Max(stepValue, 0.0f), 1.0f));
        }

        Vector2 SmoothStep(Vector2 fromValue, Vector2 toValue, float stepValue)
        {
            // Vector version of the helper above; each component eases with the same clamped step.
            return Vector2.SmoothStep(fromValue, toValue, (float)Math.Min(Math.Max(stepValue, 0.0f), 1.0f));
        }
        #endregion

        /// <summary>
        /// Update runs the phases in the order IntroA, IntroB, Phase1A, Phase1B, Phase1C, then
        /// returns to Phase1A.
        /// </summary>
        enum Phase
        {
            IntroA,
            IntroB,
            IntroC,
            Phase1A,
            Phase1B,
            Phase1C,
            DeathA,
            DeathB
        }
    }
}
