/*
 * Forwards the outer mail message to ProtoFields. A null argument to Read becomes a new
 * PBViewMailTransferContent before the call, and Write performs no such replacement.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMailTransferContent for DataModelSerializer.</summary>
    public static class PBViewMailTransferContentSerializer
    {
        public static global::view.PBViewMailTransferContent Read(global::view.PBViewMailTransferContent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMailTransferContent(), protoReader);
        public static void Write(global::view.PBViewMailTransferContent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
