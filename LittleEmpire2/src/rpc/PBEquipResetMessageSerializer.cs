/*
 * Routes the reset envelope through ProtoFields. The nested bodies have their own serializer
 * classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipResetMessage for DataModelSerializer.</summary>
    public static class PBEquipResetMessageSerializer
    {
        /// <summary>
        /// Pass null to get a new envelope back, or pass an existing one to have it handed on to
        /// the reader.
        /// </summary>
        public static global::rpc.PBEquipResetMessage Read(global::rpc.PBEquipResetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipResetMessage(), protoReader);
        public static void Write(global::rpc.PBEquipResetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
