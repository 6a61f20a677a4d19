/*
 * Plays the logo splash screen and then hands over to the main title. While IsActive and the
 * global state is the splash state, Update counts updates, plays the sound on the first one and
 * switches to STATE_MAIN_TITLE once the count passes 300. Draw reads the same counter. Below 120
 * it fades the full logo in under smaller logo textures that change every ten counts. From 120
 * onward it draws the full logo with a slight jitter and fades it out from 220. fadeOut advances
 * in Draw, not in Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    public class IntroAnimation
    {

        Texture2D t2dVelriNexLogo;
        Texture2D t2dVelriNexLogo128, t2dVelriNexLogo96, t2dVelriNexLogo64, t2dVelriNexLogo48, t2dVelriNexLogo32, t2dVelriNexLogo16, t2dVelriNexLogo8;
        Texture2D squares;

        SoundEffect IntroSoundEffect;

        #region Changing States
        /// <summary>
        /// Counts Update calls on the splash screen; it drives both the state change and the
        /// picture Draw chooses.
        /// </summary>
        int LogoBidonFrameCounter = 0;
        System.Random rndGen = new System.Random();
        /// <summary>
        /// Amount subtracted from the logo's alpha in the jitter phase.
        /// </summary>
        int fadeOut = 0;
        #endregion

        public bool IsActive = true;

        Vector2 Vect = new Vector2(0, 0);
        /// <summary>
        /// The alpha starts at 0 and Draw overwrites it on every call.
        /// </summary>
        Color color = new Color(255, 255, 255, 0);

        GameState gameState;

        /// <summary>
        /// All textures and the sound are loaded here through the game's ContentManager; loading
        /// throws if an asset cannot be found.
        /// </summary>
        public IntroAnimation(Game game,GameState Gs1)
        {
            ContentManager content = game.Content;
            t2dVelriNexLogo = content.Load<Texture2D>("Textures\\UI\\VelriNexLogo720p");
            t2dVelriNexLogo128 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_128");
            t2dVelriNexLogo96 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_96");
            t2dVelriNexLogo64 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_64");
            t2dVelriNexLogo48 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_48");
            t2dVelriNexLogo32 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_32");
            t2dVelriNexLogo16 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_16");
            t2dVelriNexLogo8 = content.Load<Texture2D>("Textures\\UI\\IntroLogo_8");
            squares = content.Load<Texture2D>("FX\\squares");

            IntroSoundEffect = content.Load<SoundEffect>("Sounds\\logo_ixrovan");
            gameState = Gs1;
        }

        public void Update(Game game, GameTime gameTime, SavesAndAchievements savesAndAchievements, GameManager gameManager, MenuManager menuManager)
        {
            // IsActive stays false once the sequence ends, so a later return to the splash state
            // does not restart it. The state check stops counting while another screen is shown.
            if (IsActive && GameState.State == GameState.STATE_SPLASH_SCREEN_LOGO)
            {
                // The count is checked before it is incremented, so the switch happens on the
                // update after the count reaches 301. At 60 updates a second that is about five
                // seconds.
                if (LogoBidonFrameCounter > 300)
                {
                    GameState.State = GameState.STATE_MAIN_TITLE;
                    gameManager.RefreshControllers();
                    menuManager.refreshControllersPic();
                    IsActive = false;
                }
                else
                {
                    // The sound plays only on the first update, because the counter is never
                    // reset.
                    if (LogoBidonFrameCounter == 0)
                    {
                        IntroSoundEffect.Play();
                    }
                    LogoBidonFrameCounter++;
                }

            }

        }

        public void Draw(SpriteBatch spriteBatch,GraphicsDeviceManager graphics, GameTime gameTime)
        {
            // The screen is cleared to white before either phase draws.
            graphics.GraphicsDevice.Clear(Color.White);
            if (LogoBidonFrameCounter >= 120)
            {
                // fadeOut grows by 2 per Draw from count 220 and stops at 254 after 127 draws,
                // which leaves the alpha at 1 rather than 0.
                if (LogoBidonFrameCounter >= 220 && fadeOut<254)
                {
                    fadeOut += 2;
                }

                spriteBatch.Begin();

                // rndGen.Next(0, 3) adds 0, 1 or 2 pixels on each axis per draw, so the logo
                // jitters slightly around the centre.
                Vect.X = GameState.GameWidth/2 - t2dVelriNexLogo.Width/2 + rndGen.Next(0, 3);
                Vect.Y = GameState.GameHeight/2 - t2dVelriNexLogo.Height / 2 + rndGen.Next(0, 3);
                color.A = (byte)(255-fadeOut);
                spriteBatch.Draw(t2dVelriNexLogo,Vect ,color);
                spriteBatch.End();
                // Returning here skips the sequence of smaller textures below.
                return;
            }

            // Vect is the top-left corner that centres the full logo; the smaller textures are
            // drawn from the same corner.
            Vect.X = GameState.GameWidth / 2 - t2dVelriNexLogo.Width / 2;
            Vect.Y = GameState.GameHeight / 2 - t2dVelriNexLogo.Height / 2;

            spriteBatch.Begin();

            // Below 120 the count doubles as the alpha, so the full logo fades in from 0 to 119
            // beneath the textures drawn on top of it.
            color.A = (byte)LogoBidonFrameCounter;
            spriteBatch.Draw(t2dVelriNexLogo, Vect, color);
            // Each band of ten counts picks one texture, by suffix: 128, 96, 128, 64, 96, 48, 64,
            // 32, 48, 16, 32, then 8 for counts 110 to 119.
            if (LogoBidonFrameCounter < 10)
            {
                spriteBatch.Draw(t2dVelriNexLogo128, Vect, Color.White);
            }
            else
            {
                if (LogoBidonFrameCounter < 20)
                {
                    spriteBatch.Draw(t2dVelriNexLogo96, Vect, Color.White);
                }
                else
                {
                    if (LogoBidonFrameCounter < 30)
                    {
                        spriteBatch.Draw(t2dVelriNexLogo128, Vect, Color.White);
                    }
                    else
                    {
                        if (LogoBidonFrameCounter < 40)
                        {
                            spriteBatch.Draw(t2dVelriNexLogo64, Vect, Color.White);
                        }
                        else
                        {
                            if (LogoBidonFrameCounter < 50)
                            {
                                spriteBatch.Draw(t2dVelriNexLogo96, Vect, Color.White);
                            }
                            else
                            {
                                if (LogoBidonFrameCounter < 60)
                                {
                                    spriteBatch.Draw(t2dVelriNexLogo48, Vect, Color.White);
                                }
                                else
                                {
                                    if (LogoBidonFrameCounter < 70)
                                    {
                                        spriteBatch.Draw(t2dVelriNexLogo64, Vect, Color.White);
                                    }
                                    else
                                    {
                                        if (LogoBidonFrameCounter < 80)
                                        {
                                            spriteBatch.Draw(t2dVelriNexLogo32, Vect, Color.White);
                                        }
                                        else
                                        {
                                            if (LogoBidonFrameCounter < 90)
                                            {
                                                spriteBatch.Draw(t2dVelriNexLogo48, Vect, Color.White);
                                            }
                                            else
                                            {
                                                if (LogoBidonFrameCounter < 100)
                                                {
                                                    spriteBatch.Draw(t2dVelriNexLogo16, Vect, Color.White);
                                                }
                                                else
                                                {
                                                    if (LogoBidonFrameCounter < 110)
                                                    {
                                                        spriteBatch.Draw(t2dVelriNexLogo32, Vect, Color.White);
                                                    }
                                                    else
                                                    {
                                                        if (LogoBidonFrameCounter < 120)
                                                        {
                                                            spriteBatch.Draw(t2dVelriNexLogo8, Vect, Color.White);
                                                        }
                                                        else
                                                        {
                                                            if (LogoBidonFrameCounter < 130)
                                                            {
                                                                spriteBatch.Draw(t2dVelriNexLogo16, Vect, Color.White);
                                                            }
                                                            else
                                                            {
                                                                if (LogoBidonFrameCounter < 140)
                                                                {
                                                                    spriteBatch.Draw(t2dVelriNexLogo8, Vect, Color.White);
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
            spriteBatch.End();
        }
    }
}
