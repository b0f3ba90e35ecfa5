/*
 * Connects the PBGetGuideTaskRewardMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetGuideTaskRewardMessage for DataModelSerializer.</summary>
    public static class PBGetGuideTaskRewardMessageSerializer
    {
        /// <summary>
        /// With a null obj, a fresh envelope is created for ProtoFields.Read, and the object it
        /// returns is handed back.
        /// </summary>
        public static global::rpc.PBGetGuideTaskRewardMessage Read(global::rpc.PBGetGuideTaskRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetGuideTaskRewardMessage(), protoReader);
        /// <summary>
        /// The envelope is written through ProtoFields.Write as supplied.
        /// </summary>
        public static void Write(global::rpc.PBGetGuideTaskRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
