/*
 * Builds the menu system's shared state: it loads the menu textures, fills the line and star
 * pools, and holds the helpers that turn the current selection, settings and saves into labels and
 * bar positions. The constructor reads the graphics adapter's display modes once and stores them.
 * setResolution later rebuilds its resolution list from that stored set. The integer Choice
 * identifies the active menu entry and indexes the position arrays used by the MenuBar draw
 * methods. GameManager's static TextureEffect array must already be filled before construction,
 * because the constructor copies entries from it.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        /// <summary>
        /// Upper bound of the ship choice: setMaxShipChoice sets it to 3 when the VALIANT_KNIGHT
        /// achievement is held, otherwise to 2.
        /// </summary>
        public int maxShipChoice = 2;

        Color genericColor = new Color(0, 0, 0, 0);
        string keyCountString = "";

        public int MiniWorld = 1;
        Color unselectedColor = Color.Gray;

        /// <summary>
        /// Starts at DefaultEndTextsY and is public, so other code can move the end texts and reset
        /// them to this value.
        /// </summary>
        public int YEndTexts = DefaultEndTextsY;

        /// <summary>
        /// Five slots, but the constructor fills only indices 0 to 3, so index 4 is still null when
        /// the array is handed to MenuBackgroundManager.
        /// </summary>
        Background[] backgrounds = new Background[5];

        Random rndGen = new Random();
        /// <summary>
        /// Fixed pool sized by UserUtilities.MaxElementsLooper. ShineStars reuses inactive entries
        /// instead of allocating, so once every entry is active no new star appears.
        /// </summary>
        ShiningStar[] ShiningStars = new ShiningStar[UserUtilities.MaxElementsLooper];

        /// <summary>
        /// Room for 99 achievement textures; nothing here loads them.
        /// </summary>
        Texture2D[] t2dAchievements = new Texture2D[99];

        int iPage = 1;

        //  3 = Menu, 4 = Credits, 5 = Credits2, 6 = 'Ship choice Menu', 7 = Achievements, 8 = Options
        //10 = 'Sources', 14 = 'GameMode', 15 = 'Key setting', 16 = 'Pause menu - Key setting'
        // 17 = 'Story Menu', 18 = Story Game Scores Leaderboards
        // 19 = 'Background choose'
        //  2 = 'Resolution'
        //  9 = 'Confirm watch the end'
        // 12 = 'Pause Menu'
        // 20 = 'Manic Menu', 22 = 'Manic Scores', 23 = 'Manic Game Scores Leaderboards', 24 = 'Manic score/continue'
        // 35 = 'Boss Rush'
        // 36 = 'Selection du logo'
        // 37 = 'LOST', 38 = 'TIPS'
        // 45 = 'BOSS RUSH SCORES LEADERBOARD'
        public int Choice = 1;

        int MenuBarAlpha = 20;
        int iMenuBarSens = 1;

        string sAchievmentsDescription = "";

        /// <summary>
        /// Two refresh intervals start at the same value; the one ending in KB is kept separate so
        /// it can be tuned on its own.
        /// </summary>
        public float fBoardUpdateIntervalKB = 0.25f;
        public float fBoardUpdateInterval = 0.25f;
        /// <summary>
        /// One delay per board, set to zero in the constructor before any board update runs.
        /// </summary>
        public float[] fBoardUpdateDelay = new float[5];

        int LastState = -1; // -1 = none, 3 = menu, 23-25 gameover1-3
        string AchievementTitle = "";

#pragma warning disable 414
        /// <summary>
        /// Receives the localized difficulty name from either setStrDifficulty_Game overload. A
        /// level neither overload recognises leaves the previous text in place.
        /// </summary>
        string s_dfficulty = "";
        string s_Manic_ContinuesOrScores = "";
#pragma warning restore 414

        /// <summary>
        /// When true, setStr_Manic_ContinuesOrScores shows the Scores label; when false, it shows
        /// the used continues label.
        /// </summary>
        bool showScoresForManic = true;

        /// <summary>
        /// Twenty-one reusable menu lines, each created in the constructor. setResolution writes
        /// its rows into indices 1 to 4.
        /// </summary>
        MenuLines[] Lines = new MenuLines[21];
        /// <summary>
        /// Eleven title lines, matching the eleven entries of worldMiniEffect.
        /// </summary>
        MenuLines[] MapTitle = new MenuLines[11];

        /// <summary>
        /// One effect texture per miniature slot (0 to 10), filled from GameManager.TextureEffect
        /// in the constructor.
        /// </summary>
        Texture2D[] worldMiniEffect = new Texture2D[11];

        public GamePadState[] gsPad = new GamePadState[5];

        /// <summary>
        /// White with zero alpha. The MenuBar draw methods tint the bar with this colour.
        /// </summary>
        Color workingColor = new Color(255, 255, 255, 0);
        Color textOnBorderColor = Color.White;

        //Other
        float RatioTIps_X = 1;
        float RatioTIps_Y = 1;

        Rectangle destRectWorldMini = new Rectangle(0, 0, 0, 0);

        //PositionManager
        Rectangle drawerRectangle = new Rectangle(0, 0, 0, 0);
        Vector2 drawerVector = new Vector2(0, 0);
        Vector2 drawerVectorOrigin = new Vector2(0, 0);
        Vector2 creditsTxtPlace = new Vector2(0, 0);
        Vector2 zero = new Vector2(0, 0);

        /// <summary>
        /// Black at alpha 90 out of 255, for partially transparent shadows.
        /// </summary>
        Color ShadowColor90 = new Color(0, 0, 0, 90);

        int leaderboardMode = GameMode.STORY;
        /// <summary>
        /// Difficulty codes run from 1 to 4, as decoded by the parameterless setStrDifficulty_Game;
        /// the default 2 maps to Normal.
        /// </summary>
        int leaderboardDifficulty = 2;

        public MenuManager(Game game, GraphicsDeviceManager graphics, GamePadManager gamePadManager1, ThunderEffect T1)
        {
            // The adapter's mode list is captured once here. Every later setResolution call
            // enumerates this stored set, not a fresh query.
            displaymodes = graphics.GraphicsDevice.Adapter.SupportedDisplayModes;
            // Any exception from the DemoMode or DLC1 checks is caught and discarded, so
            // construction continues and VERSION_NAME keeps whatever value it already had.
            try
            {
                if (DemoMode)//For /demo parametre
                {
                    VERSION_NAME = "v2.7.5  Demo";
                }
                else if (SavesAndAchievements.DLC1)
                {
                    VERSION_NAME = "v2.7.5 Special Edition ";
                }
                else
                {
                    VERSION_NAME = "v2.7.5";
                }
            }
            catch (Exception) { }

            // Player name setup runs first, before any texture loading.
            setPlayerName();

            // Gives all five board delays a starting value of zero, so each board's first update
            // is not postponed.
            for (int i = 0; i < 5; i++)
            {
                fBoardUpdateDelay[i] = 0;
            }

            // The pad manager must be stored before refreshControllersPic is called, because that
            // method reads controller 1's type and the PS layout flag from it.
            gamePadManager = gamePadManager1;
            Thunder = T1;

            ContentManager content = game.Content;
            // Four star backgrounds, each loaded through the game's content manager. Their order
            // in the array is the order MenuBackgroundManager receives.
            backgrounds[0] = new Background(content, "Textures\\Backgrounds\\Stars2");
            backgrounds[1] = new Background(content, "Textures\\Backgrounds\\Stars");
            backgrounds[2] = new Background(content, "Textures\\Backgrounds\\Stars3");
            backgrounds[3] = new Background(content, "Textures\\Backgrounds\\Stars4");
            backgroundManager = new MenuBackgroundManager(backgrounds);

            // The literal 21 matches the length of Lines. Every entry must exist before
            // setResolution or any drawing touches it.
            for (int i = 0; i < 21; i++)
            {
                Lines[i] = new MenuLines();
            }

            for (int i = 0; i < MapTitle.Length; i++)
            {
                MapTitle[i] = new MenuLines();
            }

            // Slots 0 to 5 and 9 to 10 share effect 3, and slots 6 to 8 use effect 20.
            // GameManager.TextureEffect must therefore hold at least 21 entries at this point.
            worldMiniEffect[0] = GameManager.TextureEffect[3];
            worldMiniEffect[1] = GameManager.TextureEffect[3];
            worldMiniEffect[2] = GameManager.TextureEffect[3];
            worldMiniEffect[3] = GameManager.TextureEffect[3];
            worldMiniEffect[4] = GameManager.TextureEffect[3];
            worldMiniEffect[5] = GameManager.TextureEffect[3];
            worldMiniEffect[6] = GameManager.TextureEffect[20];
            worldMiniEffect[7] = GameManager.TextureEffect[20];
            worldMiniEffect[8] = GameManager.TextureEffect[20];
            worldMiniEffect[9] = GameManager.TextureEffect[3];
            worldMiniEffect[10] = GameManager.TextureEffect[3];

            t2dShip1Right = content.Load<Texture2D>("Textures\\UI\\Ship1Right");
            t2dShip2Right = content.Load<Texture2D>("Textures\\UI\\Ship2Right");
            AlienText = content.Load<Texture2D>("Textures\\UI\\AlienText");
            t2dArrowMenuChoice = content.Load<Texture2D>("Textures\\UI\\ArrowMenuChoice");
            t2dShipChoiceBlockSeizeNeuf = content.Load<Texture2D>("Textures\\UI\\ShipChoiceBlock");
            t2dShipChoiceBlockQuatreTiers = content.Load<Texture2D>("Textures\\UI\\ShipChoiceBlockQuatreTiers");
            t2dShipBack = content.Load<Texture2D>("Textures\\UI\\ShipBack");
            t2dLogo = content.Load<Texture2D>("Textures\\UI\\OverdrivenLogo");
            t2dBackgroundShips = content.Load<Texture2D>("Textures\\UI\\BackgroundMenu");
            // The 4:3 ship background is the same texture object as the normal one, not a separate
            // load.
            t2dBackgroundShipsQuatreTiers = t2dBackgroundShips;

            t2dMenuSlot2 = content.Load<Texture2D>("Textures\\UI\\MenuSlot2");
            t2dMenuSlot3 = content.Load<Texture2D>("Textures\\UI\\MenuSlot3");
            t2dTOMA = content.Load<Texture2D>("Textures\\UI\\BriderelGamestudio");

            //Challenges
            t2dIconEmpty = content.Load<Texture2D>("Textures\\UI\\IconEmpty");
            t2dIconSelector = content.Load<Texture2D>("Textures\\UI\\IconContour");
            t2dOK = content.Load<Texture2D>("Textures\\UI\\OK");
            t2dNotOK = content.Load<Texture2D>("Textures\\UI\\NotOK");

            t2dShiningStars = content.Load<Texture2D>("Textures\\Effects\\ShiningStar");
            t2dArrowDown = content.Load<Texture2D>("Textures\\UI\\ArrowDown");

            t2dMenuBar = content.Load<Texture2D>("Textures\\UI\\MenuBar");
            t2dMenuSlot = content.Load<Texture2D>("Textures\\UI\\MenuSlot");

            //Manic Leaderboard
            t2dLeaderboardsContour = content.Load<Texture2D>("Textures\\UI\\LeaderboardsContour");

            t2dTrait01 = content.Load<Texture2D>("Textures\\UI\\Trait01");
            t2dTrait02 = content.Load<Texture2D>("Textures\\UI\\Trait02");

            t2dEarthBackground = content.Load<Texture2D>("Textures\\UI\\EarthBackground");

            // Three button sets are loaded: X360, standard and PS. refreshControllersPic later
            // chooses between them.
            t2dA_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button");
            t2dB_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
            t2dX_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button");
            t2dY_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");

            t2d1_Button = content.Load<Texture2D>("Textures\\UI\\StandardButtons\\A_Button");
            t2d2_Button = content.Load<Texture2D>("Textures\\UI\\StandardButtons\\B_Button");
            t2d3_Button = content.Load<Texture2D>("Textures\\UI\\StandardButtons\\X_Button");
            t2d4_Button = content.Load<Texture2D>("Textures\\UI\\StandardButtons\\Y_Button");

            t2d_Croix_Button = content.Load<Texture2D>("Textures\\UI\\PS_Buttons\\A_Button");
            t2d_Carre_Button = content.Load<Texture2D>("Textures\\UI\\PS_Buttons\\X_Button");
            t2d_Rond_Button = content.Load<Texture2D>("Textures\\UI\\PS_Buttons\\B_Button");
            t2d_Triangle_Button = content.Load<Texture2D>("Textures\\UI\\PS_Buttons\\Y_Button");

            // The X360 set is the starting choice, so button textures are never null before
            // refreshControllersPic first runs.
            A_Button = t2dA_Button;
            B_Button = t2dB_Button;
            X_Button = t2dX_Button;
            Y_Button = t2dY_Button;

            Contour = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");

            t2dComputerKey = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
            t2dComputerSpaceKey = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerSpaceKey");

            t2dLifeUp = content.Load<Texture2D>("Textures\\Powerups\\1Up");
            t2dPowerUp = content.Load<Texture2D>("Textures\\Powerups\\PowerUp");
            t2dBombs = content.Load<Texture2D>("Textures\\Powerups\\FlashBomb");
            t2dWaves = content.Load<Texture2D>("Textures\\Powerups\\WavesFire");
            t2dQuintFire = content.Load<Texture2D>("Textures\\Powerups\\QuintFire");

            t2dWhiteInterLace = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\GreenInterlaced");
            t2dWorldMiniatureContour = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\Contour");
            // Index 0 holds the locked miniature and indices 1 to 10 hold the world miniatures, so
            // t2WorldMiniMap needs at least 11 slots.
            t2WorldMiniMap[0] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\WorldLock");
            t2WorldMiniMap[1] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World1Mini");
            t2WorldMiniMap[2] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World2Mini");
            t2WorldMiniMap[3] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World3Mini");
            t2WorldMiniMap[4] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World4Mini");
            t2WorldMiniMap[5] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World5Mini");
            t2WorldMiniMap[6] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World6Mini");
            t2WorldMiniMap[7] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World7Mini");
            t2WorldMiniMap[8] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World8Mini");
            t2WorldMiniMap[9] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World9Mini");
            t2WorldMiniMap[10] = content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World10Mini");

            //Things to unlock
            t2dKeySlot = content.Load<Texture2D>("Textures\\Powerups\\BonusLightEffect");
            t2dKey = content.Load<Texture2D>("Textures\\Bonus\\Key");

            //Tips
            t2dTips01 = content.Load<Texture2D>("Textures\\UI\\Tips-Page01");
            t2dTips02 = content.Load<Texture2D>("Textures\\UI\\Tips-Page02");
            t2dTips03 = content.Load<Texture2D>("Textures\\UI\\Tips-Page03");
            t2dTips04 = content.Load<Texture2D>("Textures\\UI\\Tips-Page04");

            // Every pooled star gets the same texture for both of its texture arguments.
            for (int i = 0; i < UserUtilities.MaxElementsLooper; i++)
            {
                ShiningStars[i] = new ShiningStar(t2dShiningStars, t2dShiningStars);
            }

            // Both snapshots hold the same keyboard state, so no key differs between them before
            // the first real update.
            keystate = Keyboard.GetState();
            previousKeystate = keystate;
        }

        /// <summary>
        /// setStrDifficulty_Game met à jour la chaine de caractère s_difficulty correspondante à la difficulté acutelle du GameManager
        /// </summary>
        /// <param name="gameManager">GameManager : le gameManager du jeu</param>
        void setStrDifficulty_Game(GameManager gameManager)
        {
            // Maps the game's current difficulty constant to its localized name. Any other value
            // skips every branch and leaves s_dfficulty as it was.
            if (gameManager.gameMode.difficultyLevel == GameMode.EASY)
            {
                s_dfficulty = Strings.EASY;
            }
            else if (gameManager.gameMode.difficultyLevel == GameMode.NORMAL)
            {
                s_dfficulty = Strings.NORMAL;
            }
            else if (gameManager.gameMode.difficultyLevel == GameMode.HARD)
            {
                s_dfficulty = Strings.HARD;
            }
            else if (gameManager.gameMode.difficultyLevel == GameMode.NIGHTMARE)
            {
                s_dfficulty = Strings.NIGHTMARE;
            }
        }

        /// <summary>
        /// Picks the Manic header text from showScoresForManic; it must be called again after that
        /// flag changes for the text to follow.
        /// </summary>
        void setStr_Manic_ContinuesOrScores()
        {
            if (showScoresForManic)
            {
                s_Manic_ContinuesOrScores = Strings.Scores;
            }
            else
            {
                s_Manic_ContinuesOrScores = Strings.Used_Continues;
            }
        }

        /// <summary>
        /// Re-reads the saved achievement on each call, so the bound can also fall back to 2 if the
        /// entry becomes false.
        /// </summary>
        void setMaxShipChoice(SavesAndAchievements savesAndAchievements)
        {
            if (savesAndAchievements.Achievements[OverdrivenSuccess.VALIANT_KNIGHT] == true)
            {
                maxShipChoice = 3;
            }else{
                maxShipChoice = 2;
            }
        }

        /// <summary>
        /// Same mapping as the GameManager overload, but driven by leaderboardDifficulty for the
        /// leaderboard screens. For example, 3 gives HARD, while 0 or 5 leave the text unchanged.
        /// </summary>
        void setStrDifficulty_Game()
        {
            if (leaderboardDifficulty == 1)
            {
                s_dfficulty = Strings.EASY;
            }
            else if (leaderboardDifficulty == 2)
            {
                s_dfficulty = Strings.NORMAL;
            }
            else if (leaderboardDifficulty == 3)
            {
                s_dfficulty = Strings.HARD;
            }
            else if (leaderboardDifficulty == 4)
            {
                s_dfficulty = Strings.NIGHTMARE;
            }
        }


        /// <summary>
        /// Each call tries to spawn up to two stars, each in the first inactive pool slot found. If
        /// the pool is full, a search ends without activating anything. Neither background being
        /// active spawns nothing.
        /// </summary>
        public void ShineStars()
        {
            if (backgroundManager.StarsBackground.IsActive == true)
            {
                // Random.Next excludes its upper bound, so with GameWidth 1280, x falls between
                // -256 and 1535. The spawn band extends 256 pixels past each side of the screen.
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                // The first star may start up to 320 pixels above the top edge, while the second
                // (y from 0) always starts on screen.
                zY = rndGen.Next(-320, GameState.GameHeight);
                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                {
                    if (ShiningStars[j].IsActive == false)
                    {
                        ShiningStars[j].Activate(zX, zY, ShiningStar.StartType.Speed);
                        break;
                    }
                }
                // Same horizontal band for the second Speed star.
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(0, GameState.GameHeight);
                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                {
                    if (ShiningStars[j].IsActive == false)
                    {
                        ShiningStars[j].Activate(zX, zY, ShiningStar.StartType.Speed);
                        break;
                    }
                }
            }
            else if (backgroundManager.SpaceBackground.IsActive)
            {
                // On the space background, both stars start above the screen: the first at y -512
                // to -257, the second at y -196 to -17. Simple start type is used instead of
                // Speed.
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-512, -256);
                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                {
                    if (ShiningStars[j].IsActive == false)
                    {
                        ShiningStars[j].Activate(zX, zY, ShiningStar.StartType.Simple);
                        break;
                    }
                }
                zX = rndGen.Next(-256, GameState.GameWidth + 256);
                zY = rndGen.Next(-196, -16);
                for (int j = 0; j < UserUtilities.MaxElementsLooper; j++)
                {
                    if (ShiningStars[j].IsActive == false)
                    {
                        ShiningStars[j].Activate(zX, zY, ShiningStar.StartType.Simple);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The bar is centred on its target point because the origin is half the texture size, with
        /// no rotation and a scale of 1.
        /// </summary>
        public void MenuBarDraw(SpriteBatch spriteBatch)
        {
            // Entries past 8 reuse the first positions: Choice 9 draws at vCenterMenuText[1] and
            // Choice 12 at [4]. Choice 1 to 8 indexes the array directly.
            if (Choice > 8)
            {
                spriteBatch.Draw(t2dMenuBar, vCenterMenuText[Choice - 8], t2dMenuBar.Bounds, workingColor, MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2), 1, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(t2dMenuBar, vCenterMenuText[Choice], t2dMenuBar.Bounds, workingColor, MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2), 1, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Choice indexes vArcadeMenuText directly, so it must stay within that array's bounds.
        /// </summary>
        public void MenuBarDrawStoryMenu(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(t2dMenuBar, vArcadeMenuText[Choice], t2dMenuBar.Bounds, workingColor, MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2), 1, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Uses the left-aligned positions of the resolution screen, indexed directly by Choice.
        /// </summary>
        public void MenuBarDrawResolution(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(t2dMenuBar, vLeftMenuText[Choice], t2dMenuBar.Bounds, workingColor, MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2), 1, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Uses the third set of centred positions, indexed directly by Choice.
        /// </summary>
        public void MenuBarDrawChallenges(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(t2dMenuBar, vCenterMenuText3[Choice], t2dMenuBar.Bounds, workingColor, MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2), 1, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Marks player i active, then runs one Update right away. The Color Reflex flag is passed
        /// from the current mode, along with the game size, so the player is positioned before the
        /// next frame.
        /// </summary>
        public void ActivatePlayer(GameManager gameManager, GameTime gameTime, int i)
        {
            gameManager.player[i].IsActive = true;
            gameManager.player[i].Update(gameTime, gameManager.gameMode.current == GameMode.COLOR_REFLEX, GameState.GameWidth, GameState.GameHeight, 0, gameManager.IsManiac, 0);
        }

        /// <summary>
        /// Only player slots 1 to 4 are cleared here, so the player array needs at least five
        /// entries.
        /// </summary>
        void deactivatePlayers(GameManager gameManager)
        {   
            // The manager-wide deactivation runs first; the active and ready flags of each player
            // slot are then cleared explicitly.
            gameManager.DeactivateAll();
            gameManager.player[1].IsActive = false;
            gameManager.player[1].IsReady = false;
            gameManager.player[2].IsActive = false;
            gameManager.player[2].IsReady = false;
            gameManager.player[3].IsActive = false;
            gameManager.player[3].IsReady = false;
            gameManager.player[4].IsActive = false;
            gameManager.player[4].IsReady = false;
        }

        /// <summary>
        /// setResolution initialise le tableau des resolutions supportées par la carte graphique.
        /// </summary>
        /// <param name="gameState">Game State</param>
        /// <param name="graphics">Graphics device manager : graphics</param>
        /// <param name="initSelected">bool : définition si on met à jour le numéro de la résolution actuelle</param>
        /// <param name="gameManager">GameManager : game manager</param>
        void setResolution(GameState gameState, GraphicsDeviceManager graphics, bool initSelected, GameManager gameManager)
        {
            // The list and its count are rebuilt from scratch on every call, so repeated calls do
            // not accumulate duplicates.
            MaxDisplayMode = 0;
            supportedResolutions = new List<Resolution>();

            foreach (DisplayMode mode in displaymodes)
            {
                supportedResolutions.Add(new Resolution(mode.Width, mode.Height));
                MaxDisplayMode++;
                if (initSelected)
                {
                    // The loop keeps going after a match, so if several modes share the game's
                    // size, the last matching index wins. For example, with 800x600, 1024x768 and
                    // 1280x720 at a state of 1024x768, SelectedResolution becomes 1 and
                    // MaxDisplayMode ends at 3.
                    if (gameState.Width == mode.Width && gameState.Height == mode.Height)
                    {
                        SelectedResolution = MaxDisplayMode - 1;
                    }
                }
            }

            MaxChoice = 4;
            for (int i = 0; i < MaxChoice; i++)
            {
                Lines[i].Unselected = Color.White;
                Lines[i].Selected = SelectedColor;
            }
            try
            {
                // The label is "WxH" plus a suffix. Current is added when it equals the game's
                // size; Default is added only otherwise, when it equals the desktop mode.
                Lines[1].Str = supportedResolutions[SelectedResolution].Width.ToString() + "x" + supportedResolutions[SelectedResolution].Height.ToString();
                if (supportedResolutions[SelectedResolution].Width == gameState.Width && supportedResolutions[SelectedResolution].Height == gameState.Height)
                {
                    Lines[1].Str += Strings.Current;
                }
                else if (supportedResolutions[SelectedResolution].Width == GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width && supportedResolutions[SelectedResolution].Height == GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height)
                {
                    Lines[1].Str += Strings.Default;
                }
            }
            catch (Exception eT1)
            {
                eT1.ToString();
                // Reached when SelectedResolution is outside the rebuilt list. The label then
                // falls back to the back buffer's preferred size and shows the offending index.
                Lines[1].Str = graphics.PreferredBackBufferWidth.ToString() + "x" + graphics.PreferredBackBufferHeight.ToString() + " (forced) selected nbr = " + SelectedResolution.ToString();
            }

            // Fullscreen and vsync rows are white when enabled and gray when disabled.
            if (graphics.IsFullScreen)
            {
                Lines[2].Str = Strings.Fullscreen_On;
                Lines[2].Unselected = Color.White;
            }
            else
            {
                Lines[2].Str = Strings.Fullscreen_Off;
                Lines[2].Unselected = Color.Gray;
            }
            if (graphics.SynchronizeWithVerticalRetrace)
            {
                Lines[3].Str = Strings.Vsync_On;
                Lines[3].Unselected = Color.White;
            }
            else
            {
                Lines[3].Str = Strings.Vsync_Off;
                Lines[3].Unselected = Color.Gray;
            }

            // The aspect row is white in both cases; only the text changes.
            if (GameState.ForceQuatreTiers)
            {
                Lines[4].Str = "4:3";
                Lines[4].Unselected = Color.White;
            }
            else
            {
                Lines[4].Str = "16:9";
                Lines[4].Unselected = Color.White;
            }

        }

        /// <summary>
        /// Only controller 1 decides which button set is used for every on-screen prompt.
        /// </summary>
        public void refreshControllersPic()
        {
            // The X360 set gets green, red, blue and yellow contours for A, B, X and Y.
            if (gamePadManager.IsXbox360Controller[1] == true)
            {
                A_Button = t2dA_Button;
                A_Contour_Color = Color.Green;
                B_Button = t2dB_Button;
                B_Contour_Color = Color.Red;
                X_Button = t2dX_Button;
                X_Contour_Color = Color.Blue;
                Y_Button = t2dY_Button;
                Y_Contour_Color = Color.Yellow;
            }
            else
            {
                // With the PS layout, A shows the cross and B the circle, each with its own
                // contour colour.
                if (gamePadManager.PS_Button_Layout)
                {
                    A_Button = t2d_Croix_Button;
                    A_Contour_Color = Color.Blue;
                    B_Button = t2d_Rond_Button;
                    B_Contour_Color = Color.Red;
                    X_Button = t2d_Carre_Button;
                    X_Contour_Color = Color.Pink;
                    Y_Button = t2d_Triangle_Button;
                    Y_Contour_Color = Color.Green;
                }
                else
                {
                    // For the standard set, every contour is gray.
                    A_Button = t2d1_Button;
                    A_Contour_Color = Color.Gray;
                    B_Button = t2d3_Button;
                    B_Contour_Color = Color.Gray;
                    X_Button = t2d2_Button;
                    X_Contour_Color = Color.Gray;
                    Y_Button = t2d4_Button;
                    Y_Contour_Color = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Starts a game in the mode already stored in gameMode.current. A mode not listed here,
        /// such as Color Reflex, starts nothing.
        /// </summary>
        public void startGame(GameManager gameManager)
        {
            if (gameManager.gameMode.current == GameMode.CHALLENGES)
            {
                gameManager.StartNewGame(GameMode.CHALLENGES);
            }
            else if (gameManager.gameMode.current == GameMode.STORY)
            {
                gameManager.StartNewGame(GameMode.STORY);
            }
            else if (gameManager.gameMode.current == GameMode.ARCADE)
            {
                // Arcade, Manic and Boss Rush always begin at world 1. Challenges and Story keep
                // whatever CurrentWorld already holds.
                gameManager.CurrentWorld = 1;
                gameManager.StartNewGame(GameMode.ARCADE);
            }
            else if (gameManager.gameMode.current == GameMode.MANIC)
            {
                gameManager.CurrentWorld = 1;
                gameManager.StartNewGame(GameMode.MANIC);
            }
            else if (gameManager.gameMode.current == GameMode.BOSS_RUSH)
            {
                gameManager.CurrentWorld = 1;
                gameManager.StartNewGame(GameMode.BOSS_RUSH);
            }
        }

    }
}
