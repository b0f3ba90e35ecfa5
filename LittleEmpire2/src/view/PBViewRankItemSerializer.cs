/*
 * Routes PBViewRankItem through ProtoFields, substituting a new item when Read is passed null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRankItem for DataModelSerializer.</summary>
    public static class PBViewRankItemSerializer
    {
        /// <summary>
        /// Keep the returned reference, since a new item may be created here.
        /// </summary>
        public static global::view.PBViewRankItem Read(global::view.PBViewRankItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRankItem(), protoReader);
        public static void Write(global::view.PBViewRankItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
