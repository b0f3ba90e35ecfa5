/*
 * Bridge between protobuf-net's reader and writer and ProtoFields for
 * PBInstanceFightMessage.PBRequest; no state is kept.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBInstanceFightMessagePBRequestSerializer
    {
        /// <summary>
        /// For a null obj, the read target is a new PBRequest whose heroLayoutData list already
        /// exists and whose playback is null.
        /// </summary>
        public static global::rpc.PBInstanceFightMessage.PBRequest Read(global::rpc.PBInstanceFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBInstanceFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
