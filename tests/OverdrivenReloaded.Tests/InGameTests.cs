using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Overdriven_Reloaded;
using Overdriven_Strings;
using Xunit;

namespace OverdrivenReloaded.Tests
{
    /// <summary>
    /// Playing a stage, the Arcade and Manic rules, game over and continue, stage clear and the
    /// ending, through the running game: keys into the menus and the ship, then the values and
    /// states the game's own Update computes.
    /// </summary>
    [Collection("game")]
    public class InGameTests
    {
        readonly GameHarness h;

        public InGameTests(GameHarness h)
        {
            this.h = h;
        }

        GameManager GM { get { return h.GM; } }

        Player P1 { get { return h.GM.player[1]; } }

        T GameField<T>(string name)
        {
            return (T)typeof(Overdriven).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Game);
        }

        T ManagerField<T>(string name)
        {
            return (T)typeof(GameManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GM);
        }

        SavesAndAchievements Saves { get { return GameField<SavesAndAchievements>("savesAndAchievements"); } }

        /// <summary>
        /// A menu key press of the keyboard player: released until the menu's repeat delay has run
        /// out (the game's own timer rather than a count of frames), held for one frame, released.
        /// A choice given is set just before the press, once the menu's own reset of an
        /// out-of-range choice has passed.
        /// </summary>
        void Tap(Keys key, int choice = 0)
        {
            h.Hold();
            h.RunUntil(() => h.Menu.fBoardUpdateDelay[1] > h.Menu.fBoardUpdateInterval, 200);
            if (choice > 0)
            {
                h.Menu.Choice = choice;
            }
            h.Hold(key);
            h.Frames(1);
            h.Hold();
        }

        /// <summary>
        /// An in-game key press of the keyboard player, once its button timer allows one.
        /// </summary>
        void TapInGame(Keys key)
        {
            GamePadManager pads = h.Game.gamePadManager;
            h.Hold();
            h.RunUntil(() => pads.ButtonTimer[P1.gamepad] > pads.ButtonTimerDelay, 200);
            h.Hold(key);
            h.Frames(1);
            h.Hold();
        }

        /// <summary>
        /// The same on the game over and stage clear screens, which wait for every key to be
        /// released for half a second.
        /// </summary>
        void TapOnBoard(Keys key)
        {
            h.Hold();
            h.RunUntil(() => ManagerField<float>("fAllButtonsDelay") > 0.5f, 200);
            h.Hold(key);
            h.Frames(1);
            h.Hold();
        }

        /// <summary>
        /// From the main menu (item 1 Story, 2 Arcade, 3 Manic; Story then takes the stage) to the
        /// ship choice, where the keyboard player joins, gets ready and starts. With padPlayer, a
        /// second player has joined and got ready with pad 2 before, as two A presses leave it.
        /// </summary>
        void StartGame(int menuItem, int stage = 1, bool padPlayer = false)
        {
            h.RunUntil(() => GameState.State != GameState.STATE_SPLASH_SCREEN_LOGO, 600);
            h.Hold();
            GameState.State = GameState.STATE_MAIN_MENU;
            Tap(Keys.Enter, menuItem);
            if (menuItem == 1)
            {
                Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
                Tap(Keys.Enter, stage);
            }
            Assert.Equal(GameState.STATE_SHIP_CHOICE, GameState.State);
            if (padPlayer)
            {
                GM.player[2].IsActive = true;
                GM.player[2].setGamePad(2);
                GM.takenGamePad[2] = true;
                GM.player[2].IsReady = true;
            }
            // Join, ready, start. A slot left ready by an earlier game skips the ready press: the
            // main menu's Arcade and Manic entries keep IsReady as it was.
            for (int i = 0; i < 3 && GameState.State == GameState.STATE_SHIP_CHOICE; i++)
            {
                Tap(Keys.Enter);
            }
            // A pad player's pad is not plugged in here, which may pause the game at once.
            if (!padPlayer)
            {
                Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            }
        }

        /// <summary>
        /// The world boss comes as the level script brings it, takes more damage than its life and
        /// is left to the game to die.
        /// </summary>
        void KillTheBoss()
        {
            GM.GenerateBoss(1);
            h.Frames(1);
            GM.WorldBoss.GetDamage(Boss.Life + 1, 1, GM);
            h.RunUntil(() => GameState.State == GameState.STATE_STAGE_CLEAR, 600);
        }

        /// <summary>
        /// The last life below zero, as a last hit leaves it (life 0 alone is refilled by one
        /// point in the next tick before the death check).
        /// </summary>
        void LoseLastLife()
        {
            P1.Lives = 1;
            P1.Life = -10;
            h.RunUntil(() => GameState.State == GameState.STATE_GAME_OVER, 10);
        }

