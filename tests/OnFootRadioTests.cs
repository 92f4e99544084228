/*
 * Tests drive OnFootRadio through the stub's PressKey and RunTick, then check the native calls
 * recorded in Function.Calls. Each test installs a fresh Ped as the shared static player before
 * building its own script. Press and Tick empty the call list first, so every assertion sees only
 * the calls of that one step. Args and Text pick out one recorded call by hash and read its
 * arguments.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using Xunit;

namespace Quaveria.Tests
{
    public class OnFootRadioTests
    {
        private readonly OnFootRadio script;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Ped and script.
        /// </summary>
        private readonly Ped player = new Ped();

        public OnFootRadioTests()
        {
            // Game.Player is static and shared by every test, so this test's Ped is installed
            // before the script is constructed.
            Game.Player.Character = player;
            script = new OnFootRadio();
        }

        private void Press(Keys key)
        {
            // Clearing first lets Assert.Empty prove that a key made no native calls at all.
            Function.Calls.Clear();
            script.PressKey(key);
        }

        private void Tick()
        {
            Function.Calls.Clear();
            script.RunTick();
        }

        private object[] Args(Hash hash)
        {
            // Single throws when the hash was called zero times or more than once, so every Args
            // use also asserts exactly one such call.
            return Function.Calls.Single(c => c.Hash == hash).Arguments;
        }

        private string Text()
        {
            // The shown message is the first argument of the substring call, so Text also fails if
            // a step draws zero or several texts.
            return (string)Args(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME)[0];
        }

        [Fact]
        public void RadioOnKeyTurnsTheRadioOnOnFootOnly()
        {
            player.InVehicle = true;
            Press(Keys.PageUp);
            Assert.Empty(Function.Calls);

            player.InVehicle = false;
            Press(Keys.PageUp);
            Assert.Equal(new object[] { true }, Args(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY));
            Assert.Equal(new object[] { true }, Args(Hash.SET_USER_RADIO_CONTROL_ENABLED));
            // Index 1 of the sound call holds the sound name.
            Assert.Equal("NAV_UP_DOWN", Args(Hash.PLAY_SOUND_FRONTEND)[1]);
            Assert.Equal("OnFootRadio On", Text());
        }

        [Fact]
        public void RadioOnKeyAgainTurnsItAllOff()
        {
            Press(Keys.PageUp);
            Press(Keys.PageDown);
            // The sequence is radio on, headphones on, then the radio key again, which must also
            // take the headphones off.
            Press(Keys.PageUp);
            Assert.Equal(new object[] { player, true }, Args(Hash.REMOVE_PED_HELMET));
            Assert.Equal(new object[] { false }, Args(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY));
            Assert.Equal(new object[] { false }, Args(Hash.SET_USER_RADIO_CONTROL_ENABLED));
            Assert.Equal("OnFootRadio Off", Text());

            // Once the radio is off, the headphone and skip keys do nothing.
            Press(Keys.PageDown);
            Assert.Empty(Function.Calls);
            Press(Keys.Delete);
            Assert.Empty(Function.Calls);
            Press(Keys.PageUp);
            Assert.Equal("OnFootRadio On", Text());
        }

        [Theory]
        [InlineData("player_zero", 13)]
        [InlineData("player_one", 1)]
        [InlineData("player_two", 13)]
        public void HeadPhonesKeyPutsTheCharactersHeadPhonesOnAndOff(string model, int propIndex)
        {
            player.Model = new Model(model);
            Press(Keys.PageUp);
            Press(Keys.PageDown);
            Assert.Equal(new object[] { player, true }, Args(Hash.SET_PED_HELMET));
            // The expected prop index depends on the model: 13 for player_zero and player_two, 1
            // for player_one.
            Assert.Equal(new object[] { player, propIndex }, Args(Hash.SET_PED_HELMET_PROP_INDEX));
            Assert.Equal(new object[] { player, true, 4096, -1 }, Args(Hash.GIVE_PED_HELMET));
            Assert.Equal("HeadPhones On", Text());

            Press(Keys.PageDown);
            Assert.Equal(new object[] { player, true }, Args(Hash.REMOVE_PED_HELMET));
            Assert.Equal("HeadPhones Off", Text());
            // A third press toggles the headphones back on.
            Press(Keys.PageDown);
            Assert.Equal("HeadPhones On", Text());
        }

        [Fact]
        public void SkipTrackKeySkipsWhileTheRadioIsOn()
        {
            Press(Keys.PageUp);
            Press(Keys.Delete);
            // The skip call must occur exactly once and carry no arguments.
            Assert.Empty(Args(Hash.SKIP_RADIO_FORWARD));
            Assert.Equal("Skip Track", Text());
        }

        [Fact]
        public void StatusLineIsDrawnEachTickAndTheTextKeyHidesAndShowsIt()
        {
            Press(Keys.PageUp);
            Tick();
            Assert.Equal("OnFootRadio v1.3 Enabled", Text());
            Assert.Equal(new object[] { 0.0f, 0.78f }, Args(Hash.END_TEXT_COMMAND_DISPLAY_TEXT));

            Press(Keys.End);
            Tick();
            // DoesNotContain is used here because Args would throw when the call is absent.
            Assert.DoesNotContain(Function.Calls, c => c.Hash == Hash.END_TEXT_COMMAND_DISPLAY_TEXT);

            Press(Keys.End);
            Tick();
            Assert.Equal("OnFootRadio v1.3 Enabled", Text());
        }

        [Fact]
        public void DeathSwitchesItAllOff()
        {
            Press(Keys.PageUp);
            Press(Keys.PageDown);
            player.IsDead = true;
            // Death is picked up on the tick, not on a key press, and the status line is no longer
            // drawn.
            Tick();
            Assert.Equal(new object[] { player, true }, Args(Hash.REMOVE_PED_HELMET));
            Assert.Equal(new object[] { false }, Args(Hash.SET_MOBILE_RADIO_ENABLED_DURING_GAMEPLAY));
            Assert.DoesNotContain(Function.Calls, c => c.Hash == Hash.END_TEXT_COMMAND_DISPLAY_TEXT);

            player.IsDead = false;
            Press(Keys.PageUp);
            Assert.Equal("OnFootRadio On", Text());
        }

        [Fact]
        public void KeysComeFromTheIniBesideTheScript()
        {
            string ini = Path.ChangeExtension(typeof(OnFootRadio).Assembly.Location, ".ini");
            // The shipped ini must already exist beside the assembly, or ReadAllText throws before
            // the try.
            string shipped = File.ReadAllText(ini);
            try
            {
                File.WriteAllText(ini, "[KEYS]\nRadioOn=Home\n");
                // A new script is needed because the settings are read in the Script constructor,
                // so the test's own script still holds the shipped keys.
                OnFootRadio homeScript = new OnFootRadio();
                Function.Calls.Clear();
                homeScript.PressKey(Keys.PageUp);
                Assert.Empty(Function.Calls);
                homeScript.PressKey(Keys.Home);
                Assert.Equal("OnFootRadio On", Text());
            }
            finally
            {
                // The shipped file is restored so that scripts built by other tests read the
                // normal keys.
                File.WriteAllText(ini, shipped);
            }
        }
    }
}
