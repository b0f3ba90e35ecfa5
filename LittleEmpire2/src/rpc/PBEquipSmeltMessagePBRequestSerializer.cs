/*
 * Bridges the smelt request body, which maps no members, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipSmeltMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipSmeltMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest. Any other instance is passed on, and the
        /// reader's result is returned.
        /// </summary>
        public static global::rpc.PBEquipSmeltMessage.PBRequest Read(global::rpc.PBEquipSmeltMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipSmeltMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBEquipSmeltMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
