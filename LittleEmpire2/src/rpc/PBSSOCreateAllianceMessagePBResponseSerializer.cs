/*
 * Connects PBSSOCreateAllianceMessage.PBResponse to the ProtoFields helper for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSSOCreateAllianceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSSOCreateAllianceMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBResponse before reading, so callers may pass null; a
        /// supplied instance is read into as given.
        /// </summary>
        public static global::rpc.PBSSOCreateAllianceMessage.PBResponse Read(global::rpc.PBSSOCreateAllianceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSSOCreateAllianceMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSSOCreateAllianceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
