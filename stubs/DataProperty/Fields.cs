// Stand-in for the game server's map ids (Instance.Fields). The game server itself is not rebuilt
// here; the id is this stand-in's own choice.
namespace Instance
{
    public class Fields
    {
        public enum MapId
        {
            Feris = 1001,
        }
    }
}
