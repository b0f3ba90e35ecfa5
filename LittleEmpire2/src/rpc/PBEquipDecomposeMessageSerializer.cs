/*
 * Serializes the outer PBEquipDecomposeMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipDecomposeMessage for DataModelSerializer.</summary>
    public static class PBEquipDecomposeMessageSerializer
    {
        /// <summary>
        /// Fills obj, or a new envelope when obj is null, and returns ProtoFields.Read's value.
        /// </summary>
        public static global::rpc.PBEquipDecomposeMessage Read(global::rpc.PBEquipDecomposeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipDecomposeMessage(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEquipDecomposeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
