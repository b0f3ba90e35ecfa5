/*
 * Hands PBAllianceSearchNameMessage.PBResponse, which holds one optional alliance entry, to
 * ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSearchNameMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceSearchNameMessagePBResponseSerializer
    {
        /// <summary>
        /// For a null obj, a new PBResponse whose alliance starts null is created and handed to
        /// ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceSearchNameMessage.PBResponse Read(global::rpc.PBAllianceSearchNameMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSearchNameMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceSearchNameMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
