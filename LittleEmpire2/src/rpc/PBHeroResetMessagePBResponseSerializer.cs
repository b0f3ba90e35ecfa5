/*
 * Static pass-through that sends PBHeroResetMessage.PBResponse to ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroResetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroResetMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose rewards list starts empty rather than null.
        /// </summary>
        public static global::rpc.PBHeroResetMessage.PBResponse Read(global::rpc.PBHeroResetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroResetMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write does no null substitution; obj goes on as given.
        /// </summary>
        public static void Write(global::rpc.PBHeroResetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
