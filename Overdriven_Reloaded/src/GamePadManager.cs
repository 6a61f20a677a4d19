/*
 * Tracks four player slots (indices 1–4) of game pads on top of a Nuclex InputManager that exposes
 * eight pad handles, and answers per-slot "is this button held" queries. The constructor and
 * reinit fetch all eight handles into AllPads and the first four into gamePad, then subscribe to
 * ButtonPressed. RefreshControllers clears the IsConnected and IsLinked flags and calls attachPad
 * for slots 1 to 4 in order, and then reinitKeyboardPlayer gives the keyboard to a slot whose pad
 * is gone. Update has to run every frame: it advances ButtonTimer, polls the InputManager,
 * deactivates players whose pad dropped, and rebuilds everything through reinit if polling throws.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Nuclex.Input;
using Nuclex.Input.Devices;
#endregion

/*
    Xbox 360 Controller | Layout
    0   A
    1   B
    2   X
    3   Y
    4   LB
    5   RB
    6   BACK
    7   START
    8   LS_IN
    9   RS_IN
*/

namespace Overdriven_Reloaded
{
public class GamePadManager
    {
    #region CONSTANTS
        public int Type_Xbox360;			//Type of Xbox controller      
        public int ConfigurationType = 1;	//Type of Configuration See Overdriven Strings    
        public int UIShowType = 1;		//Type of UI Type See Overdriven Strings
        public bool PS_Button_Layout;		//Is is PS_Layout  
        /// <summary>
        /// Per slot, whether attachPad bound a pad during the last RefreshControllers; Update
        /// clears it for keyboard players and empty slots.
        /// </summary>
        public bool[] IsConnected = new bool[5]; //Controller connected
        public int Type_XboxOne = 1;        //1 => Xbox, 2 => PS, 3 => Compatible 
        public int Type_PS = 2;             
        public int Type_Standard = 3;

        /// <summary>
        /// Per slot, chooses the XBOX_BUTTON tables in the button queries. attachPad sets it to
        /// true when the bound handle index is below 5, and assignControllersToFirstAvailablePort
        /// sets it from the handle's GetState().IsConnected.
        /// </summary>
        public bool[] IsXbox360Controller = new bool[5]; //Boolean to known if it's Xbox Standard
        /// <summary>
        /// Milliseconds added per slot by Update; the loop there covers all five entries, including
        /// unused slot 0.
        /// </summary>
        public float[] ButtonTimer = new float[5]; //Timer to press button
        public float ButtonTimerDelay = 500; //Timerdelay

        /// <summary>
        /// Button index tables are kept per slot so that one slot could be remapped alone; the
        /// constructor fills every slot with the same values, and the Xbox values follow the layout
        /// table above.
        /// </summary>
        public int[] XBOX_BUTTON_START = new int[5];
        public int[] XBOX_BUTTON_BACK = new int[5];
        public int[] XBOX_BUTTON_A = new int[5];
        public int[] XBOX_BUTTON_B = new int[5];
        public int[] XBOX_BUTTON_X = new int[5];
        public int[] XBOX_BUTTON_Y = new int[5];

        public int[] PS_BUTTON_START = new int[5];
        public int[] PS_BUTTON_BACK = new int[5];
        public int[] PS_BUTTON_A = new int[5];
        public int[] PS_BUTTON_B = new int[5];
        public int[] PS_BUTTON_X = new int[5];
        public int[] PS_BUTTON_Y = new int[5];

        public int[] GENERIC_BUTTON_START = new int[5];
        public int[] GENERIC_BUTTON_BACK = new int[5];
        public int[] GENERIC_BUTTON_A = new int[5];
        public int[] GENERIC_BUTTON_B = new int[5];
        public int[] GENERIC_BUTTON_X = new int[5];
        public int[] GENERIC_BUTTON_Y = new int[5];

        /// <summary>
        /// Indexed by AllPads handle 1–8, so that during one refresh a handle is bound to at most
        /// one slot; index 0 is never a handle.
        /// </summary>
        public bool[] IsLinked = new bool[9]; //Position to know if controller is linked
        /// <summary>
        /// Slot 1–4 to handle; index 0 is never assigned and stays null, so callers must pass a
        /// slot from 1 to 4.
        /// </summary>
        public IGamePad[] gamePad = new IGamePad[5]; //IGamePad for XNA Controller
        /// <summary>
        /// Handles for ExtendedPlayerIndex One through Eight stored at indices 1–8.
        /// </summary>
        public IGamePad[] AllPads = new IGamePad[9]; //IGamePad for XNA Controller


