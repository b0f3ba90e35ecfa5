/*
 * Sends reads and writes of the name response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSetNameMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBResponse with an empty name before reading.
        /// </summary>
        public static global::rpc.PBSetNameMessage.PBResponse Read(global::rpc.PBSetNameMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameMessage.PBResponse(), protoReader);
        /// <summary>
        /// This writes through the helper with obj exactly as passed; no null substitution happens
        /// here.
        /// </summary>
        public static void Write(global::rpc.PBSetNameMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
