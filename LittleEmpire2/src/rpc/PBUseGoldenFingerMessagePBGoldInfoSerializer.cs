/*
 * Static Read and Write for the nested PBUseGoldenFingerMessage.PBGoldInfo entry type, each
 * forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseGoldenFingerMessage.PBGoldInfo for DataModelSerializer.</summary>
    public static class PBUseGoldenFingerMessagePBGoldInfoSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new entry, with gold and multiple at zero, so
        /// ProtoFields.Read always gets an instance.
        /// </summary>
        public static global::rpc.PBUseGoldenFingerMessage.PBGoldInfo Read(global::rpc.PBUseGoldenFingerMessage.PBGoldInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseGoldenFingerMessage.PBGoldInfo(), protoReader);
        /// <summary>
        /// The entry is written as given.
        /// </summary>
        public static void Write(global::rpc.PBUseGoldenFingerMessage.PBGoldInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