        public InputManager inputManager  ;
        /// <summary>
        /// First slot that assignControllersToFirstAvailablePort examines; RefreshControllers_b
        /// resets it to 1.
        /// </summary>
        private int currentEntry = 1;
        public Nuclex.Input.Devices.ExtendedGamePadState state;
    #endregion

    #region INIT
        /*
         * Init GamePad [I create a list of IGamePad cause it's the way I know to circle without reinitialize !]
         */
        public GamePadManager(Microsoft.Xna.Framework.Game game)
        {          
          
                // reinit removes the IInputService service before it builds a replacement against
                // the same game.Services, so this construction and that removal have to stay
                // paired.
                inputManager = new InputManager(game.Services, game.Window.Handle);


                //Refresh
                AllPads[1] = inputManager.GetGamePad(ExtendedPlayerIndex.One);
                AllPads[2] = inputManager.GetGamePad(ExtendedPlayerIndex.Two);
                AllPads[3] = inputManager.GetGamePad(ExtendedPlayerIndex.Three);
                AllPads[4] = inputManager.GetGamePad(ExtendedPlayerIndex.Four);
                AllPads[5] = inputManager.GetGamePad(ExtendedPlayerIndex.Five);
                AllPads[6] = inputManager.GetGamePad(ExtendedPlayerIndex.Six);
                AllPads[7] = inputManager.GetGamePad(ExtendedPlayerIndex.Seven);
                AllPads[8] = inputManager.GetGamePad(ExtendedPlayerIndex.Eight);

                // Slot n starts bound to handle n; RefreshControllers may later rebind a slot to
                // any attached handle 1–8.
                gamePad[1] = inputManager.GetGamePad(ExtendedPlayerIndex.One);
                gamePad[2] = inputManager.GetGamePad(ExtendedPlayerIndex.Two);
                gamePad[3] = inputManager.GetGamePad(ExtendedPlayerIndex.Three);
                gamePad[4] = inputManager.GetGamePad(ExtendedPlayerIndex.Four);

                // Update removes and re-adds this handler every frame, so a subscription made here
                // is not duplicated there.
                for (int i = 1; i < 5; i++)
                {
                    if (gamePad[i] != null)
                        gamePad[i].ButtonPressed += this.gamePadButtonPressed;
                }

                // Starts at 0 so the unused slot 0 also gets valid indices.
                for (int i = 0; i < 5; i++)
                {
                    XBOX_BUTTON_START[i] = 7;
                    XBOX_BUTTON_BACK[i] = 6;
                    XBOX_BUTTON_A[i] = 0;
                    XBOX_BUTTON_B[i] = 1;
                    XBOX_BUTTON_X[i] = 2;
                    XBOX_BUTTON_Y[i] = 3;

                    PS_BUTTON_START[i] = 9;
                    PS_BUTTON_BACK[i] = 13;
                    PS_BUTTON_A[i] = 1;
                    PS_BUTTON_B[i] = 2;
                    PS_BUTTON_X[i] = 0;
                    PS_BUTTON_Y[i] = 3;

                    GENERIC_BUTTON_START[i] = 5;
                    GENERIC_BUTTON_BACK[i] = 4;
                    GENERIC_BUTTON_A[i] = 0;
                    GENERIC_BUTTON_B[i] = 2;
                    GENERIC_BUTTON_X[i] = 1;
                    GENERIC_BUTTON_Y[i] = 3;
                }

        }//FIN INIT_GAMEPAD
    #endregion
        //Re-Initialize Gamepad
        private void reinit(Microsoft.Xna.Framework.Game game, GameManager gameManager)
        {
            //Unreferenced
            game.Services.RemoveService(typeof(IInputService));

            //Refresh
            inputManager = new InputManager(game.Services, game.Window.Handle);

            // Called from Update's catch block; it fetches the same handles as the constructor
            // from the new InputManager and overwrites every slot binding made by
            // RefreshControllers.
            AllPads[1] = inputManager.GetGamePad(ExtendedPlayerIndex.One);
            AllPads[2] = inputManager.GetGamePad(ExtendedPlayerIndex.Two);
            AllPads[3] = inputManager.GetGamePad(ExtendedPlayerIndex.Three);
            AllPads[4] = inputManager.GetGamePad(ExtendedPlayerIndex.Four);
            AllPads[5] = inputManager.GetGamePad(ExtendedPlayerIndex.Five);
            AllPads[6] = inputManager.GetGamePad(ExtendedPlayerIndex.Six);
            AllPads[7] = inputManager.GetGamePad(ExtendedPlayerIndex.Seven);
            AllPads[8] = inputManager.GetGamePad(ExtendedPlayerIndex.Eight);

            gamePad[1] = inputManager.GetGamePad(ExtendedPlayerIndex.One);
            gamePad[2] = inputManager.GetGamePad(ExtendedPlayerIndex.Two);
            gamePad[3] = inputManager.GetGamePad(ExtendedPlayerIndex.Three);
            gamePad[4] = inputManager.GetGamePad(ExtendedPlayerIndex.Four);

            for (int i = 1; i < 5; i++)
            {
                if (gamePad[i] != null)
                    gamePad[i].ButtonPressed += this.gamePadButtonPressed;
            }
        }
        /** Button_IsPressed **/
        public bool BackButton_IsPressed(int i)
        {
            // Game actions map to fixed buttons: Back to Back, Pause to Start, Shot to A, Beam to
            // X and Bomb to B.
            return ButtonBack_IsPressed(i);
        }
        public bool PauseButton_IsPressed(int i)
        {
            return ButtonStart_IsPressed(i);
        }
        public bool ShotButton_IsPressed(int i)
        {
            return ButtonA_IsPressed(i);
        }
        public bool BeamButton_IsPressed(int i)
        {
            return ButtonX_IsPressed(i);
        }
        public bool BombButton_IsPressed(int i)
        {
            return ButtonB_IsPressed(i);
        }
        public bool NextColorButton_IsPressed(int i)
        {
            // Next colour accepts either Y or RB, while previous colour accepts only LB.
            if (ButtonY_IsPressed(i) || ButtonRB_IsPressed(i))
                return true;

            return false;
        }
        public bool PrevColorButton_IsPressed(int i)
        {
            return ButtonLB_IsPressed(i);
        }



