/*
 * Draws the on-screen text and overlays for GameManager, and holds static tuning values and shared
 * UI objects that the rest of the partial class reads. DrawUIElements works in a fixed order of
 * SpriteBatch passes. First, one additive pass draws reward text, thunder, centre messages, the
 * skip prompt, zooming player text and mode timers. Next, gameUI and storyText are called with the
 * batch closed. Last, only on game over or stage clear, a default-blend pass draws a dimming
 * overlay, failure reasons, the continue countdown and the scores.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// These static fields are shared by every GameManager instance and keep their values
        /// across stages unless code elsewhere resets them.
        /// </summary>
        public static String SCORE_TO_BEAT = "";
        public static int SCORE_TO_BEAT_TYPE = 0;
        public static int BOSS_HEALTHBAR_PLACE = Boss_HealthBar_Place.Bottom; //0 = Haut 1=Milieu 2=Bas.
        public static string score_string_99_base_1000 = "1000";
        public static float fGameUpdateInterval = 0.0125f; //0.0125->80hz
        public static int MAX_GAME_AREA = 1600;
        public static int MIN_GAME_AREA = -320;

        //TextureEffect : 0=Bullet 1=Accel 2=Bullet Particle 3=Bullet Particle
        //4=Super Light 5=Big Shield Recovery 6=Small Shield 7=Big Shield
        //8=Explosion 9=Spawning Affected area 10=Player Shield 11=Beam
        //12=String 13=Life 14=Edge Warning 15=Smoke
        //16=Medium Smoke 17=Heal Particle 18=King Wyrm Part 1    19=King Wyrm Part 2
        //20=King Wyrm Part 3 21=Star 22=DefaultMenuButton 23=Facing_Player
        public static Texture2D[] TextureEffect = new Texture2D[24];
        private static bool IsAutoScrollingGame = true; //Le jeu scroll-il automatiquement ou non?
        public static int squareSize = 96;
        private static float fBoardUpdateInterval = 0.5f; //Pour faire bouger l'ennemi (EnemyCircle)

        /// <summary>
        /// DrawUIElements draws slot 0 fixed at the screen centre and slots 1 to 4 at the matching
        /// player's position, so this length must match the player indices used there.
        /// </summary>
        public static BigCenterZoomingText[] BigZoomingText = new BigCenterZoomingText[5];

        /// <summary>
        /// Horizontal camera offset passed to reward text and to the player zooming texts so they
        /// scroll with the world; the centre zooming text is passed 0 instead.
        /// </summary>
        public static float camera_X = 0f;

        private static float ShadowDeplacementY = 60f;
        private static float ShadowDeplacementX = 60f;
        public static int iMaxBullets = 52; //50-52 pour mode disappear et 5 pour mode SRelete
        private static int BulletPower = 10;
        private static int MaxBulletPower = 10;
        private static int MaxBeamPower = 30;// DEFAULT 30; MAX 99
        private static int BeamPower = 30;// DEFAULT 30; MAX 99
        private static int iMaxPowerups = 4;
        private static int iMaxKeys = 51;

        public static int MaxFishes = 5;

        public static int MovingInitX2 = 0;
        public static int MovingInitX1 = 0;
        public static int XDirection2 = 1;
        public static int XDirection1 = 1;
        private static float thumbStick_threshold = 0.2f;

        /// <summary>
        /// Must be called with no batch begun on spriteBatch, since it opens one at once; every
        /// path through it leaves the batch ended.
        /// </summary>
        public void DrawUIElements(Game game, SpriteBatch spriteBatch, GameTime gameTime){
            // Additive blending brightens overlapping text, and BackToFront sorts queued sprites
            // by their layer depth rather than by call order.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.Additive);
            //rewards
            for (int i = 0; i < UserUtilities.MaxElementsLooper; ++i)
            {
                // Only active reward slots are drawn; the loop bound comes from
                // UserUtilities.MaxElementsLooper, so RewardsText needs at least that many
                // entries.
                if (RewardsText[i].IsActive)
                {
                    RewardsText[i].Draw(spriteBatch, spriteFontScoreLittle, Overdriven.spriteFontLittle, GameManager.camera_X);
                }
            }

            // Flash type 2 gets its own batch with the default alpha blending instead of additive,
            // which also flushes the reward text queued so far; the additive batch is then
            // reopened so the following elements keep the same blend state. Other flash types
            // share the additive batch.
            if (Thunder.flashType == 2)
            {
                spriteBatch.End();
                spriteBatch.Begin();
                Thunder.Draw(spriteBatch, GameState.GameWidth, GameState.GameHeight);
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.Additive);
            }
            else Thunder.Draw(spriteBatch, GameState.GameWidth, GameState.GameHeight);

            // The plain centre message is drawn here with the white pixel; the story, title and
            // warning variants are drawn further down with the warning bar texture instead.
            if (CenterText.IsActive && !CenterText.IsStoryTelling && !CenterText.IsWarning && !CenterText.IsTitle)
            {
                CenterText.Draw(spriteBatch, spriteFontScore, Overdriven.spriteFontLittle, Overdriven.spriteFontMenu,
                                Overdriven.t2dWhitePixel, gameTime);
            }
            // A negative EnemyTimer shows the skip prompt, and player 1's input device picks
            // between the Enter and Back wording.
            if (EnemyTimer < 0)
            {
                if (player[1].IsKeyboard)
                {
                    // The text is centred horizontally by subtracting half its measured width,
                    // truncated to int; the vertical position is 4/20 of the screen height, e.g.
                    // 144 for a height of 720.
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_Enter_To_Skip,
                                   new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Enter_To_Skip)).X / 2,
                                        GameState.GameHeight * 4 / 20), new Color(100,100,100,150));
                }
                else {
                    spriteBatch.DrawString(Overdriven.spriteFontLittle, Overdriven_Strings.Strings.Press_Back_To_Skip,
                                   new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontLittle.MeasureString(Overdriven_Strings.Strings.Press_Back_To_Skip)).X / 2,
                                        GameState.GameHeight * 4 / 20), new Color(100, 100, 100, 150));
                }
            }

            //Big Zooming player Text
            for (int i = 0; i < 5; i++)
            {
                // Slot 0 is a screen-space message centred with no camera offset; slots 1 to 4 sit
                // on their players and are shifted by camera_X.
                if (i != 0)//Les joueurs ne doivent pas rester au Centre
                    BigZoomingText[i].Draw(spriteBatch, Overdriven.spriteFontMenu, player[i].X, player[i].Y, true,
                    Color.White, Color.Gray, camera_X);
                else
                    BigZoomingText[i].Draw(spriteBatch, Overdriven.spriteFontMenu, GameState.GameWidth / 2, GameState.GameHeight / 2,
                    true, Color.Blue, Color.Orange, 0);
            }

            if (CenterText.IsActive)
            {
                // Story and title texts share one Draw call; warnings go through DrawWarning,
                // which also takes the arrow effect texture and MenuBarAlpha.
                if (CenterText.IsStoryTelling || CenterText.IsTitle)
                {
                    CenterText.Draw(spriteBatch, spriteFontScore, Overdriven.spriteFontLittle, Overdriven.spriteFontMenu, WarningMessageBar,
                                gameTime);
                }
                else if (CenterText.IsWarning)
                {
                    CenterText.DrawWarning(spriteBatch, Overdriven.spriteFontWarning, Overdriven.spriteFontMenu, WarningMessageBar,
                    ArrowEffectWarning, gameTime, MenuBarAlpha, Color.Blue, Color.Orange);
                }
            }

            // In challenges, worlds 1, 2 and 5 are the timed ones. The seconds left show while
            // SecondToShow is positive, truncated so 3.9 shows as 3, and the game-over branch
            // below shows Time Up for the same worlds once it reaches 0 or less.
            if (gameMode.current == GameMode.CHALLENGES)
            {
                if (CorrespondingWorld[CurrentWorld] == 1 || CorrespondingWorld[CurrentWorld] == 2 ||
                CorrespondingWorld[CurrentWorld] == 5)
                {
                    if (SecondToShow > 0)
                        spriteBatch.DrawString(Overdriven.spriteFontLittle,
                    ((int)SecondToShow).ToString() + Overdriven_Strings.Strings.Seconds_Left,
                    new Vector2(GameState.GameWidth / 2 - (Overdriven.spriteFontLittle.MeasureString(((int)SecondToShow).ToString() + Overdriven_Strings.Strings.Seconds_Left)).X /
                    2, GameState.GameHeight / 20), Color.White);
                }
            }
            else if (gameMode.current == GameMode.BOSS_RUSH)
            {
                // Boss rush always shows the counter, with no positive check, as SecondToShow
                // truncated to an int followed by the Milliseconds label.
                spriteBatch.DrawString(Overdriven.spriteFontLittle,
                    ((int)SecondToShow).ToString() + Overdriven_Strings.Strings.Milliseconds,
                    new Vector2(GameState.GameWidth / 2 - (Overdriven.spriteFontLittle.MeasureString(((int)SecondToShow).ToString()+Overdriven_Strings.Strings.Milliseconds)).X /
                    2, GameState.GameHeight / 20), Color.White);
            }
            // The batch is closed here, so gameUI, storyText and drawBarsAndArrows get the
            // spriteBatch with no batch open.
            spriteBatch.End();

            // The HUD is drawn only during play, while storyText is drawn in every state that
            // reaches this method.
            if (GameState.State == GameState.STATE_IN_GAME)
                gameUI.Draw(spriteBatch, this, menuManager, gameTime, IsManiac, camera_X);

            storyText.Draw(spriteBatch, gameTime, player[1].IsKeyboard);

            //Game over || Stage Clear ------------------
            if (GameState.State == GameState.STATE_GAME_OVER || GameState.State == GameState.STATE_STAGE_CLEAR)
            {
                // Bars and arrows are drawn before the default-blend batch below opens.
                menuManager.drawBarsAndArrows(spriteBatch, gameState, this);
                spriteBatch.Begin();
                if (GameState.State == GameState.STATE_GAME_OVER)
                {
                    // Game over dims the screen with black at alpha 140, darker than the alpha of
                    // 100 used for stage clear.
                    spriteBatch.Draw(Overdriven.t2dWhitePixel,
                                     new Rectangle(0, 0, GameState.GameWidth, GameState.GameHeight),
                        new Color(0, 0, 0, 140));
                    gameOverText.Draw(spriteBatch);
                    // Each failure reason is drawn twice at 5/20 of the height: first a
                    // translucent black copy offset 10 pixels right and down as a shadow, then the
                    // red text on top. All reasons use the same spot, so if more than one
                    // condition holds, their texts overlap.
                    if (gameMode.current == GameMode.THE_LINE && EnemyInRedZone)
                    {

                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Enemies_In_Red_Area,
                        new Vector2(GameState.GameWidth / 2 -
                                    (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Enemies_In_Red_Area)).X / 2 + 10,
                                    GameState.GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Enemies_In_Red_Area,
                        new Vector2(GameState.GameWidth / 2 -
                                    (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Enemies_In_Red_Area)).X / 2,
                                    GameState.GameHeight * 5 / 20), Color.Red);
                    }

                    if (gameMode.current == GameMode.CHALLENGES)
                    {
                        // World 4 reports a missed score once EnemyTimer has reached 20480 while
                        // Score is under 3000000.
                        if (CorrespondingWorld[CurrentWorld] == 4 && EnemyTimer >= 20480 && Score < 3000000)
                        {

                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.You_Dont_Reach_Score,
                            new Vector2(GameState.GameWidth / 2 -
                                        (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.You_Dont_Reach_Score)).X / 2 +
                                        10, GameState.GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.You_Dont_Reach_Score,
                            new Vector2(GameState.GameWidth / 2 -
                                        (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.You_Dont_Reach_Score)).X / 2,
                                        GameState.GameHeight * 5 / 20), Color.Red);
                        }

                        if (CorrespondingWorld[CurrentWorld] == 2 || CorrespondingWorld[CurrentWorld] == 1 ||
                            CorrespondingWorld[CurrentWorld] == 5)
                        {
                            if (SecondToShow <= 0)
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Time_Up,
                                    new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Time_Up)).X / 2 + 10,
                                    GameState.GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Time_Up,
                                    new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Time_Up)).X / 2,
                                    GameState.GameHeight * 5 / 20), Color.Red);
                            }
                        }
                        // World 7 reports too few hits only when the end boss is dead and every
                        // one of players 1 to 4 has a HitsCounter under 100.
                        if (endBoss.IsDead && CorrespondingWorld[CurrentWorld] == 7 && player[1].HitsCounter < 100 &&
                        player[2].HitsCounter < 100 && player[3].HitsCounter < 100 &&
                        player[4].HitsCounter < 100)
                        {
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Bullets_Hits_Are_Lower_Than_100,
                                new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Bullets_Hits_Are_Lower_Than_100)).X /
                                2 + 10, GameState.GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90)
                                );
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Bullets_Hits_Are_Lower_Than_100,
                                new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Bullets_Hits_Are_Lower_Than_100)).X / 2,
                                GameState.GameHeight * 5 / 20), Color.Red);
                        }

                    }
                    // The message blinks. Milliseconds is already 0 to 999, so the text shows from
                    // 251 to 749, about half of each second: at 1.3 s (300) it is visible, and at
                    // 1.8 s (800) it is hidden.
                    if (player[0].IsDead)
                    {
                        if (gameTime.TotalGameTime.Milliseconds % 1000 > 250)
                        {
                            if (gameTime.TotalGameTime.Milliseconds % 1000 < 750)
                            {
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Terri_Is_Dead,
                                    new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Terri_Is_Dead)).X /
                                    2 + 10, GameState.GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(Overdriven.spriteFontMenu, Overdriven_Strings.Strings.Terri_Is_Dead,
                                    new Vector2(GameState.GameWidth / 2 - (int)(Overdriven.spriteFontMenu.MeasureString(Overdriven_Strings.Strings.Terri_Is_Dead)).X / 2,
                                    GameState.GameHeight * 5 / 20), Color.Red);
                            }
                        }
                    }
                    //Continue?
                    if ((gameMode.current == GameMode.ARCADE || gameMode.current == GameMode.MANIC) && Continues > 0 && ContinuesTimeCounter > 0)
                    {
                        // The continue prompt appears only in arcade and manic modes while
                        // continues remain and the countdown is positive. The countdown is drawn
                        // truncated below the question, at 11/20 of the height, scaled by
                        // fContinueTimerSCale.
                        MessageText.DrawBIG_Lighting_Text(spriteBatch, Overdriven.spriteFontMenu, soundManager, gameTime, Overdriven_Strings.Strings.Question_Continue,
                                                          rndGen,
                                                          new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 8 / 20),
                                                          MenuBarAlpha, Color.Orange,
                                                          Color.Orange, 2, false, false);
                        MessageText.DrawBIG_Lighting_Text(spriteBatch, Overdriven.spriteFontMenu, soundManager, gameTime, ((int)ContinuesTimeCounter).ToString(),
                                                          rndGen,
                                                          new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 11 / 20),
                                                          MenuBarAlpha, Color.Orange,
                                                          Color.Orange, fContinueTimerSCale, true, false);
                    }
                }
                else if (GameState.State == GameState.STATE_STAGE_CLEAR)
                {
                    spriteBatch.Draw(Overdriven.t2dWhitePixel,
                                     new Rectangle(0, 0, GameState.GameWidth, GameState.GameHeight),
                        new Color(0, 0, 0, 100));
                    stageClearText.Draw(spriteBatch);
                }

                //Final Score
                if (gameMode.current != GameMode.COLOR_REFLEX)
                {
                    // Score lines are drawn for players 1 to 4 only; player 0 gets none here.
                    for (int i = 1; i < 5; i++)
                    {
                        // The slot background shows only outside arcade and manic while
                        // ContinuesTimeCounter is positive. Its source rectangle drops the bottom
                        // 20 pixels of the texture, and the origin is the centre of that cropped
                        // area, so the slot is centred on vCenterMenuText2[i].
                        if (gameMode.current != GameMode.ARCADE && gameMode.current != GameMode.MANIC &&
                            ContinuesTimeCounter > 0)
                        {
                            spriteBatch.Draw(menuManager.t2dMenuSlot, MenuManager.vCenterMenuText2[i], new Rectangle(0, 0, menuManager.t2dMenuSlot.Width, menuManager.t2dMenuSlot.Height - 20), new Color(30, 30, 40, 60), 0f, new Vector2(menuManager.t2dMenuSlot.Width / 2, (menuManager.t2dMenuSlot.Height - 20) / 2), 1, SpriteEffects.None, 0f);
                        }
                        // Score text is drawn only while its scale is below
                        // MaxStageClearAndGameOverScale. An origin Y of half the text height
                        // centres it vertically on its position, and X stays left-aligned. The
                        // shadow is drawn first at vMenuTextShadow, then the text in the player's
                        // chosen colour.
                        if (StageClearAndGameOverScale[i] < MaxStageClearAndGameOverScale)
                        {
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, garbageGeneratorString[i], vMenuTextShadow(i),
                                                   new Color(0, 0, 0, 90), 0f,
                                                   new Vector2(0,
                                                               Overdriven.spriteFontMenu.MeasureString(garbageGeneratorString[i])
                                                                         .Y / 2), StageClearAndGameOverScale[i],
                                                   SpriteEffects.None, 0f);
                            spriteBatch.DrawString(Overdriven.spriteFontMenu, garbageGeneratorString[i], vMenuText(i),
                                                   player[i].PlayerColor[player[i].ChosenColorNbr],
                                                   0f, new Vector2(0,
                                                                   Overdriven.spriteFontMenu.MeasureString(garbageGeneratorString[i]).
                                                                             Y / 2), StageClearAndGameOverScale[i],
                                                                             SpriteEffects.None, 0f);
                        }
                    }
                    // The total score line is drawn in every mode except color reflex, at 15/20 of
                    // the height, e.g. 540 for a height of 720.
                    MessageText.DrawBIG_Lighting_Text(spriteBatch, Overdriven.spriteFontMenu, soundManager, gameTime, Overdriven_Strings.Strings.TOTAL_SCORE + Score.ToString(),
                                                      rndGen,
                                                      new Vector2(GameState.GameWidth / 2, GameState.GameHeight * 15 / 20),
                                                      MenuBarAlpha, Color.Yellow,
                                                      Color.Orange, 1.8f, false, true);
                }
                spriteBatch.End();
            }
        }
    }
}
