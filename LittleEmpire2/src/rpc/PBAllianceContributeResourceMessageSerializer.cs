/*
 * Reads and writes the PBAllianceContributeResourceMessage envelope through the shared ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeResourceMessage for DataModelSerializer.</summary>
    public static class PBAllianceContributeResourceMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope whose four parts start out null.
        /// </summary>
        public static global::rpc.PBAllianceContributeResourceMessage Read(global::rpc.PBAllianceContributeResourceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeResourceMessage(), protoReader);
        /// <summary>
        /// Passes obj along as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeResourceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
