/*
 * Handles the open-call request body through ProtoFields in both directions, and on read creates a
 * new PBRequest when the caller gives null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceOpen.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceOpenPBRequestSerializer
    {
        /// <summary>
        /// Passing an existing instance fills that object, while null produces a new one, so both
        /// uses share this entry point.
        /// </summary>
        public static global::rpc.PBAllianceInstanceOpen.PBRequest Read(global::rpc.PBAllianceInstanceOpen.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceOpen.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceOpen.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
