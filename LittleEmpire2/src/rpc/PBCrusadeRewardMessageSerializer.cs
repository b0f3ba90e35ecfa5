/*
 * Sends the whole crusade-reward envelope through ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeRewardMessage for DataModelSerializer.</summary>
    public static class PBCrusadeRewardMessageSerializer
    {
        /// <summary>
        /// A null obj yields a fresh envelope whose four parts start null.
        /// </summary>
        public static global::rpc.PBCrusadeRewardMessage Read(global::rpc.PBCrusadeRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeRewardMessage(), protoReader);
        /// <summary>
        /// Writes obj exactly as given; no instance is substituted.
        /// </summary>
        public static void Write(global::rpc.PBCrusadeRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
