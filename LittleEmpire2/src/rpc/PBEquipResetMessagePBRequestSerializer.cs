/*
 * Bridges the reset request body, with its id field, to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipResetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipResetMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose id starts at 0.
        /// </summary>
        public static global::rpc.PBEquipResetMessage.PBRequest Read(global::rpc.PBEquipResetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipResetMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBEquipResetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
