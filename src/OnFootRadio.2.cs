/*
 * Handles two key presses during the game's script loop: Page Up makes a native call with true,
 * plays a frontend sound and, for one of three named player models, makes three ped-level native
 * calls. Page Down makes a ped-level call, repeats the first call with false and plays the same
 * sound.
 */
using GTA;
using GTA.Native;
using System.Windows.Forms;

namespace Quaveria
{
    public partial class OnFootRadio : Script
    {
        public OnFootRadio()
        {
            // Keys.Prior and Keys.Next are the Page Up and Page Down keys; each handler compares
            // the pressed key against these fields.
            RadioOn1 = Keys.Prior;
            RadioOff1 = Keys.Next;
            // Sets the script tick interval to 250 milliseconds.
            this.Interval = 250;
            KeyDown += RadioOn_KeyDown;
            KeyDown += RadioOff_KeyDown;
        }

        private void RadioOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == RadioOn1)
            {
                Function.Call((Hash)0x1098355A16064BB3, true);
                Function.Call((Hash)0x67C540AA08E4A6F5, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                // If the character matches none of the three models, only the two calls above run.
                // Each branch compares model name hashes.
                if (Game.Player.Character.Model.Hash == new Model("player_zero").Hash)
                {
                    Ped playerPed = Game.Player.Character;
                    Function.Call((Hash)0x560A43136EB58105, playerPed, true);
                    Function.Call((Hash)0x26D83693ED99291C, playerPed, 13);
                    Function.Call((Hash)0x54C7C4A94367717E, playerPed, true, 4096, -1);
                }
                else if (Game.Player.Character.Model.Hash == new Model("player_one").Hash)
                {
                    Ped playerPed = Game.Player.Character;
                    Function.Call((Hash)0x560A43136EB58105, playerPed, true);
                    // This branch passes 1, where the other two branches pass 13.
                    Function.Call((Hash)0x26D83693ED99291C, playerPed, 1);
                    Function.Call((Hash)0x54C7C4A94367717E, playerPed, true, 4096, -1);
                }
                else if (Game.Player.Character.Model.Hash == new Model("player_two").Hash)
                {
                    Ped playerPed = Game.Player.Character;
                    Function.Call((Hash)0x560A43136EB58105, playerPed, true);
                    Function.Call((Hash)0x26D83693ED99291C, playerPed, 13);
                    Function.Call((Hash)0x54C7C4A94367717E, playerPed, true, 4096, -1);
                }
            }
        }

        private void RadioOff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == RadioOff1)
            {
                // Unlike the on handler, this runs for any character model.
                Ped playerPed = Game.Player.Character;
                Function.Call((Hash)0xA7B2458D0AD6DED8, playerPed, true);
                Function.Call((Hash)0x1098355A16064BB3, false);
                Function.Call((Hash)0x67C540AA08E4A6F5, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
            }
        }
    }
}
