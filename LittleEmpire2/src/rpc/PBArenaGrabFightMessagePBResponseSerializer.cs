/*
 * Gives DataModelSerializer Read and Write for the grab fight response type and delegates the
 * encoding and decoding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArenaGrabFightMessagePBResponseSerializer
    {
        /// <summary>
        /// Reading with a null obj starts from a new PBResponse, whose list members begin empty
        /// instead of null.
        /// </summary>
        public static global::rpc.PBArenaGrabFightMessage.PBResponse Read(global::rpc.PBArenaGrabFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
