/*
 * Gives DataModelSerializer a static Read and Write pair for the outer PBAllianceWarViewPlayer
 * message, and forwards both calls to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarViewPlayer for DataModelSerializer.</summary>
    public static class PBAllianceWarViewPlayerSerializer
    {
        /// <summary>
        /// Read never hands a null target onward, because a missing obj is swapped for a freshly
        /// constructed message first.
        /// </summary>
        public static global::rpc.PBAllianceWarViewPlayer Read(global::rpc.PBAllianceWarViewPlayer obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarViewPlayer(), protoReader);
        public static void Write(global::rpc.PBAllianceWarViewPlayer obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
