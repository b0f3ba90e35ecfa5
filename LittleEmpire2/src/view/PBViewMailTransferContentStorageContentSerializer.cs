/*
 * Handles the member-less nested StorageContent. Read gives ProtoFields.Read the caller's object,
 * or a new one when that is null, and returns the result. Write hands the object on unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMailTransferContent.StorageContent for DataModelSerializer.</summary>
    public static class PBViewMailTransferContentStorageContentSerializer
    {
        public static global::view.PBViewMailTransferContent.StorageContent Read(global::view.PBViewMailTransferContent.StorageContent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMailTransferContent.StorageContent(), protoReader);
        public static void Write(global::view.PBViewMailTransferContent.StorageContent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
