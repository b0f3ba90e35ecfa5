/*
 * Passes the layout request through ProtoFields in both directions, with no logic beyond a null
 * guard.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLayoutArmyMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBLayoutArmyMessagePBRequestSerializer
    {
        /// <summary>
        /// The new request made for a null obj starts with layout null.
        /// </summary>
        public static global::rpc.PBLayoutArmyMessage.PBRequest Read(global::rpc.PBLayoutArmyMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLayoutArmyMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes out unchecked.
        /// </summary>
        public static void Write(global::rpc.PBLayoutArmyMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
