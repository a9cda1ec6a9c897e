/*
 * Lists which spare string field, if any, supplies a product barcode prefix. None is the zero
 * default.
 */
namespace NexusPosSyncServiceCommon {
    public enum NexusProductBarcodePrefixSourceEnum {
        None,
        SpareStr1,
        SpareStr2
    }
}
