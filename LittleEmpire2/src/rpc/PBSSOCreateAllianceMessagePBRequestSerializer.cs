/*
 * Connects PBSSOCreateAllianceMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSSOCreateAllianceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSSOCreateAllianceMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest before reading, so callers may pass null; a
        /// supplied instance is read into as given.
        /// </summary>
        public static global::rpc.PBSSOCreateAllianceMessage.PBRequest Read(global::rpc.PBSSOCreateAllianceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSSOCreateAllianceMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSSOCreateAllianceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
