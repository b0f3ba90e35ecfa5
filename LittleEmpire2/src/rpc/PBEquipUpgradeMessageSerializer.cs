/*
 * Routes the upgrade envelope through ProtoFields. The nested bodies use their own serializer
 * classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipUpgradeMessage for DataModelSerializer.</summary>
    public static class PBEquipUpgradeMessageSerializer
    {
        /// <summary>
        /// Passing null yields a new envelope that only the return value holds. Passing an instance
        /// hands it to the reader.
        /// </summary>
        public static global::rpc.PBEquipUpgradeMessage Read(global::rpc.PBEquipUpgradeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipUpgradeMessage(), protoReader);
        public static void Write(global::rpc.PBEquipUpgradeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
