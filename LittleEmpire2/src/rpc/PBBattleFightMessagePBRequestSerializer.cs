/*
 * Connects PBBattleFightMessage.PBRequest to ProtoFields, which does the field-level reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBBattleFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A caller-supplied instance becomes the read target; otherwise a new empty PBRequest is
        /// created.
        /// </summary>
        public static global::rpc.PBBattleFightMessage.PBRequest Read(global::rpc.PBBattleFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleFightMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write as given, with no null check here.
        /// </summary>
        public static void Write(global::rpc.PBBattleFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
