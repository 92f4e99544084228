// The game's part: creates the script, then for each line of standard input presses a key or changes
// the player, runs one tick and prints the native calls made in that frame.
using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace Quaveria
{
    /// <summary>
    /// Each stdin line is one frame: the key press or player change goes first, then one tick, then
    /// every native call recorded since the last frame is printed.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            OnFootRadio script = new OnFootRadio();
            Ped player = Game.Player.Character;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty line presses nothing but still runs a tick, so it prints one frame with
                // no input.
                if (words.Length == 0)
                {
                }
                else if (words[0] == "dead")
                    player.IsDead = !player.IsDead;
                else if (words[0] == "vehicle")
                    player.InVehicle = !player.InVehicle;
                else if (words[0] == "model" && words.Length == 2)
                    player.Model = new Model(words[1]);
                else if (Enum.TryParse(words[0], out Keys key))
                    script.PressKey(key);
                else
                    Console.WriteLine("unknown: " + line);

                script.RunTick();
                foreach (var call in Function.Calls)
                {
                    // A hash with no name in Hash prints as hex instead.
                    string name = Enum.IsDefined(typeof(Hash), call.Hash) ? call.Hash.ToString() : "0x" + call.Hash.ToString("X");
                    Console.WriteLine(name + "(" + string.Join(", ", call.Arguments) + ")");
                }
                // Cleared after printing, so the next frame shows only its own key-press and tick
                // calls.
                Function.Calls.Clear();
            }
        }
    }
}
