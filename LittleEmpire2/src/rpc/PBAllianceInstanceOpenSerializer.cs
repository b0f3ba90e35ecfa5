/*
 * Converts PBAllianceInstanceOpen to and from protobuf streams by handing both directions to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceOpen for DataModelSerializer.</summary>
    public static class PBAllianceInstanceOpenSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh instance, so ProtoFields.Read always receives a
        /// non-null object.
        /// </summary>
        public static global::rpc.PBAllianceInstanceOpen Read(global::rpc.PBAllianceInstanceOpen obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceOpen(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceOpen obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
