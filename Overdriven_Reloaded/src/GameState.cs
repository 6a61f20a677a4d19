/*
 * Keeps global game state as static integer codes, together with the screen and back-buffer
 * settings. State is one static value that other code reads and writes, and RESET_STATE sets it to
 * STATE_NOT_CONNECTED. Instance members track window size, full screen and vsync and push them to
 * the GraphicsDeviceManager, and every such change ends with ApplyChanges. Static switchFormat and
 * setNewRenderTarget choose between a 1152×864 and a 1600×900 logical resolution, replace the
 * render target in Overdriven._myRenderTargetBinding[0], and then call MenuManager.setVectorText.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Overdriven_Reloaded
{
    public class GameState
    {
	#region STATES
	    //GAME_STATE
	    public static int STATE_SPLASH_SCREEN_LOGO = 0;
	    /// <summary>
	    /// The codes are mutable statics and not consts, so any code can reassign them. They must
	    /// stay distinct because State is compared against them, and no code here uses 24 or 25.
	    /// </summary>
	    public static int STATE_IN_GAME = 1;
	    public static int STATE_STAGE_CLEAR = 2;
	    public static int STATE_GAME_OVER = 3;
	    public static int STATE_EDITOR = 4;
	    public static int STATE_MAIN_TITLE = 5;
	    public static int STATE_UNLOGGED = 6;

	    public static int STATE_PAUSE = 7;
	    public static int STATE_INTRO = 8;
	    public static int STATE_SOUNDTRACKS_MENU = 9;
	    public static int STATE_DEMO_VIDEO = 10;
	    public static int STATE_END_GAME = 11;
	    public static int STATE_OPTIONS = 12;
	    public static int STATE_MAIN_MENU = 13;
	    public static int STATE_ARTWORK_SCREEN = 14;
	    public static int STATE_CREDITS_SOLO = 15;
	    public static int STATE_HIGHSCORES = 16;
	    public static int STATE_TIPS = 17;
	    public static int STATE_DEMO_BUY_SCREEN = 18;

	    public static int STATE_SHIP_CHOICE = 19;
	    public static int STATE_ACHIEVEMENTS = 20;
	    public static int STATE_START_GAME_MENU = 21;
	    public static int STATE_CHALLENGES = 22;
        public static int STATE_MINIGAMES_MENU = 23;
        public static int STATE_STORY_GAME_MENU = 26;
        public static int STATE_CONTROLLER_SCREEN = 27;
        public static int STATE_XBOX360_CONTROLS = 28;
        public static int STATE_SCREEN_RESOLUTIONS = 29;
        public static int STATE_ONLINE_GAME = 30;
        public static int STATE_SHOP = 31;
        public static int STATE_WORLD_CREATOR_MENU = 32;
        public static int STATE_SURVIVOR_GAME_MENU = 33;
        public static int STATE_MUSIC_GAME_MENU = 34;
        public static int STATE_VIDEO = 35;
        public static int STATE_AUDIO = 36;

        public static int STATE_COLOR_REFLEX_1 = 37;
        public static int STATE_COLOR_REFLEX_2 = 38;
        public static int STATE_COLOR_REFLEX_3 = 39;
        public static int STATE_COLOR_REFLEX_4 = 40;
        public static int STATE_COLOR_REFLEX_5 = 41;
        public static int STATE_COLOR_REFLEX_6 = 42;
        public static int STATE_CREDITS_END_GAME = 43;

        public static int STATE_NOT_LAUNCHED_FROM_STEAM = 44;
        public static int STATE_INTERFACE_OPTIONS = 45;
        public static int STATE_CONTROLLER_SETUP = 46;

        public static int STATE_NOT_CONNECTED = 47;

  	      public static int STATE_CONNECTING = 48;
        public static int STATE_PLEASE_RESTART = 49;
        public static int STATE_DELETE_SAVES = 50;
	    public static int STATE_SAVES_DELETED = 51;
	    public static int STATE_LOADING_SAVES = 52;

      //UPDATABLE STATE !!
	    //GAME_STATE CHANGEABLE
        public static int State = STATE_SPLASH_SCREEN_LOGO;

	#endregion

	#region SCREEN_SIZE
	    public static void RESET_STATE() { State = STATE_NOT_CONNECTED; }
	    public static int GameWidth = 1600;
	    public static int GameHeight = 900;
	    /// <summary>
	    /// Both stay 0 until setNewRenderTarget runs.
	    /// </summary>
	    public static  int CAMERA_MIN;
        public static int CAMERA_MAX;
        /// <summary>
        /// Evaluates to 1152 + 640 = 1792.
        /// </summary>
        public static int iPlayTotalArea = 1152 + 20 * 32; //OLD VERSION 4/3 Screen
        public static bool ForceQuatreTiers = false;
        public int Width;
        public int Height;
        public bool IsFullScreen = true;
	    public bool preferredMultiSampling = true;
	    public bool VSync = true;

	    public void switchMutliSampling(GraphicsDeviceManager graphics)
	    {
		    graphics.ApplyChanges();
	    }
	    /// <summary>
	    /// Applies the saved resolution together with the current VSync and IsFullScreen fields, so
	    /// those fields must be set before this call.
	    /// </summary>
	    public void SetScreen(GraphicsDeviceManager graphics, SavesAndAchievements savesAndAchievements)
	    {
		    Width = savesAndAchievements.GameWidth;
		    Height = savesAndAchievements.GameHeight;

		    graphics.PreferredBackBufferWidth = Width;
		    graphics.PreferredBackBufferHeight =  Height; 
		    graphics.SynchronizeWithVerticalRetrace = VSync;
		    graphics.IsFullScreen = IsFullScreen;
		    graphics.ApplyChanges();
	    }
	    public void ChangeScreen(GraphicsDeviceManager graphics)
	    {
		    if (IsFullScreen)
			    IsFullScreen = false;
		    else
			    IsFullScreen = true;
            		    	    
		    graphics.IsFullScreen = IsFullScreen;
		    graphics.ApplyChanges();
	    }
	    public void SwitchVsync(GraphicsDeviceManager graphics)
	    {
		    VSync = !VSync;
		    graphics.SynchronizeWithVerticalRetrace = VSync;
		    graphics.ApplyChanges();
	    }
     
	    public void SizeScreenToDefault(GraphicsDeviceManager graphics)
	    {
            // Uses the desktop mode of the default adapter, and Width and Height are copied so
            // this object reports the size in use.
            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;        

            Width = graphics.PreferredBackBufferWidth;
            Height = graphics.PreferredBackBufferHeight;
          
            //Hard Trick to Force Game to show in grey
            	graphics.ToggleFullScreen(); 
            graphics.ApplyChanges();
            graphics.ToggleFullScreen(); 
            graphics.ApplyChanges();
	      }

        public static void switchFormat(GraphicsDeviceManager graphics)
        {
            // Flips between the 4:3 and the wide logical size and rebuilds the render target to
            // match.
            ForceQuatreTiers = !ForceQuatreTiers;
            setNewRenderTarget(graphics);
        }

        public static void setNewRenderTarget(GraphicsDeviceManager graphics)
        {
            // 4:3 mode widens the camera range to -543..95, while the wide mode uses -95..95. Each
            // call creates a new RenderTarget2D of exactly GameWidth × GameHeight in binding slot
            // 0.
            if (ForceQuatreTiers)
            {
                //OLD FORMAT!!!
                GameWidth = 1152;
                GameHeight = 864;
                CAMERA_MAX = 95;
                CAMERA_MIN = -543;
                Overdriven._myRenderTargetBinding[0] = new RenderTargetBinding(new RenderTarget2D(graphics.GraphicsDevice, 1152, 864));
            }
            else
            {
                //SUPER EXTRA WIDTH YAAAA
                GameWidth = 1600;
                GameHeight = 900;
                CAMERA_MAX = 95;
                CAMERA_MIN = -95;
                Overdriven._myRenderTargetBinding[0] = new RenderTargetBinding(new RenderTarget2D(graphics.GraphicsDevice, 1600, 900));
            }

            // This has to stay after the GameWidth and GameHeight assignments so that menu text is
            // laid out for the new size.
            MenuManager.setVectorText();
        }

	#endregion

	    /// <summary>
	    /// Same double toggle as SizeScreenToDefault, with a size the caller chooses. The
	    /// IsFullScreen field is left unchanged.
	    /// </summary>
	    public void SizeScreenResolution(GraphicsDeviceManager graphics, int iWidth, int iHeight)
	    {
		    Width = iWidth;
		    Height = iHeight;
		    
		    graphics.PreferredBackBufferWidth = iWidth;
            		graphics.PreferredBackBufferHeight = iHeight;
            		
		    //Hard Trick to Force Game to show in grey
		    graphics.ToggleFullScreen(); 
            		graphics.ApplyChanges();
		    graphics.ToggleFullScreen(); 
            		graphics.ApplyChanges();
	    }
    }
}
