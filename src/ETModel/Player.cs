/*
 * Empty type; PlayerComponent holds one as MyPlayer.
 */
namespace ETModel
{
    public class Player
    {
    }
}
