/*
 * Holds a pending file operation kind, None by default, and an optional new file name, and copies
 * itself through both clone interfaces.
 */
using JaldeNia;

namespace JalbeRia;

public class PendingFileOperationData : ICloneable<PendingFileOperationData>, System.ICloneable
{
    public PendingFileOperationData()
    {
        OperationType = PendingFileOperationType.None;
    }

    public PendingFileOperationData(PendingFileOperationType operation)
    {
        OperationType = operation;
    }

    public PendingFileOperationType OperationType { get; set; }

    public string NewFileName { get; set; }

    public PendingFileOperationData Clone()
    {
        // A shallow copy is enough here, because both properties hold an enum and an immutable
        // string.
        return (PendingFileOperationData)MemberwiseClone();
    }

    object System.ICloneable.Clone()
    {
        return Clone();
    }
}
