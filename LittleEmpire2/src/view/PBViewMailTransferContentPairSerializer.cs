/*
 * Serves the nested Pair type. Read gives ProtoFields.Read the caller's Pair, or a new Pair when
 * the argument is null, and returns the result. Write passes the Pair along as given.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMailTransferContent.Pair for DataModelSerializer.</summary>
    public static class PBViewMailTransferContentPairSerializer
    {
        public static global::view.PBViewMailTransferContent.Pair Read(global::view.PBViewMailTransferContent.Pair obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMailTransferContent.Pair(), protoReader);
        public static void Write(global::view.PBViewMailTransferContent.Pair obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
