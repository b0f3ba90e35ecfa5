/*
 * Routes PBViewUserBetInfo through ProtoFields in both directions. Read uses obj when it is
 * non-null and a fresh instance otherwise, then returns the result of ProtoFields.Read.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserBetInfo for DataModelSerializer.</summary>
    public static class PBViewUserBetInfoSerializer
    {
        public static global::view.PBViewUserBetInfo Read(global::view.PBViewUserBetInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserBetInfo(), protoReader);
        public static void Write(global::view.PBViewUserBetInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
