/*
 * Records how much of a POS record was uploaded. Its explicit numbers 0 to 2 keep each member's
 * value fixed if members are reordered.
 */
namespace NexusPosSyncServiceCommon
{
    public enum PosUploadState
    {
        NotUploaded = 0,
        PartiallyUploaded = 1,
        FullyUploaded = 2
    }
}
