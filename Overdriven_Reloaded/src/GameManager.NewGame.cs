/*
 * Sets up and advances play sessions. StartNewGame applies the chosen mode's rules, resets all
 * five player slots, then uses CorrespondingWorld[CurrentWorld] to pick the starting map colour,
 * EnemyTimer and effects. NextWorld later refills players, advances CurrentWorld and repeats a
 * similar per-world setup, with Boss Rush pushing EnemyTimer to large preset values. The colour
 * helpers cycle ChosenColorNbr through colours 1 to 4 and keep the shared UsedPlayerColor flags in
 * step. The movement handlers read pad or keyboard input on each call and move the player. Outside
 * side-scroll mode they also shift occluders and enemies through MoveOccludersAndEnemiesX. Slot 0
 * is handled apart throughout: it gets one life, its own placement, and the colour, bonus and
 * disconnect logic pass over it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        /// <summary>
        /// Moves play on to the next world. In demo mode it returns to the main menu and does not
        /// advance. Otherwise it clears the field, refills every slot's health, advances
        /// CurrentWorld while it is below MAXWORLD, and applies that world's starting EnemyTimer
        /// and any Boss Rush setup. Only then does it switch to the in-game state.
        /// </summary>
        public void NextWorld(GameTime gameTime)
        {
            // Demo runs stop here. Everything is deactivated, Elapsed2 is restarted, and State is
            // set to the main menu before setMenuTexts is called, the same order used at the end
            // of this method for the in-game state.
            if (DemoMode)
            {
                DeactivateAll();
                Elapsed2 = 0;
                GameState.State = GameState.STATE_MAIN_MENU;
                menuManager.setMenuTexts(gameState, this.savesAndAchievements, this.soundManager, this, gameTime);
                return;
            }

            // Uses DeactivateAllToNext, the variant used between worlds, where the demo branch
            // above and StartNewGame call DeactivateAll.
            DeactivateAllToNext();

            fadetoblack.Activate();

            // Covers all five slots, including slot 0. Dead players are revived with a single
            // life, so someone who ran out in the previous world rejoins with Lives at 1, while
            // living players keep their remaining lives. Credits, hit and power-up counters start
            // again from 0 for everyone.
            for (int a = 0; a < 5; a += 1)
            {
                player[a].MaxLife = 100;
                player[a].Life = player[a].MaxLife;
                player[a].Credits = 0;
                player[a].HitsCounter = 0;
                player[a].PowerUpSpawnCounter = 0;
                if (player[a].IsDead)
                {
                    player[a].Lives = 1;
                    player[a].IsDead = false;
                }
            }
            // Each world begins in phase 1, the same phase StartNewGame sets.
            ChangeGamePhase(1);

            // If CurrentWorld already equals MAXWORLD it is not advanced, and EnemyTimer keeps its
            // current value unless the Boss Rush block below sets it.
            if (CurrentWorld < MAXWORLD)
            {

                CurrentWorld += 1;

                // Two world types start EnemyTimer below zero: -(768 + 256) = -1024 for type 1 and
                // -(768 + 384) = -1152 for type 4. Every other type starts at 0.
                if (CorrespondingWorld[CurrentWorld] == 1)
                {
                    EnemyTimer = -(768 + 256);
                }
                else if (CorrespondingWorld[CurrentWorld] == 4)
                {
                    EnemyTimer = -(768 + 384);
                }
                else
                {
                    EnemyTimer = 0;
                }

                // World types 8, 10 and 9 each load their world script on arrival. StartNewGame
                // loads the same scripts when a session starts in one of those types.
                if (CorrespondingWorld[CurrentWorld] == 8)
                {
                    WorldScript_APlanetOfMeat.load();
                }
                else if (CorrespondingWorld[CurrentWorld] == 10)
                {
                    WorldScript_TheWormHole.load();
                }
                else if (CorrespondingWorld[CurrentWorld] == 9)
                {
                    WorldScript_Tech.load();
                }
            }

            Elapsed2 = 0;


            // Boss Rush overrides the EnemyTimer set above with large per-type values, for example
            // 42750 + 1280 = 44030 for type 2, and also sets globalMapColor and the world's
            // backgrounds and effects. Outside Boss Rush this method leaves globalMapColor and
            // backgrounds as they were. The values match StartNewGame's Boss Rush values for the
            // same types.
            if (gameMode.current == GameMode.BOSS_RUSH)
            {
                // Type 1 gets 42750 + 256 = 43006 and no level bonus. Types 2, 3, 4, 5 and 7 drop
                // one bonus per active player through generateLevelBonusForPLayers. Types 6, 8, 9
                // and 10 drop a single levelbonus at x 640.
                if(CorrespondingWorld[CurrentWorld] == 1)
                {
                    globalMapColor =  1;
                    EnemyTimer = 42750 + 256;
                }
                else if (CorrespondingWorld[CurrentWorld] == 2)
                {
                    globalMapColor = 0;
                    EnemyTimer = 42750 + 1280;
                    generateLevelBonusForPLayers();
                }
                else if (CorrespondingWorld[CurrentWorld] == 3)
                {
                    globalMapColor = 0;
                    // 38400 + 2176 = 40576. The water effect is switched on and the sky background
                    // switched off for this type.
                    EnemyTimer = 38400 + 2176;
                    generateLevelBonusForPLayers();
                    movingParallaxEffects.WaterEffect.Activate();
                    backgroundManager.SkyBackground.Deactivate();
                }
                else if (CorrespondingWorld[CurrentWorld] == 4)
                {
                    globalMapColor = 1;
                    // 30976 + 2304 = 33280, with the stars background.
                    EnemyTimer = 30976 + 2304;
                    generateLevelBonusForPLayers();
                    backgroundManager.StarsBackground.Activate();
                }
                else if (CorrespondingWorld[CurrentWorld] == 5)
                {
                    globalMapColor = 2;
                    // 30590 + 2560 = 33150, with the red background and the cloud effect.
                    EnemyTimer = 30590 + 2560;
                    backgroundManager.RedBackground.Activate();
                    movingParallaxEffects.TrueCloudsEffect.Activate();
                    generateLevelBonusForPLayers();
                }
                else if (CorrespondingWorld[CurrentWorld] == 6)
                {
                    globalMapColor = 3;
                    // 19452 + 2306 = 21758, the lowest Boss Rush start among these types.
                    EnemyTimer = 19452 + 2306;
                    levelbonus.Activate(640, -128);
                }
                else if (CorrespondingWorld[CurrentWorld] == 7)
                {
                    globalMapColor = 4;
                    // 41086 + 2560 = 43646. This type also restarts the background music with its
                    // own track.
                    EnemyTimer = 41086 + 2560;

                    parallaxEffects.GraySmoke.Activate();
                    backgroundManager.StarsBackground.Activate();
                    soundManager.ReinitBackgroundMusic("ISeeTheLight");

                    generateLevelBonusForPLayers();
                }
                else if (CorrespondingWorld[CurrentWorld]== 8)
                {
                    globalMapColor = 2;
                    // 43006 + 2560 = 45566 for type 8. Type 10 below gets 40958 + 2560 = 43518,
                    // and type 9 gets 43518 + 3072 = 46590.
                    EnemyTimer = 43006 + 2560;
                    movingParallaxEffects.fleshEffect.Activate();
                    parallaxEffects.RedSmoke.Activate();
                    parallaxEffects.AlienSmoke.Activate();
                    levelbonus.Activate(640, -128);
                }
                else if (CorrespondingWorld[CurrentWorld] == 10)
                {
                    globalMapColor = 3;
                    EnemyTimer = 40958 + 2560;
                    parallaxEffects.VioletSmoke.Activate();
                    movingParallaxEffects.crushedFleshEffect.Activate();
                    levelbonus.Activate(640, -128);
                }
                else if (CorrespondingWorld[CurrentWorld] == 9)
                {
                    globalMapColor = 3;
                    EnemyTimer = 43518 + 3072;
                    parallaxEffects.VioletSmoke.Activate();
                    parallaxEffects.AlienSmoke.Activate();
                    movingParallaxEffects.blocksEffect.Activate();
                    levelbonus.Activate(640, -128);
                }
            }
            // State is set before setMenuTexts so the texts are built for the in-game state.
            GameState.State = GameState.STATE_IN_GAME;
            menuManager.setMenuTexts(gameState, this.savesAndAchievements, this.soundManager, this, gameTime);
        }
        /// <summary>
        /// Starts a fresh session for chosenGameMode, compared against the GameMode constants. A
        /// value matching none of them leaves gameMode.current, IsManiac and Continues as they
        /// were. CurrentWorld is not assigned here, so the world set up below is whichever index
        /// the caller left in CurrentWorld.
        /// </summary>
        public void StartNewGame(int chosenGameMode)
        {
            // Default spacing for power-up spawns is 6 divided by the player count, for example
            // 6.0 / 2 = 3.0 with two players. The division is done in float, so a PlayerNbr of 0
            // gives positive infinity rather than an exception.
            fPowerUpSpawnDelay = 6.0f / PlayerNbr;
            this.soundManager.StopMusic();
            scrollWheelValue = 0;
            EnemyInRedZone = false;
            EnemiesAreDeLaFriture = false;
            theline.Reset(GameState.GameWidth, GameState.GameHeight);
            ResetPlayersColorsAndPlace();
            // Clears the per-pad button timers for indices 0 to 4. The ship-selection code in
            // CheckVerticalMovementKeys compares these timers against ButtonTimerDelay.
            for (int k = 0; k < 5; k++)
            {
                gamePadManager.ButtonTimer[k] = 0;
            }

            // Story has no continues (-1). Its power-up delay numerator grows with difficulty: 4
            // on Easy, 6 on Normal, 8 on Hard and Nightmare. For example, Hard with two players
            // gives 8.0 / 2 = 4.0.
            if (chosenGameMode == GameMode.STORY)
            {
                IsManiac = false;
                Continues = -1;
                gameMode.current = GameMode.STORY;

                theline.IsActive = false;

                if (gameMode.difficultyLevel == GameMode.EASY)
                {
                    fPowerUpSpawnDelay = 4.0f / PlayerNbr;
                }
                else if (gameMode.difficultyLevel == GameMode.NORMAL)
                {
                    fPowerUpSpawnDelay = 6.0f / PlayerNbr;
                }
                else if (gameMode.difficultyLevel == GameMode.HARD)
                {
                    fPowerUpSpawnDelay = 8.0f / PlayerNbr;
                }
                else if (gameMode.difficultyLevel == GameMode.NIGHTMARE)
                {
                    fPowerUpSpawnDelay = 8.0f / PlayerNbr;
                }
            }
            else if (chosenGameMode == GameMode.ARCADE)
            {
                // Arcade starts with 4 continues and loses one for each slot 1 to 4 that is
                // active, ready and alive. Three joined players leave 1, and four leave 0. The
                // count runs before DeactivateAll and the player resets below, so it sees the
                // players as they stood when the method was called.
                IsManiac = false;

                gameMode.current = GameMode.ARCADE;
                Continues = 4;

                for (int i = 1; i < 5; i++)
                {
                    if ((player[i].IsActive) && (player[i].IsReady) && !player[i].IsDead)
                    {
                        Continues -= 1;
                    }
                }

                theline.IsActive = false;
            }
            else if (chosenGameMode == GameMode.MANIC)
            {
                // Maniac is the only mode that sets IsManiac. Its continue count comes from
                // setManiacContinues.
                IsManiac = true;
                gameMode.current = GameMode.MANIC;
                setManiacContinues();
                theline.IsActive = false;
            }
            else if (chosenGameMode == GameMode.BOSS_RUSH)
            {
                IsManiac = false;
                gameMode.current = GameMode.BOSS_RUSH;
                Continues = -1;

                theline.IsActive = false;
            }
            else if (chosenGameMode == GameMode.CHALLENGES)
            {
                IsManiac = false;
                Continues = -1;
                gameMode.current = GameMode.CHALLENGES;

                theline.IsActive = false;
            }
            else if (chosenGameMode == GameMode.THE_LINE)
            {
                // The Line is the only mode that switches theline on. It also sets LinePhase to 1
                // and changes the music.
                IsManiac = false;
                Continues = -1;

                gameMode.current = GameMode.THE_LINE;

                theline.IsActive = true;
                soundManager.ReinitBackgroundMusic("ISeeTheLight");
                LinePhase = 1;
            }
            else if (chosenGameMode == GameMode.COLOR_REFLEX)
            {
                // Color Reflex sets no line and no continues. It changes the music and plays the
                // ship sound once at start.
                IsManiac = false;
                Continues = -1;
                theline.IsActive = false;

                gameMode.current = GameMode.COLOR_REFLEX;

                soundManager.ReinitBackgroundMusic("MysteriousPlace");
                soundManager.Ship.Play();
            }

            RefreshControllers();
            // Shifts occluders and enemies by the negation of camera_X, passing slot 1 as the
            // mover argument, the same parameter the movement handlers fill with the moving
            // player's index.
            MoveOccludersAndEnemiesX((- GameManager.camera_X), 1);

            // DeactivateAll runs before the player loop. Player 0 is turned off and revived
            // explicitly here, and The Line's red line, which DeactivateAll resets, switched on.
            DeactivateAll();
            player[0].IsActive = false;
            player[0].IsDead = false;
            theline.IsActive = (gameMode.current == GameMode.THE_LINE);

            // Every slot is reset to x = GameWidth * i / 5 at half height. A 1280-wide game gives
            // x 0, 256, 512, 768 and 1024. Slots 1 to 4 get MaxLives by mode: in Story, 5 on Easy,
            // 4 on Normal, and 3 on Hard or above; 3 in every other mode. A Story difficulty
            // matching none of these leaves MaxLives as it was. Slot 0 gets a single life and its
            // MaxLives is not touched.
            for (int i = 0; i < 5; i++)
            {
                player[i].Reset(GameState.GameWidth * i / 5, GameState.GameHeight / 2);	                
                if (i != 0)
                {
                    if (gameMode.current == GameMode.STORY)
                    {
                        if (gameMode.difficultyLevel == GameMode.EASY)
                        {
                            player[i].MaxLives = 5;
                        }
                        else if (gameMode.difficultyLevel == GameMode.NORMAL)
                        {
                            player[i].MaxLives = 4;
                        }
                        else if (gameMode.difficultyLevel >= GameMode.HARD)
                        {
                            player[i].MaxLives = 3;
                        }
                    }
                    else
                    {
                        player[i].MaxLives = 3;
                    }
                    player[i].Lives = player[i].MaxLives;
                }
                else
                {
                    player[i].Lives = 1;
                }
                player[i].Life = player[i].MaxLife;
                player[i].IsDead = false;
                player[i].Credits = 0;
                player[i].HitsCounter = 0;
                player[i].PowerUpSpawnCounter = 0;
                player[i].SuperBombs = 0;
                // ResetPlayersColorsAndPlace cleared flags 1 to 4 earlier, so this marks the
                // colour of each active joined slot as taken again. Slot 0 is excluded.
                if ((i != 0) && player[i].IsActive && !UsedPlayerColor[player[i].ChosenColorNbr])
                {
                    UsedPlayerColor[player[i].ChosenColorNbr] = true;
                }

            }
            ChangeGamePhase(1);

            // Starting-world setup, keyed by world type and then by mode. For type 1, Challenges
            // sets a 5 minute, 60 second timer with SecondToShow 360. Boss Rush starts EnemyTimer
            // at 43006. Other modes start at -6400 unless DialogsOff, which starts at 0.
            if (CorrespondingWorld[CurrentWorld] == 1)
            {
                globalMapColor = 1;
                if (gameMode.current == GameMode.CHALLENGES)
                {
                    MinutesTimer = 5;
                    SecondesTImer = 60;
                    EnemyTimer = 0;
                    SecondToShow = 360;
                }
                else if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    SecondToShow = 0;
                    EnemyTimer = 42750 + 256;
                }
                else
                {
                    if (DialogsOff)
                    {
                        EnemyTimer = 0;
                    }
                    else
                    {
                        EnemyTimer = -6400;
                    }
                }
            }
            else if (CorrespondingWorld[CurrentWorld] == 2)
            {
                globalMapColor = 0;
                if (gameMode.current == GameMode.CHALLENGES)
                {
                    EnemyTimer = 42750 + 1280;
                    SecondToShow = 100;
                }
                else if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 42750 + 1280;
                }
                else
                {
                    EnemyTimer = 0;
                }

                generateLevelBonusForPLayers();
            }
            else if (CorrespondingWorld[CurrentWorld] == 3)
            {
                // Type 3 drops the per-player bonuses before choosing the timer: 40576 in Boss
                // Rush, 0 otherwise. Unlike NextWorld's Boss Rush branch, it does not switch on
                // the water effect here.
                globalMapColor = 0;
                generateLevelBonusForPLayers();
                if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 38400 + 2176;
                }
                else
                {
                    EnemyTimer = 0;
                }
            }
            else if (CorrespondingWorld[CurrentWorld] == 4)
            {
                globalMapColor = 1;

                // Type 4 starts at 10750 for Challenges and 33280 for Boss Rush. Other modes start
                // at 0 with DialogsOff and at -1152 otherwise, the value NextWorld also uses for
                // this type. The Boss Rush exclusion on the DialogsOff test means Boss Rush gets
                // its value whatever DialogsOff holds.
                if (gameMode.current == GameMode.CHALLENGES)
                {
                    EnemyTimer = 10750;
                }
                else
                {
                    if (DialogsOff && gameMode.current != GameMode.BOSS_RUSH)
                    {
                        EnemyTimer = 0;
                    }
                    else
                    {
                        if (gameMode.current == GameMode.BOSS_RUSH)
                        {
                            EnemyTimer = 30976 + 2304;
                        }
                        else
                        {
                            EnemyTimer = -(768 + 384);
                        }
                    }
                }

                generateLevelBonusForPLayers();
            }
            else if (CorrespondingWorld[CurrentWorld] == 5)
            {
                globalMapColor = 2;


                // For type 5, Challenges and Boss Rush share the 33150 start. Only Challenges also
                // turns on the red background and clouds and sets SecondToShow to 80.
                if (gameMode.current == GameMode.CHALLENGES)
                {
                    EnemyTimer = 30590 + 2560;
                    backgroundManager.RedBackground.Activate();
                    movingParallaxEffects.TrueCloudsEffect.Activate();
                    SecondToShow = 80;
                }
                else if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 30590 + 2560;
                }
                else
                {
                    EnemyTimer = 0;
                }

                generateLevelBonusForPLayers();
            }
            else if (CorrespondingWorld[CurrentWorld] == 6)
            {
                // The first assignment is overwritten in both branches. Type 6 ends at 21758 in
                // Boss Rush and at 0 otherwise, and every mode gets the single bonus at x 640.
                globalMapColor = 3;
                EnemyTimer = 0;

                if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 19452 + 2306;
                }
                else
                {
                    EnemyTimer = 0;
                }

                levelbonus.Activate(640, -128);
            }
            else if (CorrespondingWorld[CurrentWorld] == 7)
            {
                // For type 7, the Challenges and Boss Rush branches are identical: 43646, grey
                // smoke, stars and the music change. Other modes start at 0.
                globalMapColor = 4;
                if (gameMode.current == GameMode.CHALLENGES)
                {
                    EnemyTimer = 41086 + 2560;

                    parallaxEffects.GraySmoke.Activate();
                    backgroundManager.StarsBackground.Activate();
                    soundManager.ReinitBackgroundMusic("ISeeTheLight");
                }
                else if(gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 41086 + 2560;

                    parallaxEffects.GraySmoke.Activate();
                    backgroundManager.StarsBackground.Activate();
                    soundManager.ReinitBackgroundMusic("ISeeTheLight");
                }
                else
                {
                    EnemyTimer = 0;
                }

                generateLevelBonusForPLayers();
            }
            else if (CorrespondingWorld[CurrentWorld] == 8)
            {
                // Types 8, 10 and 9 follow one pattern. EnemyTimer starts at 0 and is raised only
                // in Boss Rush, where the world's effects are also switched on. Every mode then
                // gets the single level bonus and loads the world script.
                globalMapColor = 2;
                EnemyTimer = 0;
                if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 43006 + 2560;
                    movingParallaxEffects.fleshEffect.Activate();
                    parallaxEffects.RedSmoke.Activate();
                    parallaxEffects.AlienSmoke.Activate();
                }
                else
                {
                    EnemyTimer = 0;
                }
                levelbonus.Activate(640, -128);
                WorldScript_APlanetOfMeat.load();
            }
            else if (CorrespondingWorld[CurrentWorld] == 10)
            {
                globalMapColor = 3;
                EnemyTimer = 0;
                if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 40958 + 2560;
                    parallaxEffects.VioletSmoke.Activate();
                    movingParallaxEffects.crushedFleshEffect.Activate();
                }
                else
                {
                    EnemyTimer = 0;
                }
                levelbonus.Activate(640, -128);
                WorldScript_TheWormHole.load();
            }
            else if (CorrespondingWorld[CurrentWorld] == 9)
            {
                globalMapColor = 3;
                EnemyTimer = 0;
                if (gameMode.current == GameMode.BOSS_RUSH)
                {
                    EnemyTimer = 43518 + 3072;
                    parallaxEffects.VioletSmoke.Activate();
                    parallaxEffects.AlienSmoke.Activate();
                    movingParallaxEffects.blocksEffect.Activate();
                }
                else
                {
                    EnemyTimer = 0;
                }
                levelbonus.Activate(640, -128);
                WorldScript_Tech.load();
            }
            else
            {
                // Covers any world type outside 1 to 10. EnemyTimer starts at 0, and The Line and
                // Color Reflex begin directly in phase 2 instead of phase 1.
                EnemyTimer = 0;
                if ((gameMode.current == GameMode.THE_LINE) || (gameMode.current == GameMode.COLOR_REFLEX))
                {
                    ChangeGamePhase(2);
                }
            }
            Elapsed2 = 0;

            // The boss type is the same world type used for the setup above.
            WorldBoss.Type = this.CorrespondingWorld[CurrentWorld];

            GameState.State = GameState.STATE_IN_GAME;
            // Runs after State is set, so the score to beat is cleared and requested for the mode
            // just chosen.
            reInitScoreToBeat();
        }

        /// <summary>
        /// Moves player P to the next free colour among 1 to 4, wrapping to 1. For example, with
        /// colour 2, 3 taken and 4 free, P gets 4. With colour 3 and 4 taken, the search restarts
        /// at 1 and picks the lowest free colour; 3 is skipped because P still holds it. Colours of
        /// inactive or dead slots are freed first and reassigned afterwards, so they fill in around
        /// P's new choice.
        /// </summary>
        public void ChangePlayersColors(int P)
        {
            for (int i = 1; i < 5; i++)
            {
                // Inactive or dead slots give up their colour and drop to 0. If P itself is
                // inactive it also drops to 0, so its search starts at 1.
                if (!player[i].IsActive || player[i].IsDead)
                {
                    UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    player[i].ChosenColorNbr = 0;
                }
            }


            nextColor = player[P].ChosenColorNbr;



            // A colour of 4 or more takes the else branch, which searches from 1. If every colour
            // is taken, P keeps its current one.
            if (nextColor < 4)
            {
                nextColor += 1;
                // Wraps only when the next colour is exactly 4 and already taken.
                if ((UsedPlayerColor[nextColor]) && (nextColor == 4))
                {
                    nextColor = 1;
                }
                // When every slot from nextColor to 4 is taken, the loop finds nothing and the
                // player keeps the current colour.
                for (int i = nextColor; i < 5; i++)
                {
                    if (!UsedPlayerColor[i])
                    {
                        // The old colour is freed before the new one is marked, so UsedPlayerColor
                        // keeps one flag per assigned colour.
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
                }
            }
            else
            {
                nextColor = 1;
                for (int i = nextColor; i < 5; i++)
                {
                    if (!UsedPlayerColor[i])
                    {
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
                }
            }
            // Inactive or dead slots, now at 0 from the first pass, take the lowest free colour,
            // which is then marked taken. A stored colour of 5 is not freed here.
            for (int i = 1; i < 5; i++)
            {
                if (!player[i].IsActive || player[i].IsDead)
                {
                    if (player[i].ChosenColorNbr != 5)
                    {
                        UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    }
                    for (int j = 1; j < 5; j += 1)
                    {
                        if (!UsedPlayerColor[j])
                        {
                            player[i].ChosenColorNbr = j;
                            UsedPlayerColor[player[i].ChosenColorNbr] = true;
                            break;
                        }
                    }
                }
            }
            // Any slot still at 0 afterwards takes the lowest free colour, if one remains. With
            // all four taken it stays at 0.
            for (int i = 1; i < 5; i++)
            {
                if (player[i].ChosenColorNbr == 0)
                {
                    for (int j = 1; j < 5; j += 1)
                    {
                        if (!UsedPlayerColor[j])
                        {
                            player[i].ChosenColorNbr = j;
                            UsedPlayerColor[player[i].ChosenColorNbr] = true;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Steps player P's colour backwards. The next colour is one below the current, with 0
        /// replaced by 4, and the search runs upward from there to 4. For example, with colour 3
        /// held and 2 taken, it checks 2 and 3, both taken, then 4. With colour 1 only 4 is
        /// checked. If none is free, P keeps its colour.
        /// </summary>
        public void ChangePlayersColorsReverse(int P)
        {
            int previousColor;
            for (int i = 1; i < 5; i++)
            {
                if (!player[i].IsActive || player[i].IsDead)
                {
                    UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    player[i].ChosenColorNbr = 0;
                }
            }


            previousColor = player[P].ChosenColorNbr;

            if (previousColor > 0)
            {
                previousColor -= 1;
                // The test at 644 also maps 0 to 4, whether or not the flag is set, so either test
                // alone gives the same result.
                if ((UsedPlayerColor[previousColor]) && (previousColor == 0))
                {
                    previousColor = 4;
                }
                if (previousColor == 0)
                {
                    previousColor = 4;
                }
                for (int i = previousColor; i < 5; i++)
                {
                    if (!UsedPlayerColor[i])
                    {
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
                }
            }
            else
            {
                // Reached when P's colour is 0, including an inactive or dead P cleared by the
                // first loop. Only colour 4 is tried.
                previousColor = 4;
                for (int i = previousColor; i < 5; i++)
                {
                    if (!UsedPlayerColor[i])
                    {
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
                }
            }
            // This refill pass touches only slots that are inactive and not dead. There is no
            // later pass for slots left at 0, so a dead slot cleared in the first loop stays at
            // colour 0 here, unlike in ChangePlayersColors.
            for (int i = 1; i < 5; i++)
            {
                if (!player[i].IsActive && !player[i].IsDead)
                {
                    if (player[i].ChosenColorNbr != 5)
                    {
                        UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    }
                    for (int j = 1; j < 5; j++)
                    {
                        if (!UsedPlayerColor[j])
                        {
                            player[i].ChosenColorNbr = j;
                            UsedPlayerColor[player[i].ChosenColorNbr] = true;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Puts every slot back at its default place and colour. Slot 0 goes to the horizontal
        /// centre, three quarters down the screen; a height of 720 gives y 540, with colour 0.
        /// Slots 1 to 4 get colour i at x = GameWidth * i / 5, half height, and their
        /// UsedPlayerColor flags are cleared. The flags stay cleared until a caller such as
        /// StartNewGame marks the active players again. Flag 0 is not touched.
        /// </summary>
        public void ResetPlayersColorsAndPlace()
        {
            for (int i = 0; i < 5; i++)
            {
                if (i == 0)
                {
                    player[i].X = GameState.GameWidth / 2;
                    player[i].Y = GameState.GameHeight - GameState.GameHeight / 4;
                    player[i].ChosenColorNbr = 0;
                }
                else
                {
                    player[i].X = GameState.GameWidth * i / 5;
                    player[i].Y = GameState.GameHeight / 2;
                    player[i].ChosenColorNbr = i;
                    UsedPlayerColor[i] = false;
                }
                player[i].PlayerNumber = i;
            }
        }
        /// <summary>
        /// Drops one level bonus above each active slot from 1 to the end of player, at that
        /// player's X and y -128. Slot 0 is skipped.
        /// </summary>
        public void generateLevelBonusForPLayers()
        {
            for (int i = 1; i < player.Length; i += 1)
            {
                if (player[i].IsActive)
                {
                    this.levelbonus.Activate(player[i].X, -128);
                }
            }
        }
        /// <summary>
        /// Clears SCORE_TO_BEAT first. It stays empty when SCORE_TO_BEAT_TYPE is 0, and when the
        /// mode has no board here: Boss Rush, Challenges, Color Reflex, or a Story difficulty
        /// outside the four listed. Otherwise it requests entries from the leaderboard for the
        /// current mode, or for the current difficulty in Story, passing 1, 2 and
        /// SCORE_TO_BEAT_TYPE.
        /// </summary>
        public void reInitScoreToBeat()
        {
            SCORE_TO_BEAT = "";

            if (SCORE_TO_BEAT_TYPE != 0)
            {
                if (gameMode.current == GameMode.STORY )
                {
                    if (gameMode.difficultyLevel == GameMode.EASY)
                    {
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_EASY, 1, 2, SCORE_TO_BEAT_TYPE);
                    }
                    else if (gameMode.difficultyLevel == GameMode.NORMAL)
                    {
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NORMAL, 1, 2, SCORE_TO_BEAT_TYPE);
                    }
                    else if (gameMode.difficultyLevel == GameMode.HARD)
                    {
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_HARD, 1, 2, SCORE_TO_BEAT_TYPE);
                    }
                    else if (gameMode.difficultyLevel == GameMode.NIGHTMARE)
                    {
                        NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_NIGHTMARE, 1, 2, SCORE_TO_BEAT_TYPE);
                    }
                }
                else if (gameMode.current == GameMode.ARCADE)
                {
                    NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_ARCADE, 1, 2, SCORE_TO_BEAT_TYPE);
                }
                else if (gameMode.current == GameMode.MANIC)
                {
                    NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_MANIAC_SCORES, 1, 2, SCORE_TO_BEAT_TYPE);
                }
                else if (gameMode.current == GameMode.THE_LINE)
                {
                    NetworkServiceWrapper.getLeaderboardsEntries(NetworkServiceWrapper.OVERDRIVEN_RELOADED_LINE, 1, 2, SCORE_TO_BEAT_TYPE);
                }
            }
        }
        /// <summary>
        /// Acts only for an active, living, non-keyboard player in slot 1 to 4 whose pad reports
        /// disconnected. With PlayerNbr 1 the game pauses: the menu texts are rebuilt for the pause
        /// state, board update delays 1 to 4 are zeroed, and music is paused. With more players,
        /// only that slot is dropped from play and the others continue.
        /// </summary>
        public void IfDisconnected(int i, GameTime gameTime)
        {
            if (player[i].IsActive && !player[i].IsDead)
            {
                if ((!player[i].IsKeyboard) && !gamePadManager.GamePadIsConnected(player[i].gamepad))
                {
                    if (i != 0)
                    {
                        if (this.PlayerNbr == 1)
                        {
                            GameState.State = GameState.STATE_PAUSE;
                            menuManager.setMenuTexts(gameState, this.savesAndAchievements, this.soundManager, this, gameTime);
                            menuManager.fBoardUpdateDelay[1] = 0;
                            menuManager.fBoardUpdateDelay[2] = 0;
                            menuManager.fBoardUpdateDelay[3] = 0;
                            menuManager.fBoardUpdateDelay[4] = 0;
                            soundManager.PauseMusic(this);
                        }
                        else
                        {
                            player[i].IsActive = false;
                            player[i].IsMorfling = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gamepad horizontal movement for slot P while in game. Stick values within ±0.2 count as
        /// no input. From 0.2 to 0.4 the step is scaled and truncated: rate 8 at 0.3 gives (int)2.4
        /// = 2 pixels. At 0.4 or beyond, or with the D-pad, the full rate applies. Bounds are
        /// checked before the step, so X can pass MAX_GAME_AREA + 32 or -32 by up to one step; for
        /// example, -30 with rate 8 becomes -38.
        /// </summary>
        public void CheckHorizontalMovementKeys(int P)
        {
            if ((GameState.State == GameState.STATE_IN_GAME) && (player[P].IsActive) && !player[P].IsDead)
            {
                if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) > 0.2) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Right == ButtonState.Pressed))
                {
                    if (player[P].X < GameManager.MAX_GAME_AREA + 32)
                    {
                        if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) >= 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Right == ButtonState.Pressed))
                        {
                            player[P].X += player[P].HorizontalMovementRate;
                        }
                        else
                        {
                            player[P].X += (int)(player[P].HorizontalMovementRate * gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X);
                        }
                    }
                    // Outside side-scroll mode, horizontal input also sets facing, thrust and
                    // direction flags. The first frame with bMoveCameraR clear shifts occluders
                    // and enemies by -2, or by -2 times the stick value for a partial push. This
                    // method never clears the latch, so the shift does not repeat until something
                    // else resets bMoveCameraR.
                    if (!SideScrollGame)
                    {
                        player[P].Facing = 0;
                        player[P].Thrusting = true;
                        player[P].GoR = true;
                        if (bMoveCameraR == false)
                        {
                            bMoveCameraR = true;
                            if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) >= 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Right == ButtonState.Pressed))
                            {
                                this.MoveOccludersAndEnemiesX((- 2), P);
                            }
                            else
                            {
                                // With the stick at 0.3, the shift is -2 * 0.3 = -0.6.
                                this.MoveOccludersAndEnemiesX((- 2 * gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X), P);
                            }
                        }
                    }
                }
                else if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) < - 0.2) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Left == ButtonState.Pressed))
                {
                    if (player[P].X > - 32)
                    {
                        if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) <= - 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Left == ButtonState.Pressed))
                        {
                            player[P].X -= player[P].HorizontalMovementRate;
                        }
                        else
                        {
                            // Negating the negative stick value keeps the step positive, so it is
                            // subtracted. A stick at -0.3 with rate 8 moves X by (int)2.4 = 2 to
                            // the left.
                            player[P].X -= (int)(player[P].HorizontalMovementRate * - gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X);
                        }
                    }
                    if (!SideScrollGame)
                    {
                        player[P].Facing = 1;
                        player[P].Thrusting = true;
                        player[P].GoL = true;
                        if (bMoveCameraL == false)
                        {
                            bMoveCameraL = true;
                            if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X) <= - 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Left == ButtonState.Pressed))
                            {
                                this.MoveOccludersAndEnemiesX(2, P);
                            }
                            else
                            {
                                this.MoveOccludersAndEnemiesX((2 * - gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.X), P);
                            }
                        }
                    }
                }
                else if (!SideScrollGame)
                {
                    player[P].GoR = false;
                    player[P].GoL = false;
                    player[P].Thrusting = false;
                }
            }
        }
        /// <summary>
        /// Keyboard version of the handler above. It uses the full rate with no scaling, and the
        /// same bounds, flags and one-shot camera latches. Right is tested first, so holding both
        /// Right and a left key moves right. Q and A both count as left.
        /// </summary>
        public void CheckHorizontalMovementKeys(KeyboardState ksKeys, int P)
        {
            if ((GameState.State == GameState.STATE_IN_GAME) && (player[P].IsActive && !player[P].IsDead))
            {
                if ((ksKeys.IsKeyDown(Keys.Right)) || (ksKeys.IsKeyDown(Keys.D)))
                {
                    if (player[P].X < GameManager.MAX_GAME_AREA + 32)
                    {
                        player[P].X += player[P].HorizontalMovementRate;
                    }
                    if (!SideScrollGame)
                    {
                        player[P].Facing = 0;
                        player[P].Thrusting = true;
                        player[P].GoR = true;
                        if (bMoveCameraR == false)
                        {
                            bMoveCameraR = true;
                            this.MoveOccludersAndEnemiesX((- 2), P);
                        }
                    }
                }
                else if (ksKeys.IsKeyDown(Keys.Left) || (ksKeys.IsKeyDown(Keys.Q)) || (ksKeys.IsKeyDown(Keys.A)))
                {
                    if (player[P].X > - 32)
                    {
                        player[P].X -= player[P].HorizontalMovementRate;
                    }
                    if (!SideScrollGame)
                    {
                        player[P].Facing = 1;
                        player[P].Thrusting = true;
                        player[P].GoL = true;
                        if (bMoveCameraL == false)
                        {
                            bMoveCameraL = true;
                            this.MoveOccludersAndEnemiesX(2, P);
                        }
                    }
                }
                else if (!SideScrollGame)
                {
                    player[P].GoR = false;
                    player[P].GoL = false;
                    player[P].Thrusting = false;
                }
            }
        }
        /// <summary>
        /// Up and down either move slot P or, for a slot that is inactive or dead but ready, cycle
        /// its ship type. That is why the active and alive test sits inside each direction here,
        /// not at the top as in the horizontal handler. In side-scroll mode, up sets the
        /// left-facing flags and down the right-facing ones, taking over the role horizontal input
        /// has otherwise. Unlike the horizontal handler, no shift of occluders or enemies follows.
        /// </summary>
        public void CheckVerticalMovementKeys(int P)
        {
            if (GameState.State == GameState.STATE_IN_GAME)
            {
                if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y) > 0.2) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Up == ButtonState.Pressed))
                {
                    if (player[P].IsActive && !player[P].IsDead)
                    {
                        // Burst is called twice on every frame with up held, even when Y is
                        // already at or above the 32 limit and no movement follows.
                        player[P].Burst();
                        player[P].Burst();
                        if (player[P].Y > 32)
                        {
                            if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y) >= 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Up == ButtonState.Pressed))
                            {
                                player[P].Y -= player[P].VerticalMovementRate;
                            }
                            else
                            {
                                player[P].Y -= (int)(player[P].VerticalMovementRate * gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y);
                            }
                            if (SideScrollGame)
                            {
                                player[P].Facing = 1;
                                player[P].Thrusting = true;
                                player[P].GoL = true;
                                if (bMoveCameraL == false)
                                {
                                    bMoveCameraL = true;
                                }
                            }
                        }
                    }
                    else if (player[P].IsReady)
                    {
                        // Changes are held back until the pad's ButtonTimer passes half of
                        // ButtonTimerDelay, and the timer is then reset to 0, so holding the stick
                        // steps through ships at a fixed pace. Up moves to the previous type and
                        // wraps from 1 to menuManager.maxShipChoice.
                        if (gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay / 2)
                        {
                            player[P].Type -= 1;
                            if (player[P].Type < 1)
                            {
                                player[P].Type = menuManager.maxShipChoice;
                            }
                            gamePadManager.ButtonTimer[player[P].gamepad] = 0;
                        }
                    }
                }
                else if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y) < - 0.2) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Down == ButtonState.Pressed))
                {
                    if (player[P].IsActive && !player[P].IsDead)
                    {
                        // Down moves Y only while it is below GameHeight - 32, and unlike up it
                        // does not call Burst.
                        if (player[P].Y < GameState.GameHeight - 32)
                        {
                            if (((gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y) <= - 0.4) || (gamePadManager.GetGamePad(player[P].gamepad).DPad.Down == ButtonState.Pressed))
                            {
                                player[P].Y += player[P].VerticalMovementRate;
                            }
                            else
                            {
                                player[P].Y += (int)(player[P].VerticalMovementRate * - gamePadManager.GetGamePad(player[P].gamepad).ThumbSticks.Left.Y);
                            }
                            if (SideScrollGame)
                            {
                                player[P].Facing = 0;
                                player[P].Thrusting = true;
                                player[P].GoR = true;
                                if (bMoveCameraR == false)
                                {
                                    bMoveCameraR = true;
                                }
                            }
                        }
                    }
                    else if (player[P].IsReady)
                    {
                        // Down moves to the next ship type and wraps from maxShipChoice back to 1,
                        // using the same timer gate as up.
                        if (gamePadManager.ButtonTimer[player[P].gamepad] > gamePadManager.ButtonTimerDelay / 2)
                        {
                            player[P].Type += 1;
                            if (player[P].Type > menuManager.maxShipChoice)
                            {
                                player[P].Type = 1;
                            }
                            gamePadManager.ButtonTimer[player[P].gamepad] = 0;
                        }
                    }
                }
                else if (SideScrollGame)
                {
                    player[P].GoL = false;
                    player[P].GoR = false;
                    player[P].Thrusting = false;
                }
            }
        }
    }
}