        //STEAMWORK ~ OTHER CONTROLLER ~ GENERIC
        public bool ButtonA_IsPressed(int i)
        {
            // The table is chosen per slot: Xbox when the slot is flagged as Xbox 360, otherwise
            // PS when the shared PS_Button_Layout is set, otherwise generic. For example, a
            // non-Xbox slot 2 with the PS layout tests raw button PS_BUTTON_A[2] = 1. The extended
            // state is read again on each call, and gamePad[i] must be non-null.
            if (IsXbox360Controller[i])
            {
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_A[i]) == ButtonState.Pressed)
                    return true;
            }
            else
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_A[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_A[i]) == ButtonState.Pressed)
                        return true;
                }

                return false;
            }
            return false;
        }


        public bool ButtonB_IsPressed(int i)
        {
            // Same three-way table choice as ButtonA_IsPressed; on a generic pad, B is raw index 2
            // and X is index 1, so they are swapped compared with the Xbox table.
            if (IsXbox360Controller[i])
            {
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_B[i]) == ButtonState.Pressed)
                    return true;
            }
            else 
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_B[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_B[i]) == ButtonState.Pressed)
                        return true;
                }

                return false;
            }
            return false;
        }

        public bool ButtonX_IsPressed(int i)
        {
            if (IsXbox360Controller[i])
            {
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_X[i]) == ButtonState.Pressed) 
                    return true;
            }
            else
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_X[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_X[i]) == ButtonState.Pressed)
                        return true;
                }

                return false;
            }
            return false;

          
        }
        public bool ButtonY_IsPressed(int i)
        {
            if (IsXbox360Controller[i])
            {
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_Y[i]) == ButtonState.Pressed)
                    return true;
            }
            else
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_Y[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_Y[i]) == ButtonState.Pressed)
                        return true;
                }
                return false;
            }
            return false;
        }
        public bool ButtonStart_IsPressed(int i)
        {
            if (IsXbox360Controller[i])
            {
                // Same table choice; Start reads raw index 7 on Xbox, 9 with the PS layout and 5
                // on a generic pad.
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_START[i]) == ButtonState.Pressed) 
                    return true;
            }
            else
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_START[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_START[i]) == ButtonState.Pressed)
                        return true;
                }
                return false;
            }
            return false;
        }

        public bool ButtonBack_IsPressed(int i)
        {
            if (IsXbox360Controller[i])
            {
                if (gamePad[i].GetExtendedState().GetButton(XBOX_BUTTON_BACK[i]) == ButtonState.Pressed) 
                    return true;
            }
            else
            {
                if (PS_Button_Layout)
                {
                    if (gamePad[i].GetExtendedState().GetButton(PS_BUTTON_BACK[i]) == ButtonState.Pressed)
                        return true;
                }
                else //WII GAMEPAD || OTHER GAMEPAD...
                {
                    if (gamePad[i].GetExtendedState().GetButton(GENERIC_BUTTON_BACK[i]) == ButtonState.Pressed)
                        return true;
                }
                return false;
            }
            return false;
        }

        public bool ButtonRB_IsPressed(int i)
        {
            // Shoulder buttons read the standard GamePadState and not the index tables, so a
            // non-Xbox slot reports RB only while PS_Button_Layout is set.
            if (IsXbox360Controller[i] || PS_Button_Layout)
            {
                if (gamePad[i].GetState().Buttons.RightShoulder == ButtonState.Pressed)
                    return true;
            }
            return false;
            
        }
        public bool ButtonLB_IsPressed(int i)
        {
            if (IsXbox360Controller[i] || PS_Button_Layout)
            {
                if (gamePad[i].GetState().Buttons.LeftShoulder == ButtonState.Pressed)
                    return true;
            }
            return false;
        }

        public bool ButtonRT_IsPressed(int i)
        {
            // Reads the standard state's RightStick button (the right stick click), not a trigger
            // axis.
            if (gamePad[i].GetState().Buttons.RightStick == ButtonState.Pressed)
                return true;

            return false;
        }
        public bool ButtonLT_IsPressed(int i)
        {
            // Reads the standard state's LeftStick button (the left stick click).
            if (gamePad[i].GetState().Buttons.LeftStick == ButtonState.Pressed)
                return true;

            return false;
        }

        //Check if IGamePad 'I' or IGamePad 'i' is connected
        public bool GamePadIsConnected(int i)
        {
            try
            {
                    // A null slot or an index outside 0–4 throws inside the try and yields false.
                    if (gamePad[i].IsAttached)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        public bool ExtentedPadIsConnected(int i)
        {
            // No guard here: index 0 holds null, so only 1–8 are valid.
            if (AllPads[i].IsAttached)
                return true;
            else
                return false;
        }
        //Assign IGamePad to IGamePad
        public void assignControllersToFirstAvailablePort(int i)
        {
            // Fills the first null slot from currentEntry to 4 with handle i. For example, with
            // currentEntry 1, slot 1 bound and slot 2 null, slot 2 takes the handle and
            // currentEntry becomes 2. If no slot is null, nothing changes.
            for (int j = currentEntry; j < 5; j++)
            {
                if (gamePad[j] == null)
                {
                    gamePad[j] = AllPads[i];
                    IsXbox360Controller[j] = AllPads[i].GetState().IsConnected;
                    currentEntry++;
                    break;
                }
            }
        }



        public void RefreshControllers_b()
        {
            currentEntry = 1;

            // Offers every attached handle, in order from 1 to 8, to the free slots.
            for (int i = 1; i < 9; i++)
            {
                if (AllPads[i].IsAttached)
                    assignControllersToFirstAvailablePort(i);
            }
        }

        public void attachPad(int j)
        {
            for (int i = 1; i < 9; i++)
            {
                // Only a slot not yet bound in this refresh can take a handle, and only an
                // attached, unlinked handle can be taken. With handles 1 and 5 attached,
                // attachPad(1) takes handle 1 and attachPad(2) takes handle 5.
                if (AllPads[i].IsAttached && IsLinked[i] == false && (IsConnected[j] == false))
                {
                    gamePad[j] = AllPads[i];

                    // A slot is flagged Xbox 360 purely by its handle's position: handles 1–4 use
                    // the Xbox table and handles 5–8 use PS or generic.
                    if (i < 5)
                        IsXbox360Controller[j] = true;
                    else
                        IsXbox360Controller[j] = false;

                    IsConnected[j] = true;
                    IsLinked[i] = true;
                    break;
                }
            }
        }



        public GamePadState GetGamePad(int i)
        {


            // The standard XNA state of the bound handle; this throws if the slot is null.
            return gamePad[i].GetState();
        }

        public void reinitKeyboardPlayer(GameManager gameManager)
        {
            // Keyboard flags and KeyboardPlayer are cleared first, so that the scan below alone
            // decides the keyboard slot.
            gameManager.player[1].IsKeyboard = false;
            gameManager.player[2].IsKeyboard = false;
            gameManager.player[3].IsKeyboard = false;
            gameManager.player[4].IsKeyboard = false;

            gameManager.KeyboardPlayer = 0;
         
            // The scan runs from 4 down to 1, so the lowest slot whose bound pad is detached wins.
            // If slots 2 and 4 are detached, KeyboardPlayer goes 4 and then 2, and the loop below
            // resets slot 4's flag and label.
            for (int j = 4; j > 0; j--)
            {
              
                // A null slot is never given the keyboard; only a slot that holds a detached
                // handle is.
                if (gamePad[j] != null && !gamePad[j].IsAttached)
                {
                    gameManager.KeyboardPlayer = j;
                    gameManager.player[j].IsKeyboard = true;
                    gameManager.player[j].Controls = "Keyboard";
                }
            }

            // Every slot that isn't the keyboard player is labelled from its Xbox flag alone, so a
            // non-Xbox slot reads "Disconnected" even when it has a pad bound.
            for (int i = 1; i < 5; i++)
            {
                if (gameManager.KeyboardPlayer != i)
                {
                    if (IsXbox360Controller[i])
                        gameManager.player[i].Controls = "X360 Controller";
                    else
                        gameManager.player[i].Controls = "Disconnected";

                    gameManager.player[i].IsKeyboard = false;
                }
            }


        }
        public void RefreshControllers(GameManager gameManager)
        {
        
            //Initiate Boolean Port
            for (int i = 1; i < 5; i++)
                IsConnected[i] = false;
            
            // Slot 0 is flagged connected even though no pad is bound to it.
            IsConnected[0] = true;

            //Initiate Boolean gamePad_LIST
            for (int i = 0; i < 9; i++)
                IsLinked[i] = false;

            // Slots are filled in ascending order, so slot 1 gets the lowest-numbered attached
            // handle.
            attachPad(1);
            attachPad(2);
            attachPad(3);
            attachPad(4);


              // Runs after binding so that keyboard choice and labels see the new slot bindings.
              reinitKeyboardPlayer(gameManager);
        } // END RefreshControllers

        //Update
        public void Update(Microsoft.Xna.Framework.Game game, GameManager gameManager, GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is only the millisecond part of the TimeSpan, from 0 to
            // 999, so a frame of 1.2 s adds 200 and not 1200.
            for (int i = 0; i < ButtonTimer.Length; i++)
                ButtonTimer[i] += gameTime.ElapsedGameTime.Milliseconds;
        

            try
            {
                        // If polling or anything outside the inner try throws, the catch rebuilds
                        // the InputManager and the slot bindings through reinit.
                        inputManager.Update();

                        for (int i = 1; i < 5; i++)
                        {
                            if (!gameManager.player[i].IsKeyboard && gamePad[i] != null)
                            {
                                // A drop counts only for a slot bound during the last refresh; the
                                // player is deactivated, and a non-Xbox slot takes the keyboard
                                // only if no slot has it yet.
                                if (gamePad[i].IsAttached == false && IsConnected[i] == true)
                                {
                                    gameManager.player[i].IsActive = false;
                                    gameManager.player[i].IsReady = false;

                                    if (IsXbox360Controller[i] == false && gameManager.KeyboardPlayer == 0)
                                    {
                                        gameManager.KeyboardPlayer = i;
                                        gameManager.player[i].IsKeyboard = true;
                                    }
                                }

                                try
                                {
                                    // Runs every frame; the handler is removed before it is added
                                    // so it stays subscribed once. A throw here is handled like a
                                    // lost pad.
                                    gamePad[i].ButtonPressed -= this.gamePadButtonPressed;
                                    gamePad[i].ButtonPressed += this.gamePadButtonPressed;
                                }
                                catch (Exception e)
                                {
                                    e.ToString();

                                    // The same lost-pad handling as above, applied when the
                                    // resubscription throws.
                                    gameManager.player[i].IsActive = false;
                                    gameManager.player[i].IsReady = false;

                                    if (IsXbox360Controller[i] == false && gameManager.KeyboardPlayer == 0)
                                {
                                    gameManager.KeyboardPlayer = i;
                                    gameManager.player[i].IsKeyboard = true;
                                }
                                }
                            }
                            else
                            {
                                // Keyboard players and empty slots are marked unbound until the
                                // next RefreshControllers.
                                IsConnected[i] = false;
                            }
                       }
                    }
                catch (Exception e)
                {
                     e.ToString();
                    reinit(game, gameManager);
                }
        } //END_UPDATE

        public void gamePadButtonPressed(Buttons button)
        {
           

        }

    } //END CLASS GAMEPADMANAGER

} //END NAMESPACE
