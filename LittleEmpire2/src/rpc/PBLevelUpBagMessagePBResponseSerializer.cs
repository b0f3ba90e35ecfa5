/*
 * Static pass-through that lets ProtoFields encode and decode the empty bag response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLevelUpBagMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBLevelUpBagMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new response before reading; a given one is handed over as
        /// is.
        /// </summary>
        public static global::rpc.PBLevelUpBagMessage.PBResponse Read(global::rpc.PBLevelUpBagMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLevelUpBagMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBLevelUpBagMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
