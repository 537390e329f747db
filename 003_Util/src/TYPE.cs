namespace Util
{
    /// <summary>
    /// The kind of a field object; a pet or a derive is an OWNER_OBJECT, and an NPC is an NPC.
    /// </summary>
    public enum TYPE
    {
        PC,
        MONSTER,
        BUILDING,
        OWNER_OBJECT,
        NPC,
    }
}
