/*
 * Holds the shared state of the partial MenuManager class: menu textures, fonts, controller button
 * art, keyboard states, timers and layout positions. The position properties and arrow helpers
 * compute their vectors from GameState.GameWidth and GameState.GameHeight on every call, so they
 * follow the current screen size without being stored. resetWorldText fills the static keyTXT
 * unlock messages, and SetKeyCount turns the saved world keys into the count held in KeyCount and
 * keyCountString.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Nuclex.Input;
using Overdriven_Strings;

namespace Overdriven_Reloaded
{
    public partial class MenuManager
    {
        #region Declaration
        //Textures
        private static Texture2D t2dTOMA;
        private static Texture2D t2dLeaderboardsContour;
        public static Texture2D t2dLogo;
        private static Texture2D t2dArrowMenuChoice;
        private static Texture2D AlienText;
        private static Texture2D t2dMenuSlot2;
        private static Texture2D t2dMenuSlot3;
        private static Texture2D t2dBackgroundShips;
        private static Texture2D t2dBackgroundShipsQuatreTiers;
        private static Texture2D t2dEarthBackground;
        private static Texture2D t2dWorldMiniatureContour;
        private static Texture2D t2dIconEmpty;
        private static Texture2D t2dIconSelector;

        private static Texture2D t2dOK;
        private static Texture2D t2dNotOK;

        private static Texture2D t2dTips01;
        private static Texture2D t2dTips02;
        private static Texture2D t2dTips03;
        private static Texture2D t2dTips04;

        public static SpriteFont StoryModeSpriteFont;
        public static SpriteFont WorldSpriteFont;
        public static SpriteFont tipSpriteFont;

        private static Texture2D t2dWhiteInterLace;
        private Texture2D t2dShiningStars;
        public Texture2D t2dMenuBar;
        public Texture2D t2dMenuSlot;

        public Texture2D t2dTrait01;
        public Texture2D t2dTrait02;

        private static Texture2D t2dKeySlot;
        private static Texture2D t2dKey;
        private static Texture2D t2dWorldMini;

        //Controller Buttons

        public Texture2D A_Button;
        public Texture2D B_Button;
        public Texture2D X_Button;
        public Texture2D Y_Button;

        public Texture2D t2dA_Button;
        public Texture2D t2dB_Button;
        public Texture2D t2dX_Button;
        public Texture2D t2dY_Button;

        public Texture2D t2d1_Button;
        public Texture2D t2d2_Button;
        public Texture2D t2d3_Button;
        public Texture2D t2d4_Button;

        public Texture2D t2d_Croix_Button;
        public Texture2D t2d_Carre_Button;
        public Texture2D t2d_Rond_Button;
        public Texture2D t2d_Triangle_Button;

        private Texture2D t2dArrowDown;
        public Texture2D Contour;

        private Texture2D t2dLifeUp;
        private Texture2D t2dPowerUp;
        private Texture2D t2dBombs;
        private Texture2D t2dWaves;
        private Texture2D t2dQuintFire;

        public Texture2D t2dComputerKey;
        public Texture2D t2dComputerSpaceKey;

        public Texture2D t2dShipBack;

        public Texture2D t2dShip1Right;
        public Texture2D t2dShip2Right;

        private Texture2D t2dShipChoiceBlock;
        private Texture2D t2dShipChoiceBlockSeizeNeuf;
        private Texture2D t2dShipChoiceBlockQuatreTiers;

        //--------------------------------------Keys--------------------------------


        public KeyboardState keystate;
        public KeyboardState previousKeystate;

		//Vars
        public float fBoardUpdateDelayKB;
        public int AugmentBlackBars;
        public static string playerName;
        private int zX, zY;
        private int MaxChoice;

        public bool DemoMode;

        public bool GoExit;

        private float alphamover;
        private float fContourRotation;

        public bool ShowUnloggedProfile;

        private float leaderBoardGetTimer;

        private bool goGetLeaderboard;

        ThunderEffect Thunder;
        #endregion

        /// <summary>
        /// Each contour color is fully opaque: A is green, B is red, X is magenta and Y is yellow.
        /// </summary>
        private Color A_Contour_Color = new Color(0, 255 , 0,255);
        private Color B_Contour_Color = new Color(255, 0 , 0,255);
        private Color X_Contour_Color = new Color(255, 0 , 255,255);
        private Color Y_Contour_Color = new Color(255, 255 , 0,255);

        private int KeyCount = 0;
        
        private DisplayModeCollection displaymodes;

        /// <summary>
        /// Slots 0 and 1 get empty text and slots 2 to 10 get an unlock condition from Strings, so
        /// keyTXT must have at least 11 entries or this throws IndexOutOfRangeException.
        /// </summary>
        public static void resetWorldText()
        {
            keyTXT[0]="";
            keyTXT[1] = "";
            keyTXT[2] = Strings.FINISH_THE_STAGE_1_TO_UNLOCK;
            keyTXT[3] = Strings.FINISH_THE_STAGE_2_TO_UNLOCK;
            keyTXT[4] = Strings._4_ALIEN_ARTIFACTS_TO_UNLOCK;
            keyTXT[5] = Strings._6_ALIEN_ARTIFACTS_TO_UNLOCK;
            keyTXT[6] = Strings._8_ALIEN_ARTIFACTS_TO_UNLOCK;
            keyTXT[7] = Strings._10_ALIEN_ARTIFACTS_TO_UNLOCK;
            keyTXT[8] = Strings.FINISH_THE_STAGE_5_TO_UNLOCK;
            keyTXT[9] = Strings.FINISH_THE_STAGE_8_TO_UNLOCK;
            keyTXT[10] = Strings.FINISH_THE_STAGE_6_TO_UNLOCK;
        }

        /// <summary>
        /// Counts the true entries in WorldKey, so {true, false, true} gives KeyCount 2 and
        /// keyCountString "2". An empty array gives "0", and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void SetKeyCount(SavesAndAchievements savesAndAchievements)
        {
            // The reset comes first so that repeated calls recount the keys instead of adding to
            // the last total.
            KeyCount = 0;
            for (int i = 0; i < savesAndAchievements.WorldKey.Length;i++ )
            {
                if(savesAndAchievements.WorldKey[i])
                {
                    KeyCount++;
                }
            }
            keyCountString = KeyCount.ToString();
        }

        int firstLineCredit;

        public float fGameUpdateDelay;

        int TextsX;

        /// <summary>
        /// The four score positions sit on the top edge at 1/5, 2/5, 3/5 and 4/5 of the width,
        /// using integer division: a width of 1280 gives x = 256, 512, 768 and 1024.
        /// </summary>
        Vector2 vScoreTextLocP1
        {
            
            get
            {
                return new Vector2(GameState.GameWidth / 5, 0);

            }
        }

        Vector2 vScoreTextLocP2
        {
            
            get
            {
                // The multiplication comes before the division, so a width of 1283 gives 2566 / 5
                // = 513 here, while P1 gives 1283 / 5 = 256.
                return new Vector2(2*GameState.GameWidth / 5, 0);

            }
        }

        Vector2 vScoreTextLocP3
        {
            
            get
            {
                return new Vector2(3*GameState.GameWidth / 5, 0);

            }
        }

        Vector2 vScoreTextLocP4
        {
            
            get
            {
                return new Vector2(4*GameState.GameWidth / 5, 0);

            }
        }

        Vector2 vMenuTrait01
        {

            get
            {
                // The y value is the height minus 10 percent, minus a tenth, minus 4 pixels: a
                // height of 720 gives 720 - 72 - 72 - 4 = 572.
                return new Vector2(GameState.GameWidth / 5, GameState.GameHeight - GameState.GameHeight * 10 / 100 - GameState.GameHeight / 10 - 4);

            }
        }

        Vector2 vMenuTrait02
        {

            get
            {
                // At the left edge, a quarter of the way down: a height of 720 gives y = 180.
                return new Vector2(0, GameState.GameHeight / 4);

            }
        }

        public static Vector2 arrowPlaces_init(int i)
        {
            // The step width / 14 is truncated before the product, so a width of 1280 gives a step
            // of 91, and i = 3 gives x = 273 - 96 = 177. For i = 0 or 1 the x value is negative
            // (-96 and -5), which is left of the screen.
            return new Vector2(i * (GameState.GameWidth / 14)-96, 32);
        }

        public static Vector2 arrowPlacesReversed_init(int i)
        {
            // Mirrors the forward arrow position through the screen center. With a 1280 x 720
            // screen and i = 3, the point (177, 32) becomes (1103, 688).
            return new Vector2(GameState.GameWidth-arrowPlaces_init(i).X, GameState.GameHeight - arrowPlaces_init(i).Y);
        }

        int SelectedResolution;
        /// <summary>
        /// Holds the resolution list, and SelectedResolution is the index into it.
        /// </summary>
        List<Resolution> supportedResolutions;
        int screenStraitmover;

        int MaxDisplayMode;

        GamePadManager gamePadManager;

        private MenuBackgroundManager backgroundManager;

        public float DemoVideoTimer;

        public float SessionStartTimer;
	}
}
