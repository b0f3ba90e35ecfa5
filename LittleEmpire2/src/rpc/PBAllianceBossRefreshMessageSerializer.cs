/*
 * Reads and writes the outer PBAllianceBossRefreshMessage envelope by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRefreshMessage for DataModelSerializer.</summary>
    public static class PBAllianceBossRefreshMessageSerializer
    {
        /// <summary>
        /// Null input becomes a new envelope whose four parts start out null.
        /// </summary>
        public static global::rpc.PBAllianceBossRefreshMessage Read(global::rpc.PBAllianceBossRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRefreshMessage(), protoReader);
        /// <summary>
        /// obj goes to the helper untouched.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
