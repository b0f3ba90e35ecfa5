/*
 * Routes the whole smelt envelope through ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipSmeltMessage for DataModelSerializer.</summary>
    public static class PBEquipSmeltMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new envelope, available only from the return value.
        /// </summary>
        public static global::rpc.PBEquipSmeltMessage Read(global::rpc.PBEquipSmeltMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipSmeltMessage(), protoReader);
        /// <summary>
        /// Hands obj on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEquipSmeltMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
