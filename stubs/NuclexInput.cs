// Stand-in for the Nuclex.Input library (namespaces Nuclex.Input and Nuclex.Input.Devices), not
// the real library: that one reads XInput and DirectInput (SlimDX) pads on Windows only. It has
// only the members the game calls, and hands every pad over to MonoGame's GamePad:
// ExtendedPlayerIndex.One..Eight are MonoGame pads 0..7. Raw button numbers (GetButton) follow
// the Xbox 360 layout the game's tables use:
// 0 A, 1 B, 2 X, 3 Y, 4 LeftShoulder, 5 RightShoulder, 6 Back, 7 Start, 8 LeftStick, 9 RightStick;
// any other number reads as released. MonoGame already maps every pad to that layout.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Nuclex.Input.Devices;

namespace Nuclex.Input
{
    public enum ExtendedPlayerIndex
    {
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight
    }

    /// <summary>
    /// The service an InputManager registers itself as.
    /// </summary>
    public interface IInputService
    {
    }

    /// <summary>
    /// Owns the eight pads. Each pad's state is taken when the manager is built and again on every
    /// Update, which also raises the pads' ButtonPressed events.
    /// </summary>
    public class InputManager : IInputService
    {
        private StandInGamePad[] gamePads = new StandInGamePad[8];

        /// <summary>
        /// Registers the new manager as IInputService in services, so a second manager on the same
        /// services needs the first registration removed. The window handle is not needed.
        /// </summary>
        public InputManager(GameServiceContainer services, IntPtr windowHandle)
        {
            for (int i = 0; i < gamePads.Length; i++)
                gamePads[i] = new StandInGamePad(i);

            services.AddService(typeof(IInputService), this);
        }

        /// <summary>
        /// The same pad object is returned for the same index.
        /// </summary>
        public IGamePad GetGamePad(ExtendedPlayerIndex playerIndex)
        {
            return gamePads[(int)playerIndex];
        }

        public void Update()
        {
            for (int i = 0; i < gamePads.Length; i++)
                gamePads[i].Update();
        }
    }
}

namespace Nuclex.Input.Devices
{
    /// <summary>
    /// Receives the buttons that went down since the previous update, or-ed together.
    /// </summary>
    public delegate void GamePadButtonDelegate(Buttons buttons);

    public interface IGamePad
    {
        event GamePadButtonDelegate ButtonPressed;

        /// <summary>The state taken at the last update.</summary>
        GamePadState GetState();

        /// <summary>The same state, read by raw button number.</summary>
        ExtendedGamePadState GetExtendedState();

        /// <summary>Whether the pad was connected at the last update.</summary>
        bool IsAttached { get; }
    }

    public struct ExtendedGamePadState
    {
        private GamePadState state;

        internal ExtendedGamePadState(GamePadState state)
        {
            this.state = state;
        }

        /// <summary>
        /// Raw button number, Xbox 360 layout: 0 A, 1 B, 2 X, 3 Y, 4 LeftShoulder,
        /// 5 RightShoulder, 6 Back, 7 Start, 8 LeftStick, 9 RightStick. Others are released.
        /// </summary>
        public ButtonState GetButton(int button)
        {
            switch (button)
            {
                case 0: return state.Buttons.A;
                case 1: return state.Buttons.B;
                case 2: return state.Buttons.X;
                case 3: return state.Buttons.Y;
                case 4: return state.Buttons.LeftShoulder;
                case 5: return state.Buttons.RightShoulder;
                case 6: return state.Buttons.Back;
                case 7: return state.Buttons.Start;
                case 8: return state.Buttons.LeftStick;
                case 9: return state.Buttons.RightStick;
                default: return ButtonState.Released;
            }
        }
    }

    /// <summary>
    /// One MonoGame pad, read through GamePad.GetState(index).
    /// </summary>
    internal sealed class StandInGamePad : IGamePad
    {
        private static readonly Buttons[] allButtons = (Buttons[])Enum.GetValues(typeof(Buttons));

        private int index;
        private GamePadState current;

        public event GamePadButtonDelegate ButtonPressed;

        public StandInGamePad(int index)
        {
            this.index = index;
            current = GamePad.GetState(index);
        }

        public void Update()
        {
            GamePadState previous = current;
            current = GamePad.GetState(index);

            Buttons pressed = 0;
            foreach (Buttons button in allButtons)
            {
                if (button != 0 && current.IsButtonDown(button) && previous.IsButtonUp(button))
                    pressed |= button;
            }

            GamePadButtonDelegate handler = ButtonPressed;
            if (pressed != 0 && handler != null)
                handler(pressed);
        }

        public GamePadState GetState()
        {
            return current;
        }

        public ExtendedGamePadState GetExtendedState()
        {
            return new ExtendedGamePadState(current);
        }

        public bool IsAttached
        {
            get { return current.IsConnected; }
        }
    }
}
