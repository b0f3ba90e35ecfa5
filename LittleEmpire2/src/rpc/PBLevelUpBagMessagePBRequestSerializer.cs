/*
 * Forwards the field-less bag request to ProtoFields in both directions, keeping no state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLevelUpBagMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBLevelUpBagMessagePBRequestSerializer
    {
        /// <summary>
        /// Even a body with no fields gets an instance when obj is null, so ProtoFields.Read
        /// receives a target.
        /// </summary>
        public static global::rpc.PBLevelUpBagMessage.PBRequest Read(global::rpc.PBLevelUpBagMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLevelUpBagMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBLevelUpBagMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