        /// <summary>
        /// The in-game part of Overdriven.Draw without its catch, so a failing frame fails here.
        /// </summary>
        void DrawGame()
        {
            SpriteBatch spriteBatch = GameField<SpriteBatch>("spriteBatch");
            GameTime gameTime = new GameTime(TimeSpan.FromSeconds(100), TimeSpan.FromSeconds(1 / 60.0));
            h.Game.GraphicsDevice.SetRenderTargets(Overdriven._myRenderTargetBinding);
            GM.Draw(h.Game, spriteBatch, gameTime, (RenderTarget2D)Overdriven._myRenderTargetBinding[0].RenderTarget);
            GM.DrawUIElements(h.Game, spriteBatch, gameTime);
            h.Game.GraphicsDevice.SetRenderTarget(null);
        }

        [Fact]
        public void StoryStageIsPlayedWithTheKeys()
        {
            StartGame(1);
            float x = P1.X, y = P1.Y;
            h.Hold(Keys.Right, Keys.Down);
            h.Frames(2);
            Assert.True(P1.X > x && P1.Y > y, "the arrows did not move the ship");

            h.Hold(Keys.X);
            h.RunUntil(() => P1.Bullets.Any(b => b.IsActive), 60);
            h.Hold(Keys.C);
            h.RunUntil(() => P1.beam.IsActive, 60);

            // Once the bomb is ready, it clears the enemy bullets on screen.
            P1.SuperBombs = 1;
            h.RunUntil(() => P1.SuperBombTimer > P1.SuperBombDelay, 300);
            GM.EnemyBullets[0].FireNormalBlue(200, 200, 200, 260, false);
            h.Hold(Keys.V);
            h.Frames(1);
            Assert.Equal(0, P1.SuperBombs);
            Assert.False(GM.EnemyBullets[0].IsActive, "the bomb left an enemy bullet");

            int colour = P1.ChosenColorNbr;
            TapInGame(Keys.Space);
            Assert.NotEqual(colour, P1.ChosenColorNbr);
            colour = P1.ChosenColorNbr;
            TapInGame(Keys.LeftControl);
            Assert.NotEqual(colour, P1.ChosenColorNbr);
            DrawGame();

            TapInGame(Keys.Escape);
            Assert.Equal(GameState.STATE_PAUSE, GameState.State);
        }

        [Fact]
        public void ArcadeAndManicGiveTheirContinuesAndArcadeGoesOnToTheNextWorld()
        {
            StartGame(2);
            Assert.False(GM.IsManiac);
            Assert.Equal(1, GM.CurrentWorld);
            Assert.Equal(4 - 1, GM.Continues);
            KillTheBoss();
            TapOnBoard(Keys.X);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            Assert.Equal(2, GM.CurrentWorld);
            Assert.Equal(4 - 1, GM.Continues);

            StartGame(2, padPlayer: true);
            Assert.Equal(4 - 2, GM.Continues);

            for (int i = 0; i < Saves.Challenges.Length; i++)
            {
                Saves.Challenges[i] = false;
            }
            Saves.Challenges[2] = true;
            StartGame(3);
            Assert.True(GM.IsManiac);
            Assert.Equal(15 + 3 - 1, GM.Continues);
            DrawGame();
        }

        [Fact]
        public void ArcadePlayerLosingItsLastLifeGetsTheCountdownAndAContinueResumesPlay()
        {
            StartGame(2);
            int continues = GM.Continues;
            LoseLastLife();
            Assert.True(P1.IsDead);
            h.RunUntil(() => ManagerField<float>("ContinuesTimeCounter") < 9.5f, 100);
            DrawGame();

            TapOnBoard(Keys.X);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            Assert.Equal(continues - 1, GM.Continues);
            Assert.False(P1.IsDead);
            Assert.Equal(3, P1.Lives);
        }

        [Fact]
        public void StoryGameOverTalliesThenRestartsOrGoesBackToTheStoryMenu()
        {
            StartGame(1);
            LoseLastLife();
            h.RunUntil(() => GM.ScoresAreScaled, 100);
            TapOnBoard(Keys.X);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            Assert.Equal(P1.MaxLives, P1.Lives);

            LoseLastLife();
            TapOnBoard(Keys.Escape);
            Assert.Equal(GameState.STATE_STORY_GAME_MENU, GameState.State);
        }

        [Fact]
        public void BossDyingClearsTheStageAndStoryUnlocksSavesAndPlaysTheNextStage()
        {
            string file = Path.Combine(GameHarness.DataFolder, "Overdriven_Reloaded", "Overdriven_Reloaded_Saves.sav");
            File.Delete(file);
            Saves.StageIsUnlocked[2] = false;
            Saves.WorldKey[3] = false;
            StartGame(1, 1);
            // Alien artifact 3 comes down onto the ship and is picked up in this stage.
            GM.ItemKeys[3].Activate(0, 0);
            GM.ItemKeys[3].X = P1.X;
            GM.ItemKeys[3].Y = P1.Y;
            h.Frames(1);
            Assert.False(GM.ItemKeys[3].IsActive, "the artifact was not picked up");
            // The organic boss starts with its own life, whichever boss came before it.
            GM.GenerateBoss(1);
            GM.GenerateBoss(8);
            int organicLife = Boss.Life;
            GM.GenerateBoss(9);
            GM.GenerateBoss(8);
            Assert.Equal(organicLife, Boss.Life);
            KillTheBoss();
            DrawGame();
            SavesAndAchievements saved = new SavesAndAchievements();
            saved.LoadGameState(GM, GameField<GameState>("gameState"), GameField<SoundManager>("soundManager"));
            Assert.True(saved.StageIsUnlocked[2], "stage 2 was not saved unlocked");
            Assert.True(saved.WorldKey[3], "the artifact was not saved");

            TapOnBoard(Keys.X);
            Assert.Equal(GameState.STATE_IN_GAME, GameState.State);
            Assert.Equal(2, GM.CurrentWorld);
        }

