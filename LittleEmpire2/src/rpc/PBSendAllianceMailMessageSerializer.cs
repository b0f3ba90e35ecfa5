/*
 * Connects the PBSendAllianceMailMessage envelope to the ProtoFields helper for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendAllianceMailMessage for DataModelSerializer.</summary>
    public static class PBSendAllianceMailMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading; otherwise the given instance is the
        /// target.
        /// </summary>
        public static global::rpc.PBSendAllianceMailMessage Read(global::rpc.PBSendAllianceMailMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendAllianceMailMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendAllianceMailMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
