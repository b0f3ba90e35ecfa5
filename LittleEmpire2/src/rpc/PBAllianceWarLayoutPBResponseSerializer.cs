/*
 * Reads and writes PBAllianceWarLayout.PBResponse by passing it and a protobuf-net reader or
 * writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarLayout.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarLayoutPBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new empty PBResponse, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceWarLayout.PBResponse Read(global::rpc.PBAllianceWarLayout.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarLayout.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj to ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarLayout.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
