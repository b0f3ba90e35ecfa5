/*
 * Hands PBAllianceSearchNameMessage.PBRequest, the name-bearing body, to ProtoFields for reading
 * and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSearchNameMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceSearchNameMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose name is an empty string, not null, before
        /// ProtoFields.Read receives it.
        /// </summary>
        public static global::rpc.PBAllianceSearchNameMessage.PBRequest Read(global::rpc.PBAllianceSearchNameMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSearchNameMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceSearchNameMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
