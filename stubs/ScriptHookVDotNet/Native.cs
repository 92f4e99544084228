// Stand-in for ScriptHookVDotNet v3 and the game: native calls are recorded, in order, for the game's side to read.
using System.Collections.Generic;

namespace GTA.Native
{
    /// <summary>
    /// Unlike ScriptHookVDotNet, where Function.Call runs the native in the game, this stub only
    /// appends the hash and arguments to Calls and returns.
    /// </summary>
    public enum Hash : ulong
    {
        REMOVE_PED_HELMET = 0xA7B2458D0AD6DED8,
        SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY = 0x1098355A16064BB3,
        SET_USER_RADIO_CONTROL_ENABLED = 0x19F21E63AE6EAE4E,
        PLAY_SOUND_FRONTEND = 0x67C540AA08E4A6F5,
        SKIP_RADIO_FORWARD = 0x6DDBBDD98E2E9C25,
        SET_PED_HELMET = 0x560A43136EB58105,
        SET_PED_HELMET_PROP_INDEX = 0x26D83693ED99291C,
        GIVE_PED_HELMET = 0x54C7C4A94367717E,
        SET_TEXT_FONT = 0x66E0276CC5F6B9DA,
        SET_TEXT_SCALE = 0x07C837F9A01C34C9,
        SET_TEXT_COLOUR = 0xBE6B23FFA53FB442,
        SET_TEXT_WRAP = 0x63145D9C883A1A70,
        SET_TEXT_CENTRE = 0xC02F4DBFB51D988B,
        SET_TEXT_DROPSHADOW = 0x465C84BC39F1C351,
        SET_TEXT_EDGE = 0x441603240D202FA6,
        BEGIN_TEXT_COMMAND_DISPLAY_TEXT = 0x25FBB336DF1804CB,
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME = 0x6C188BE134E074AA,
        END_TEXT_COMMAND_DISPLAY_TEXT = 0xCD015E5BB0D96A57,
        BEGIN_TEXT_COMMAND_PRINT = 0xB87A37EEB7FAA67D,
        END_TEXT_COMMAND_PRINT = 0x9D77056A530643F6
    }

    public static class Function
    {
        public static readonly List<(Hash Hash, object[] Arguments)> Calls = new List<(Hash Hash, object[] Arguments)>();

        public static void Call(Hash hash, params object[] arguments)
        {
            Calls.Add((hash, arguments));
        }
    }
}
