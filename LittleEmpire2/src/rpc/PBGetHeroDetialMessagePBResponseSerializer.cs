/*
 * A single-expression read/write pair that routes PBGetHeroDetialMessage.PBResponse to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroDetialMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetHeroDetialMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBResponse before the reader runs; otherwise the
        /// caller's instance is the one passed in.
        /// </summary>
        public static global::rpc.PBGetHeroDetialMessage.PBResponse Read(global::rpc.PBGetHeroDetialMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroDetialMessage.PBResponse(), protoReader);
        /// <summary>
        /// No check is made on obj before it goes to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroDetialMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
