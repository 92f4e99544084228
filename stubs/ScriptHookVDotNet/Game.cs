// Stand-in for ScriptHookVDotNet v3 and the game: the one player, whose state the game's side sets.
namespace GTA
{
    public static class Game
    {
        public static Player Player { get; } = new Player();
    }

    public sealed class Player
    {
        public Ped Character { get; set; } = new Ped();
    }

    public sealed class Ped
    {
        public bool IsDead { get; set; }
        public bool InVehicle { get; set; }
        public Model Model { get; set; } = new Model("player_zero");

        public bool IsInVehicle()
        {
            return InVehicle;
        }
    }

    public struct Model
    {
        // The game names its models by the Jenkins one-at-a-time hash of the lower-cased name.
        public Model(string name)
        {
            uint hash = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            Hash = (int)hash;
        }

        public int Hash { get; }
    }
}
