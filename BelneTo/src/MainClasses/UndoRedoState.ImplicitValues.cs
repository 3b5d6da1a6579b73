/*
 * Names the undo-redo change kinds; Change is 0, AllState 5.
 */
namespace BelneTo.MainClasses
{
    internal enum UndoRedoState
    {
        Change,
        Delete,
        Create,
        Group,
        Ungroup,
        AllState,
    }
}
