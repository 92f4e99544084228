/*
 * Switches the game's mobile radio on or off from the keyboard. Two KeyDown handlers each compare
 * the pressed key with their own key, set mobile radio during gameplay through a native call, and
 * play a short menu sound as feedback.
 */
using System.Windows.Forms;

using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class OnFootRadio : Script
    {

        public OnFootRadio()
        {
            // Define the Key press default
            RadioOn1 = Keys.Prior;
            RadioOff1 = Keys.Next;

            // Defines the default ScriptHookV Tick() delay
            Interval = 250;

            // Attaches events
            KeyDown += RadioOn_KeyDown;
            // Both handlers get every key press. If both keys were the same, one press would run
            // on and then off in this order, leaving the radio off.
            KeyDown += RadioOff_KeyDown;

        }

        private void RadioOn_KeyDown(object sender, KeyEventArgs e)
        {

            // Turn on any current station
            if (e.KeyCode == RadioOn1)
            { 
                Function.Call(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY, true);
                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                
            }
        }

        private void RadioOff_KeyDown(object sender, KeyEventArgs e)
        {

            // Turn off any current station

            if (e.KeyCode == RadioOff1)
            {
                Function.Call(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY, false);
                // This is the same sound the on key plays, so it confirms the press but not which
                // state was set.
                Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
            }
        }
    }
}
