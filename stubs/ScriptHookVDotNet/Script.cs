// Stand-in for ScriptHookVDotNet v3 and the game: the script base class, its events and its settings.
using System;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script
    {
        protected Script()
        {
            Settings = new ScriptSettings(Path.ChangeExtension(GetType().Assembly.Location, ".ini"));
        }

        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;

        public ScriptSettings Settings { get; }

        // The game's side: a key press, and one frame.
        public void PressKey(Keys key)
        {
            KeyDown?.Invoke(this, new KeyEventArgs(key));
        }

        public void RunTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
