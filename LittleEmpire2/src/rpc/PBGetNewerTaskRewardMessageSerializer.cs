/*
 * Sends the whole PBGetNewerTaskRewardMessage envelope through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetNewerTaskRewardMessage for DataModelSerializer.</summary>
    public static class PBGetNewerTaskRewardMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new envelope whose four slots are all null before the read.
        /// </summary>
        public static global::rpc.PBGetNewerTaskRewardMessage Read(global::rpc.PBGetNewerTaskRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetNewerTaskRewardMessage(), protoReader);
        /// <summary>
        /// Forwards obj untouched.
        /// </summary>
        public static void Write(global::rpc.PBGetNewerTaskRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
