using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace Quaveria
{
    public partial class OnFootRadio : Script
    {
        private Keys RadioOn, HeadPhoneSelect, Skip, Text;
        private string statusText;
        private bool statusTextGxtEntry, TextOn, RadOn, PhonesOn, HatOn, ModOn;

        public OnFootRadio()
        {
            statusText = "OnFootRadio v1.3 Enabled";
            statusTextGxtEntry = false;
            TextOn = true;
            RadioOn = Settings.GetValue<Keys>("KEYS", "RadioOn", Keys.PageUp);
            HeadPhoneSelect = Settings.GetValue<Keys>("KEYS", "HeadPhones", Keys.PageDown);
            Skip = Settings.GetValue<Keys>("KEYS", "SkipTrack", Keys.Delete);
            Text = Settings.GetValue<Keys>("KEYS", "Text", Keys.End);

            Tick += RadioTick;

            KeyDown += RadioOn_KeyDown;
            KeyDown += HphoneSelect_KeyDown;
            KeyDown += SkipTrack_KeyDown;
            KeyDown += Text_KeyDown;
        }

        private void RadioTick(object sender, EventArgs e)
        {
            Ped player = Game.Player.Character;
            if (ModOn)
            {
                Function.Call((Hash)0x3B4BF5F0859204D9, false);
            }

            if (player.IsDead)
            {
                Function.Call(Hash.REMOVE_PED_HELMET, player, true);
                Function.Call(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY, false);
                RadOn = false;
                PhonesOn = false;
                HatOn = false;
                ModOn = false;
            }

            if (RadOn && TextOn)
            {
                Function.Call(Hash.SET_TEXT_FONT, 1);
                Function.Call(Hash.SET_TEXT_SCALE, 0.45f, 0.45f);
                Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 255);
                Function.Call(Hash.SET_TEXT_WRAP, 0f, 1f);
                Function.Call(Hash.SET_TEXT_CENTRE, 0);
                Function.Call(Hash.SET_TEXT_DROPSHADOW, 0, 0, 0, 0, 0);
                Function.Call(Hash.SET_TEXT_EDGE, 1, 0, 0, 0, 205);

                if (statusTextGxtEntry)
                    Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, statusText);
                else
                {
                    Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "STRING");
                    Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, statusText);
                }

                Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, 0.0f, 0.78f);
            }
        }

        private void RadioOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == RadioOn)
            {
                Ped player = Game.Player.Character;

                if (ModOn)
                {
                    Function.Call(Hash.REMOVE_PED_HELMET, player, true);
                    Function.Call(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY, false);
                    Function.Call(Hash.SET_USER_RADIO_CONTROL_ENABLED, false);
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                    RadOn = false;
                    PhonesOn = false;
                    HatOn = false;
                    ModOn = false;
                    Print("OnFootRadio Off");
                }
                else if (!ModOn && !player.IsInVehicle())
                {
                    Function.Call(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY, true);
                    Function.Call(Hash.SET_USER_RADIO_CONTROL_ENABLED, true);
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                    RadOn = true;
                    PhonesOn = true;
                    ModOn = true;
                    Print("OnFootRadio On");
                }
            }
        }

        private void HphoneSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == HeadPhoneSelect)
            {
                if (PhonesOn && HatOn)
                {
                    Ped player = Game.Player.Character;
                    Function.Call(Hash.REMOVE_PED_HELMET, player, true);
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                    HatOn = false;
                    Print("HeadPhones Off");
                }
                else if (PhonesOn && !HatOn)
                {
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                    HatOn = true;
                    Print("HeadPhones On");

                    if (Game.Player.Character.Model.Hash == new Model("player_zero").Hash)
                    {
                        Ped player = Game.Player.Character;
                        Function.Call(Hash.SET_PED_HELMET, player, true);
                        Function.Call(Hash.SET_PED_HELMET_PROP_INDEX, player, 13);
                        Function.Call(Hash.GIVE_PED_HELMET, player, true, 4096, -1);
                    }
                    else if (Game.Player.Character.Model.Hash == new Model("player_one").Hash)
                    {
                        Ped player = Game.Player.Character;
                        Function.Call(Hash.SET_PED_HELMET, player, true);
                        Function.Call(Hash.SET_PED_HELMET_PROP_INDEX, player, 1);
                        Function.Call(Hash.GIVE_PED_HELMET, player, true, 4096, -1);
                    }
                    else if (Game.Player.Character.Model.Hash == new Model("player_two").Hash)
                    {
                        Ped player = Game.Player.Character;
                        Function.Call(Hash.SET_PED_HELMET, player, true);
                        Function.Call(Hash.SET_PED_HELMET_PROP_INDEX, player, 13);
                        Function.Call(Hash.GIVE_PED_HELMET, player, true, 4096, -1);
                    }
                }
            }
        }

        private void SkipTrack_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Skip)
            {
                if (ModOn && RadOn)
                {
                    Function.Call(Hash.SKIP_RADIO_FORWARD);
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET", 0);
                    Print("Skip Track");
                }
            }
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Text)
            {
                if (ModOn && RadOn && TextOn)
                    TextOn = false;
                else if (ModOn && !TextOn)
                    TextOn = true;
            }
        }

        private void Print(string text, int time = 2000)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_PRINT, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, text);
            Function.Call(Hash.END_TEXT_COMMAND_PRINT, time, 1);
        }
    }
}
