/*
 * Pairs the field-less PBPromoteHeroMessage.PBResponse with ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPromoteHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBPromoteHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before ProtoFields.Read sees it.
        /// </summary>
        public static global::rpc.PBPromoteHeroMessage.PBResponse Read(global::rpc.PBPromoteHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPromoteHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write passes obj on unchanged; the null guard used by Read is absent here.
        /// </summary>
        public static void Write(global::rpc.PBPromoteHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
