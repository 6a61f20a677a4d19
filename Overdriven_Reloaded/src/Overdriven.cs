/*
 * Runs the game loop: it creates the graphics device and shared pixel textures, loads fonts,
 * textures, sound, menus and the game manager on a background thread, and then drives each
 * subsystem's Update and Draw once loading has finished. The IsLoaded, loadingStarted and
 * loadingCompleted flags split every Update and Draw into a loading path and a running path.
 * Frames are drawn at the fixed game resolution into one shared off-screen target. That target is
 * then scaled, centred with bars, onto the back buffer, using rectangles that setScreenSquares
 * recomputes at the end of each Update. Chromatic split, CRT mask and interlace lines are drawn
 * over the scaled image.
 */
using System;
using System.Threading;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// Derives from the XNA Game class, so the framework calls Initialize once, then Update and
    /// Draw every frame; the constructor only wires up objects that need no graphics device.
    /// </summary>
    public class Overdriven : Game
    {
        private Vector2 centerOfScreen = new Vector2(0, 0);
        private SpriteBatch spriteBatch;
        private SpriteFont LoadingSF = null;
        private SavesAndAchievements savesAndAchievements;
        private SoundManager soundManager;
        /// <summary>
        /// These subsystems are created by LoadGame on the loading thread and are then shared with
        /// GameManager and MenuManager, which receive the same instances.
        /// </summary>
        private FlashEffect FlashBackgroundFX;
        private ThunderEffect Thunder;
        public GameManager gameManager;
        private GameState gameState;
        private IntroAnimation introAnimation;
        private MenuManager menuManager;
        private Texture2D Bezel = null;
        private Texture2D crt = null;
        /// <summary>
        /// Static, so other classes can reach the device manager through Overdriven.graphics; it is
        /// assigned in the constructor.
        /// </summary>
        public static GraphicsDeviceManager graphics;
        private Texture2D loadingCircle = null;
        /// <summary>
        /// Holds one off-screen target at GameWidth x GameHeight that every game, menu and splash
        /// frame is drawn into before being scaled onto the back buffer.
        /// </summary>
        public static RenderTargetBinding[] _myRenderTargetBinding = new RenderTargetBinding[1];
        public static bool DemoMode = false;
        /// <summary>
        /// 1x1 textures that can be stretched over any rectangle and tinted, so solid bars and
        /// lines can be drawn without a dedicated asset.
        /// </summary>
        public static Texture2D t2dWhitePixel;
        public static Texture2D t2dBlackPixel;
        /// <summary>
        /// Source is the full game-resolution area; the GAME target follows
        /// gameManager.ScreenX/ScreenY while the MENU target does not.
        /// </summary>
        private Rectangle finalScreenSquareSource;
        private Rectangle finalScreenSquareTarget_GAME;
        private Rectangle finalScreenSquareTarget_MENU;
        /// <summary>
        /// Holds the whole seconds of total game time as text and is drawn in green at the centre
        /// of the loading screen.
        /// </summary>
        private string strdots = "";
        public GamePadManager gamePadManager;
        /// <summary>
        /// loadingStarted stops a second loader thread from starting, loadingCompleted is set by
        /// that thread once both managers exist, and IsLoaded marks the end of the main-thread
        /// setup that follows.
        /// </summary>
        private bool IsLoaded = false;
        private bool loadingStarted = false;
        private bool loadingCompleted = false;
        private float elapsed;
        private float MilliSecondsElapsed = 0;
        //POLICES
        public static SpriteFont spriteFontLittle;
        /// <summary>
        /// The active fonts used for drawing; they hold nothing until setSpriteFont copies one of
        /// the language sets below into them.
        /// </summary>
        public static SpriteFont spriteFontMenu;
        public static SpriteFont miniSpriteFont;
        public static SpriteFont spriteFontWarning;

        public static SpriteFont spriteFontLittle_US;
        public static SpriteFont spriteFontMenu_US;
        public static SpriteFont miniSpriteFont_US;
        public static SpriteFont spriteFontWarning_US;

        public static SpriteFont spriteFontLittle_ZH;
        public static SpriteFont spriteFontMenu_ZH;
        public static SpriteFont miniSpriteFont_ZH;
        public static SpriteFont spriteFontWarning_ZH;

        /// <summary>
        /// Picks the Chinese font set when the current culture's two-letter language is Chinese,
        /// and the Latin set for every other culture. It only copies references, so initSpriteFont
        /// must have run first or the active fonts stay null.
        /// </summary>
        public static void setSpriteFont()
        {
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "zh" || CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "zh-Hans")
            {
                spriteFontMenu = spriteFontMenu_ZH;
                spriteFontLittle = spriteFontLittle_ZH;
                miniSpriteFont = miniSpriteFont_ZH;
                spriteFontWarning = spriteFontWarning_ZH;
            }
            else
            {
                spriteFontMenu = spriteFontMenu_US;
                spriteFontLittle = spriteFontLittle_US;
                miniSpriteFont = miniSpriteFont_US;
                spriteFontWarning = spriteFontWarning_US;
            }

        }

        /// <summary>
        /// Loads four sizes for each script (24 for menus, 14 little, 10 mini, 48 warnings), so
        /// setSpriteFont can switch sets without loading anything more.
        /// </summary>
        public void initSpriteFont()
        {
            //POLICES CHINOIS

            spriteFontMenu_ZH = Content.Load<SpriteFont>(@"Fonts\Chinese\Font_24");
            spriteFontLittle_ZH = Content.Load<SpriteFont>(@"Fonts\Chinese\Font_14");
            miniSpriteFont_ZH = Content.Load<SpriteFont>(@"Fonts\Chinese\Font_10");
            spriteFontWarning_ZH = Content.Load<SpriteFont>(@"Fonts\Chinese\Font_48");

            //POLICES US
            spriteFontMenu_US = Content.Load<SpriteFont>(@"Fonts\Latin\Font_24");
            spriteFontLittle_US = Content.Load<SpriteFont>(@"Fonts\Latin\Font_14");
            miniSpriteFont_US = Content.Load<SpriteFont>(@"Fonts\Latin\Font_10");
            spriteFontWarning_US = Content.Load<SpriteFont>(@"Fonts\Latin\Font_48"); 

        }

        /// <summary>
        /// Leaves all content and device-dependent work to Initialize and the loading thread,
        /// because the graphics device is not ready yet.
        /// </summary>
        public Overdriven()
            : base()
        {
            // Fixed time step makes the framework call Update at a steady rate, so the per-frame
            // decrements in Draw and the elapsed values passed on below stay regular.
            this.IsFixedTimeStep = true;
            graphics = new GraphicsDeviceManager(this);
            // Makes the localized string resources follow the machine culture, the same culture
            // setSpriteFont uses to choose fonts.
            Overdriven_Strings.Strings.Culture = CultureInfo.CurrentCulture;
            this.Window.Title = "Overdriven Reloaded";
            gameState = new GameState();
            savesAndAchievements = new SavesAndAchievements();
            Overdriven_Reloaded.NetworkServiceWrapper.init();
        }

        /// <summary>
        /// Runs once the device exists: it builds the pixel textures, the sprite batch and the
        /// off-screen target that every later stage needs.
        /// </summary>
        protected override void Initialize()
        {
            finalScreenSquareSource = new Rectangle(0, 0, 0, 0);
            finalScreenSquareTarget_GAME = new Rectangle(0, 0, 0, 0);
            finalScreenSquareTarget_MENU = new Rectangle(0, 0, 0, 0);
            t2dWhitePixel = new Texture2D(Overdriven.graphics.GraphicsDevice, 1, 1);
            Color[] colorData = new Color[1 * 1];
            for (int i = 0; i < colorData.Length; ++i)
                colorData[i] = Color.White;
            t2dWhitePixel.SetData(colorData);

            t2dBlackPixel = new Texture2D(Overdriven.graphics.GraphicsDevice, 1, 1);
            Color[] colorData2 = new Color[1 * 1];
            for (int i = 0; i < colorData2.Length; ++i)
                colorData2[i] = Color.Black;
            t2dBlackPixel.SetData(colorData2);
            // Replaces the content manager with one rooted at the "Content" folder, so asset paths
            // such as Fonts\Latin\Font_24 resolve under that folder.
            Content = new ContentManager(Services, "Content");
            

            spriteBatch = new SpriteBatch(Overdriven.graphics.GraphicsDevice);
            // The target size comes from GameState.GameWidth and GameHeight, so all later drawing
            // happens at game resolution whatever the window size.
            _myRenderTargetBinding[0] = new RenderTargetBinding(new RenderTarget2D(Overdriven.graphics.GraphicsDevice, GameState.GameWidth, GameState.GameHeight));

            gamePadManager = new GamePadManager(this);
            // base.Initialize calls LoadContent, which is empty here, because loading happens
            // later in LoadGame on its own thread.
            base.Initialize();
        }

        /// <summary>
        /// Tries the full culture name first, then the two-letter language. For example, with en-US
        /// it tries "asset.en-US", then "asset.en", and falls back to the plain asset name when
        /// neither exists.
        /// </summary>
        private T LoadLocalizedAsset<T>(string assetName)
        {
            foreach (
                var localizedAssetName in new[]
        {CultureInfo.CurrentCulture.Name, CultureInfo.CurrentCulture.TwoLetterISOLanguageName})
            {
                string name = assetName + "." + localizedAssetName;
                try
                {
                    return Content.Load<T>(name);
                }
                catch (ContentLoadException)
                {
                    // A missing localized variant is expected, so the exception only moves on to
                    // the next, more general name.
                    continue;
                }
            }

            return Content.Load<T>(assetName);
        }

        protected override void LoadContent()
        {
            
        }


        /// <summary>
        /// Kept static so the loader thread started from Update stays referenced while it runs.
        /// </summary>
        private static Thread loadingThread = null;
        /// <summary>
        /// Runs on the loader thread. Fonts come first so LoadingSF is set and the loading screen
        /// can show text while the rest loads. Every object is created only when still null.
        /// loadingCompleted becomes true only if both MenuManager and GameManager were built
        /// without an exception.
        /// </summary>
        private void LoadGame()
        {
            loadingCircle = Content.Load<Texture2D>(@"Textures\UI\LoadingCircle");
            initSpriteFont();
            setSpriteFont();
            // Draw tests LoadingSF for null before writing text, so the spinner and loading text
            // show only from this point.
            LoadingSF = spriteFontMenu;
            if (Bezel == null)
            {
                Bezel = Content.Load<Texture2D>(@"Textures\UI\Bezel");
            }
            if (crt == null)
            {
                crt = Content.Load<Texture2D>(@"Textures\UI\crt");
            }
            if (soundManager == null)
            {
                soundManager = new SoundManager(this);
            }
            if (FlashBackgroundFX == null)
            {
                FlashBackgroundFX = new FlashEffect(this);
            }

            if (Thunder == null)
            {
                Thunder = new ThunderEffect(t2dWhitePixel, t2dBlackPixel, Content.Load<Texture2D>(@"Textures\Effects\Thunder"));
            }
            if (introAnimation == null)
            {
                introAnimation = new IntroAnimation(this,gameState);
            }
            if (menuManager == null)
            {
                try
                {
                    menuManager = new MenuManager(this, graphics, gamePadManager, Thunder);
                    if (gameManager == null)
                    {
                        // GameManager is handed the menu manager and the shared effects, so it is
                        // built after them, inside the same try.
                        gameManager = new GameManager(this, gamePadManager, gameState, soundManager, savesAndAchievements, menuManager, FlashBackgroundFX, Thunder,graphics);
                    }
                    loadingCompleted = true;
                }
                catch (Exception)
                {
                    // Any exception while building either manager sets this state; Draw then shows
                    // the start-from-Steam message instead of the spinner.
                    GameState.State = GameState.STATE_NOT_LAUNCHED_FROM_STEAM;
                }
            }
            if (GameState.State == GameState.STATE_NOT_LAUNCHED_FROM_STEAM)
            {
                // Keeps the message on screen for three seconds before the game exits; this sleep
                // blocks the loader thread, not the thread running Update and Draw.
                Thread.Sleep(3000);
                Exit();
            }
            
        }

        /// <summary>
        /// Before loading completes, Update only starts the loader once and polls its flag. After
        /// that it advances every subsystem in a fixed order, then refreshes the screen rectangles
        /// that Draw will use.
        /// </summary>
        protected override void Update(GameTime gameTime)
        { 
            if (!IsLoaded)
            {
                if (!loadingStarted)
                {
                    loadingStarted = true;
                    loadingThread = new Thread(new ThreadStart(LoadGame));
                    loadingThread.Start();
                    
                }

                // The steps below run once, on the main thread, after the loader has set the flag:
                // they restore DLC checks, saved game state, settings and controller mapping
                // before the screen is configured.
                if (loadingCompleted)
                {
                    gameManager.RefreshControllers();
                    gameManager.InitBosses();
                    savesAndAchievements.testDLC1(Content);
                    savesAndAchievements.testDLC2(Content);
                    savesAndAchievements.LoadGameState(gameManager, gameState, soundManager);
                    savesAndAchievements.LoadSettings(gameManager, gameState, soundManager);
                    savesAndAchievements.LoadControllersMapping(gamePadManager);
                    gameManager.setWorldsOrder();
                    gameState.SetScreen(graphics, savesAndAchievements);

                    // The render target is rebuilt after SetScreen has applied the saved screen
                    // settings.
                    GameState.setNewRenderTarget(graphics);
                    GameState.State = GameState.STATE_IN_GAME;
                    // A boss-rush game is started with the player at index 1 made ready and
                    // active. Music is then stopped, the state moves to the splash logo, and
                    // everything is deactivated and the player flags cleared, so play begins at
                    // the splash screen.
                    gameManager.StartNewGame(GameMode.BOSS_RUSH);
                    gameManager.lensFlare.Activate(true);
                    
                    gameManager.InitBosses();
                    gameManager.player[1].IsReady = true;
                    gameManager.player[1].IsActive = true;
                    soundManager.StopMusic();
                    GameState.State = GameState.STATE_SPLASH_SCREEN_LOGO;
                    
                    gameManager.DeactivateAll();
                    gameManager.player[1].IsReady = false;
                    gameManager.player[1].IsActive = false;
                    // Setting this last means the next Update and Draw take the running path, with
                    // every object above already built.
                    IsLoaded = true;

                }
                strdots = gameTime.TotalGameTime.Seconds.ToString();
            }


            else if (IsLoaded)
            {
                // elapsed is in seconds as a float, while MilliSecondsElapsed holds only the
                // millisecond component of the elapsed time.
                elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                MilliSecondsElapsed = gameTime.ElapsedGameTime.Milliseconds;
                // Per-frame sound flags are reset before any subsystem updates and cleared again
                // by ResetAllBool at the end, so each frame starts with fresh flags.
                soundManager.resetInstantBool();
                gamePadManager.Update(this, gameManager, gameTime);
                gameManager.Update(gameTime, elapsed, MilliSecondsElapsed);
                
                introAnimation.Update(this, gameTime, savesAndAchievements, gameManager, menuManager);
                soundManager.MusicUpdate(gameState, menuManager, gameManager);
                menuManager.Update(this, gameTime, soundManager, savesAndAchievements, gameState, gameManager, FlashBackgroundFX, graphics, elapsed);
                FlashBackgroundFX.Update();
                Thunder.Update();
                soundManager.ResetAllBool();
                if (DemoMode)
                {
                    menuManager.DemoMode = DemoMode;
                    gameManager.DemoMode = DemoMode;
                }
                else
                {
                    menuManager.DemoMode = DemoMode;
                    gameManager.DemoMode = DemoMode;
                }           
                // Runs after gameManager.Update, so the GAME rectangle uses this frame's ScreenX
                // and ScreenY offsets when Draw runs.
                setScreenSquares();
            }
            base.Update(gameTime);
        }
        
        /// <summary>
        /// Scratch values for setScreenSquares, kept as fields and overwritten on every call.
        /// </summary>
        double ratioX, ratioY, ratio;  //calcul des dimensions de l'écran à partir des dimensions préfterées.
        int newHeight, newWidth, posX, posY;
        int DisplayWidth, DisplayHeight;
        
        /// <summary>
        /// Scales the game image by the smaller of the two axis ratios so it fits the display
        /// without distortion, and centres it. For example, with a 1280x720 game on a 1920x1200
        /// window, ratioX = 1.5 and ratioY ≈ 1.667, so ratio = 1.5, the image is 1920x1080, posX =
        /// 0 and posY = 60.
        /// </summary>
        private void setScreenSquares()
        {
            finalScreenSquareSource.X = 0;
            finalScreenSquareSource.Y = 0;
            finalScreenSquareSource.Width = GameState.GameWidth;
            finalScreenSquareSource.Height = GameState.GameHeight;
            
            // In full screen the preferred back-buffer size is used; in a window the client area
            // is used, so resizing the window changes the scale.
            if (graphics.IsFullScreen)
            {
                DisplayWidth = graphics.PreferredBackBufferWidth;
                DisplayHeight = graphics.PreferredBackBufferHeight;
            }
            else
            {
                DisplayWidth = Window.ClientBounds.Width;
                DisplayHeight = Window.ClientBounds.Height;
            }

            ratioX = (double)DisplayWidth / (double)GameState.GameWidth;
            ratioY = (double)DisplayHeight / (double)GameState.GameHeight;
            ratio = (ratioX < ratioY ? ratioX : ratioY);

            newHeight = Convert.ToInt32(GameState.GameHeight * ratio);
            newWidth = Convert.ToInt32(GameState.GameWidth * ratio);

            posX = Convert.ToInt32((DisplayWidth - (GameState.GameWidth * ratio)) / 2);
            posY = Convert.ToInt32((DisplayHeight - (GameState.GameHeight * ratio)) / 2);
            // Only the GAME rectangle gets gameManager's screen offset; menus are always drawn at
            // the centred position.
            finalScreenSquareTarget_GAME.X = posX + gameManager.ScreenX;
            finalScreenSquareTarget_GAME.Y = posY + gameManager.ScreenY;
            finalScreenSquareTarget_GAME.Width = newWidth;
            finalScreenSquareTarget_GAME.Height = newHeight;

            finalScreenSquareTarget_MENU.X = posX;
            finalScreenSquareTarget_MENU.Y = posY;
            finalScreenSquareTarget_MENU.Width = newWidth;
            finalScreenSquareTarget_MENU.Height = newHeight;
        }

        /// <summary>
        /// A single colour value reused for each tinted pass instead of building a new one per
        /// draw.
        /// </summary>
        Color drawerColor = new Color(0, 0, 0, 0);
        /// <summary>
        /// Must be called while the sprite batch is open. It restarts the batch in additive mode
        /// and draws the frame twice, once red and once green. For example, with ChromaticRed =
        /// 0.5, R and A are 127 and X moves by -3 + (int)(-1.5) = -4. With ChromaticGreen = 0.5, X
        /// then moves by +4, back to where it started.
        /// </summary>
        private void DrawChromaticEffect()
        {
            if (gameManager.ChromaticIncident)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                drawerColor.R = (Byte)((Byte)(gameManager.ChromaticRed * 255.0f));
                drawerColor.G = (byte)0;
                drawerColor.B = (byte)0;
                drawerColor.A = (Byte)((Byte)(gameManager.ChromaticRed * 255.0f));
                // Values above 1 give products over 255, so R and A are forced to 255 after the
                // byte cast.
                if (gameManager.ChromaticRed * 255.0f > 255f)
                {
                    drawerColor.R = (byte)255;
                    drawerColor.A = (byte)255;
                }
                // The shifted X stays in finalScreenSquareTarget_GAME for the rest of this Draw,
                // so drawTvMask places its images at the shifted position; setScreenSquares resets
                // it in the next Update.
                finalScreenSquareTarget_GAME.X = finalScreenSquareTarget_GAME.X - 3 + (int)(-gameManager.ChromaticRed * 3);
                spriteBatch.Draw((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget, finalScreenSquareTarget_GAME, drawerColor);


                drawerColor.R = (byte)0;
                drawerColor.G = (Byte)((Byte)(gameManager.ChromaticGreen * 255.0f));
                drawerColor.B = (byte)0;
                drawerColor.A = (Byte)((Byte)(gameManager.ChromaticGreen * 255.0f));
                if (gameManager.ChromaticGreen * 255.0f > 255f)
                {
                    drawerColor.G = (byte)255;
                    drawerColor.A = (byte)255;
                }
                finalScreenSquareTarget_GAME.X = finalScreenSquareTarget_GAME.X + 3 + (int)(gameManager.ChromaticGreen * 3);
                spriteBatch.Draw((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget, finalScreenSquareTarget_GAME, drawerColor);
                spriteBatch.End();
                // Reopens the batch with default settings so the caller's later draws and its
                // final End still match an open batch.
                spriteBatch.Begin();
            }
        
        }

        bool DrawLine = false;
        /// <summary>
        /// Draws a dark one-pixel line on every second row across the back buffer. DrawLine starts
        /// false, so rows 2, 4, 6 and so on get lines; alpha is 33 per interlace level, which gives
        /// 99 at level 3.
        /// </summary>
        private void drawInterlaces()
        {
            if (gameManager.EnableInterlace)
            {
                DrawLine = false;
                for (int j = 1; j <= graphics.PreferredBackBufferHeight; j++)
                {
                    if (DrawLine)
                    {
                        spriteBatch.Draw(t2dWhitePixel, new Microsoft.Xna.Framework.Rectangle(0, j, graphics.PreferredBackBufferWidth, 1), new Color(0, 0, 0, 33 * gameManager.InterlacesLevel));
                        DrawLine = false;
                    }
                    else
                    {
                        DrawLine = true;
                    }
                }
            }
        }

        /// <summary>
        /// The CRT texture is added additively with a dim tint so it only brightens, then the batch
        /// is restarted with default blending so the bezel is drawn opaque over the same rectangle.
        /// </summary>
        private void drawTvMask()
        {
            if (gameManager.tvMask)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                spriteBatch.Draw(crt, finalScreenSquareTarget_GAME, new Color(100, 100, 100, 20));
                spriteBatch.End();
                spriteBatch.Begin();
                spriteBatch.Draw(Bezel, finalScreenSquareTarget_GAME, Color.White);
            }
        }

        /// <summary>
        /// Places four bars around the given rectangle. The left and up bars start 6 pixels above
        /// and to the left of its corner, the right bar's X is the rectangle's width plus 6, the
        /// down bar starts at its bottom edge, and the up and down bars are 12 pixels wider than
        /// it.
        /// </summary>
        private void setBlackbars(Rectangle finalSquareMenu)
        { 
            blackBarLeft.X = finalSquareMenu.X- 6;
            blackBarLeft.Y = finalSquareMenu.Y - 6;
            blackBarLeft.Height = finalSquareMenu.Bottom + 12;

            blackBarRight.X = finalSquareMenu.Width + 6;
            blackBarRight.Y = finalSquareMenu.Y - 6;
            blackBarRight.Height = finalSquareMenu.Bottom + 12;

            blackBarUp.X = finalSquareMenu.X - 6;
            blackBarUp.Y = finalSquareMenu.Y - 6;
            blackBarUp.Width = finalSquareMenu.Width + 12;
            blackBarDown.X = finalSquareMenu.X - 6;
            blackBarDown.Y = finalSquareMenu.Bottom;
            blackBarDown.Width = finalSquareMenu.Width + 12;

        }
        /// <summary>
        /// The fixed 6-pixel thickness is set here; setBlackbars writes only position and length.
        /// </summary>
        Rectangle blackBarLeft = new Rectangle(0, 0, 6, 0);
        Rectangle blackBarRight = new Rectangle(0, 0, 6, 0);
        Rectangle blackBarDown = new Rectangle(0, 0, 0, 6);
        Rectangle blackBarUp = new Rectangle(0, 0, 0, 6);

        /// <summary>
        /// Loading-screen animation state, advanced once per Draw call instead of by elapsed time.
        /// </summary>
        private int rotation = 0;
        private int rotationSpeed = 2;
        private float squareScale = 1.50f;
        private float squareScale2 = 2;
        private float squareScale3 = 2.5f;
        /// <summary>
        /// Every frame first targets the back buffer and clears it to black. While loading, it
        /// draws either the Steam message or the spinner. Once loaded, the current state picks the
        /// splash, game or menu path; each draws into the off-screen target and then scales that
        /// image onto the back buffer.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.SetRenderTarget(null);
            graphics.GraphicsDevice.Clear(Color.Black);
            if (!IsLoaded)
            {
                spriteBatch.Begin();
                if (GameState.State == GameState.STATE_NOT_LAUNCHED_FROM_STEAM)
                {
                    spriteBatch.DrawString(LoadingSF, Overdriven_Strings.Strings.Please_Start_From_The_Steam_Client, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2+20), Color.White, 0f, new Vector2((LoadingSF.MeasureString(Overdriven_Strings.Strings.Please_Start_From_The_Steam_Client).X / 2), (LoadingSF.MeasureString(Overdriven_Strings.Strings.Please_Start_From_The_Steam_Client).Y / 2)), 0.5f, SpriteEffects.None, 0f);
                }
                else
                {
                    // The spin speed doubles each time a full turn passes 360 while it is below
                    // 20: 2, 4, 8, 16, then it stays at 32.
                    rotation = rotation + rotationSpeed;
                    if (rotation > 360)
                    {
                        rotation = 0;
                        if (rotationSpeed < 20)
                        {
                            rotationSpeed = rotationSpeed * 2;
                        }
                    }
                    if (LoadingSF != null)
                    {
                        if (loadingCircle != null)
                        {
                            // The angle is doubled in radians, so the circle turns twice as fast
                            // as the rotation counter suggests.
                            spriteBatch.Draw(loadingCircle, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), loadingCircle.Bounds, Color.White, MathHelper.ToRadians((float)rotation) * 2, new Vector2(loadingCircle.Width / 2, loadingCircle.Height / 2), squareScale, SpriteEffects.None, 0f);
    
                        }
                        if (MenuManager.t2dLogo != null)
                        {
                            // Once the logo texture exists, the circle shrinks by 0.01 per frame
                            // down to 0.5; before that it grows back toward 1.5.
                            if (squareScale > 0.5f)
                            {
                                squareScale = squareScale - 0.01f;
                            }
                            spriteBatch.Draw(MenuManager.t2dLogo, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 4), MenuManager.t2dLogo.Bounds, Color.White, 0, new Vector2(MenuManager.t2dLogo.Width / 2, MenuManager.t2dLogo.Height / 2), 0.75f, SpriteEffects.None, 0f);
                        }
                        else if (squareScale < 1.5f)
                        {
                            squareScale = squareScale + 0.01f;
                        }
                        spriteBatch.DrawString(LoadingSF, Overdriven_Strings.Strings.Loading, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight * 3 / 4), Color.White, 0f, new Vector2((LoadingSF.MeasureString(Overdriven_Strings.Strings.Loading).X / 2), (LoadingSF.MeasureString(Overdriven_Strings.Strings.Loading).Y / 2)), 1f, SpriteEffects.None, 0f);
                        spriteBatch.DrawString(LoadingSF, strdots, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), Color.Green, 0f, new Vector2(LoadingSF.MeasureString(strdots).X / 2, LoadingSF.MeasureString(strdots).Y / 2), 0.75f, SpriteEffects.None, 0f);
                    }
                }
                spriteBatch.End();
            }
            else if (IsLoaded)
            {
                if (GameState.State == GameState.STATE_SPLASH_SCREEN_LOGO)
                {
                    // The splash is drawn at game resolution into the off-screen target, and the
                    // back buffer is cleared to white so any area left uncovered around the scaled
                    // image shows white.
                    graphics.GraphicsDevice.SetRenderTargets(_myRenderTargetBinding);
                    introAnimation.Draw(spriteBatch, graphics, gameTime);
                    graphics.GraphicsDevice.SetRenderTarget(null);
                    graphics.GraphicsDevice.Clear(Color.White);
                    spriteBatch.Begin();
                    spriteBatch.Draw((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget, finalScreenSquareTarget_GAME, Color.White);
                    spriteBatch.End();
                }
                else if(GameState.State == GameState.STATE_IN_GAME || GameState.State == GameState.STATE_GAME_OVER || GameState.State == GameState.STATE_STAGE_CLEAR || GameState.State == GameState.STATE_EDITOR)
                {
                    try
                    {
                        graphics.GraphicsDevice.SetRenderTargets(_myRenderTargetBinding);
                        graphics.GraphicsDevice.Clear(Color.Black);
                        // The target is passed in so GameManager can draw its own effects into the
                        // same off-screen surface.
                        gameManager.Draw(this, spriteBatch, gameTime, (RenderTarget2D)Overdriven._myRenderTargetBinding[0].RenderTarget);
                        gameManager.DrawUIElements(this, spriteBatch, gameTime);
                        graphics.GraphicsDevice.SetRenderTarget(null);
                        graphics.GraphicsDevice.Clear(Color.Black);
                        spriteBatch.Begin();
                        // Uses the GAME rectangle, so the image follows gameManager's screen
                        // offset.
                        spriteBatch.Draw((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget, finalScreenSquareTarget_GAME, Color.White);
                        
                        DrawChromaticEffect();
               
                        DrawLoadingPicto();
                        drawTvMask();
                        drawInterlaces();
                        // The bars are drawn last so they cover anything the effects draw past the
                        // image edges.
                        spriteBatch.Draw(t2dWhitePixel, blackBarLeft, Color.Black);
                        spriteBatch.Draw(t2dWhitePixel, blackBarRight, Color.Black);
                        spriteBatch.Draw(t2dWhitePixel, blackBarUp, Color.Black);
                        spriteBatch.Draw(t2dWhitePixel, blackBarDown, Color.Black);
                        spriteBatch.End();
                    }
                    catch (Exception)
                    { }
                }
                else
                {
                    // Every other state is treated as a menu, drawn through MenuManager and placed
                    // with the MENU rectangle, which has no screen offset.
                    try
                    {
                        graphics.GraphicsDevice.SetRenderTargets(_myRenderTargetBinding);
                        graphics.GraphicsDevice.Clear(Color.Black);
                        menuManager.DrawMenus(this,graphics,spriteBatch, gameTime, gameState, savesAndAchievements, gameManager, soundManager); 
                        graphics.GraphicsDevice.SetRenderTarget(null);
                        graphics.GraphicsDevice.Clear(Color.Black);
                        spriteBatch.Begin();
                        spriteBatch.Draw((Texture2D)Overdriven._myRenderTargetBinding[0].RenderTarget, finalScreenSquareTarget_MENU, Color.White);
                        DrawLoadingPicto();
                        drawTvMask();
                        drawInterlaces();
                        spriteBatch.End();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            base.Draw(gameTime);
        }
        /// <summary>
        /// Called with the sprite batch open after the scaled frame is drawn, in both the game and
        /// menu paths.
        /// </summary>
        public void DrawLoadingPicto()
        { }
    }
}
