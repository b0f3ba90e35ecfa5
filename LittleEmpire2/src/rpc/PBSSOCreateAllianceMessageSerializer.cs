/*
 * Connects the PBSSOCreateAllianceMessage envelope to the ProtoFields helper for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSSOCreateAllianceMessage for DataModelSerializer.</summary>
    public static class PBSSOCreateAllianceMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading; otherwise the given instance is the
        /// target.
        /// </summary>
        public static global::rpc.PBSSOCreateAllianceMessage Read(global::rpc.PBSSOCreateAllianceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSSOCreateAllianceMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSSOCreateAllianceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
