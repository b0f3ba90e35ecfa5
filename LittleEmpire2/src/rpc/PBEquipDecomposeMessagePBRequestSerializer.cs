/*
 * Moves PBEquipDecomposeMessage.PBRequest, including its idList, between an object and a stream
 * via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipDecomposeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipDecomposeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose idList is already an empty list;
        /// ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBEquipDecomposeMessage.PBRequest Read(global::rpc.PBEquipDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipDecomposeMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write exactly as passed.
        /// </summary>
        public static void Write(global::rpc.PBEquipDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
