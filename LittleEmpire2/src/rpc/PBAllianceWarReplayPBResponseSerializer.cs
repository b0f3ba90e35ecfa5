/*
 * Read and Write for the replay response both forward to ProtoFields and add no logic of their
 * own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReplay.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarReplayPBResponseSerializer
    {
        /// <summary>
        /// Passing an existing response lets Read fill that same object; passing null makes it
        /// construct one first.
        /// </summary>
        public static global::rpc.PBAllianceWarReplay.PBResponse Read(global::rpc.PBAllianceWarReplay.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReplay.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReplay.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
