/*
 * Field object states; IDLE is the default, and OnHit sets DEAD.
 */
namespace Util
{
    public enum CharacterState
    {
        IDLE,
        DEAD,
        DUTIAO,
    }
}
