/*
 * Bridges the rune request body, with its runeGid list, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipRuneMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipRuneMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose runeGid list starts empty.
        /// </summary>
        public static global::rpc.PBEquipRuneMessage.PBRequest Read(global::rpc.PBEquipRuneMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipRuneMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEquipRuneMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
