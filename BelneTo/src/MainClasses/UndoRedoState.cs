/*
 * Enumerates undo/redo state kinds: change, delete, create, group, ungroup and all.
 */
namespace BelneTo.MainClasses
{
    internal enum UndoRedoState
    {
        Change = 0,
        Delete = 1,
        Create = 2,
        Group = 3,
        Ungroup = 4,
        AllState = 5,
    }
}