        [Fact]
        public void LastStoryStageLeadsToTheEndingTextsAndTheEndCredits()
        {
            Saves.StageIsUnlocked[7] = true;
            StartGame(1, 7);
            KillTheBoss();
            TapOnBoard(Keys.X);
            Assert.Equal(GameState.STATE_END_GAME, GameState.State);
            // The ending moves a line each drawn frame from 1100 down to -600, with a text at 1000,
            // 800 and so on; the waits before the first text and after it are skipped here.
            FieldInfo text = typeof(MessageText).GetField("Str", BindingFlags.NonPublic | BindingFlags.Instance);
            h.Menu.YEndTexts = 1005;
            h.RunUntil(() => (string)text.GetValue(GM.CenterText) == Strings.EndGame_Txt1, 100);
            Assert.True(GM.CenterText.IsStoryTelling, "the ending text is not in the story style");
            h.Menu.YEndTexts = -590;
            h.RunUntil(() => GameState.State == GameState.STATE_CREDITS_END_GAME, 100);
        }

        [Fact]
        public void EnemiesLeaveTheFloorShootAtTheirTargetAndAreHitWhereTheyAreDrawn()
        {
            StartGame(1);
            // A floor enemy as the level script spawns texture 17 rises when the script tells the
            // floor to attack, and is off the floor once at full size.
            int i = Array.FindIndex(GM.occludersAndEnemies, e => !e.IsActive);
            GM.occludersAndEnemies[i].Generate(640, GM.EnemiesTextures[17], GM.gpeButton);
            GM.ChoseEnemyType(i, 17);
            GM.MakeAllEnemiesOnfloorToScaleUpAndAttack();
            h.RunUntil(() => !GM.occludersAndEnemies[i].IsOnFloor, 400);

            // An aimed green shot flies along the line to its target, whatever its slot fired
            // before.
            EnemyBullet shot = GM.EnemyBullets[0];
            shot.FireNormalBlue(400, 100, 400, 160, false);
            shot.FireGreen(400, 100, 800, 100, 1f, 5, false);
            h.Frames(2);
            Assert.True(shot.X > 400 && Math.Abs(shot.Y - 100) < 1, "the aimed shot left its line");

            // The wide mini boss is hit on the box it is drawn in, centred on it.
            GM.GenerateMiniBosses(4);
            Assert.Equal(new Point((int)GM.miniboss.X, (int)GM.miniboss.Y), GM.miniboss.CollisionBox.Center);
        }

        [Fact]
        public void PowerUpsPickedUpGiveTheirEffects()
        {
            StartGame(1);
            int lives = P1.Lives;
            GM.powerups[0].Generate(P1.X, P1.Y, PowerUp.TYPE_1UP);
            GM.powerups[1].Generate(P1.X, P1.Y, PowerUp.TYPE_SUPERBOMB);
            GM.powerups[2].Generate(P1.X, P1.Y, PowerUp.TYPE_QUINT_FIRE);
            h.Frames(2);
            Assert.DoesNotContain(GM.powerups.Take(3), p => p.IsActive);
            Assert.Equal(lives + 1, P1.Lives);
            Assert.Equal(1, P1.SuperBombs);
            Assert.True(P1.IsQuintFired);
        }

        [Fact]
        public void ImpactAndElectricityAnimationsStopAfterTheirLastFrame()
        {
            BulletImpactExplosion impact = P1.BulletImpactExplosions[0];
            impact.Activate(100, 100, Color.White, 1f);
            // 16 frames of 0.005 s: one a tick, off when frame 15 comes.
            Assert.Equal(15, TicksUntilOff(() => impact.Update(Tick(1 / 60.0)), () => impact.IsActive));

            // 4 frames of 0.05 s: one every 0.06 s tick, off when frame 3 comes.
            ShipElectricityAnimation sparks = P1.shipelectricityanimation;
            sparks.Activate(100, 100, Color.White);
            Assert.Equal(3, TicksUntilOff(() => sparks.Update(Tick(0.06)), () => sparks.IsActive));

            // 16 frames of 25 ms in one row: one a tick, off when the count passes the row.
            Explosion explosion = GM.Explosions[0];
            explosion.Activate(100, 100);
            Assert.Equal(17, TicksUntilOff(() => explosion.Update(Tick(0.025), 0), () => explosion.IsActive));
        }

        static GameTime Tick(double seconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        }

        static int TicksUntilOff(Action update, Func<bool> isActive)
        {
            int ticks = 0;
            while (isActive() && ticks < 100)
            {
                update();
                ticks++;
            }
            return ticks;
        }
    }
}
