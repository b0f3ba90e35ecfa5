/*
 * Routes the rune envelope through ProtoFields as two one-line forwards.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipRuneMessage for DataModelSerializer.</summary>
    public static class PBEquipRuneMessageSerializer
    {
        /// <summary>
        /// If obj is null, the new envelope created here exists only in the return value, so
        /// callers must keep it.
        /// </summary>
        public static global::rpc.PBEquipRuneMessage Read(global::rpc.PBEquipRuneMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipRuneMessage(), protoReader);
        public static void Write(global::rpc.PBEquipRuneMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
