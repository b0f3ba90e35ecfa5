/*
 * Reads and writes the PBAllianceContributeMessage envelope through the shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeMessage for DataModelSerializer.</summary>
    public static class PBAllianceContributeMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with all parts null.
        /// </summary>
        public static global::rpc.PBAllianceContributeMessage Read(global::rpc.PBAllianceContributeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeMessage(), protoReader);
        /// <summary>
        /// Hands obj on without a null check.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
