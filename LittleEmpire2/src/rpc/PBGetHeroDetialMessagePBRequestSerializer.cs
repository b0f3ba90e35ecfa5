/*
 * Forwards PBGetHeroDetialMessage.PBRequest to ProtoFields, and the only logic it adds is a null
 * fallback on reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroDetialMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetHeroDetialMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest becomes the read target, so the caller never has to
        /// pre-create one.
        /// </summary>
        public static global::rpc.PBGetHeroDetialMessage.PBRequest Read(global::rpc.PBGetHeroDetialMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroDetialMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed through without a null check.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroDetialMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
