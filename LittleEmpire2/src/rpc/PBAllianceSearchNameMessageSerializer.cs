/*
 * Links the outer PBAllianceSearchNameMessage envelope to ProtoFields for encoding and decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSearchNameMessage for DataModelSerializer.</summary>
    public static class PBAllianceSearchNameMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope with all four members null before the read
        /// starts.
        /// </summary>
        public static global::rpc.PBAllianceSearchNameMessage Read(global::rpc.PBAllianceSearchNameMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSearchNameMessage(), protoReader);
        public static void Write(global::rpc.PBAllianceSearchNameMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
