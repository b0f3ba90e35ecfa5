/*
 * Routes PBViewRedEnvelopForPlayer through ProtoFields, supplying a new envelope when Read gets
 * null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRedEnvelopForPlayer for DataModelSerializer.</summary>
    public static class PBViewRedEnvelopForPlayerSerializer
    {
        /// <summary>
        /// A null obj yields a fresh envelope whose senderName is empty rather than null.
        /// </summary>
        public static global::view.PBViewRedEnvelopForPlayer Read(global::view.PBViewRedEnvelopForPlayer obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRedEnvelopForPlayer(), protoReader);
        public static void Write(global::view.PBViewRedEnvelopForPlayer obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
