/*
 * Adapts the layout envelope to ProtoFields; static, with all field handling delegated.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLayoutArmyMessage for DataModelSerializer.</summary>
    public static class PBLayoutArmyMessageSerializer
    {
        /// <summary>
        /// Guards against a null target by creating the envelope before the read.
        /// </summary>
        public static global::rpc.PBLayoutArmyMessage Read(global::rpc.PBLayoutArmyMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLayoutArmyMessage(), protoReader);
        public static void Write(global::rpc.PBLayoutArmyMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
