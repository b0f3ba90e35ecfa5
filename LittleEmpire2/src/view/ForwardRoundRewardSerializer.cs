/*
 * Passes ForwardRoundReward to ProtoFields for reading and writing. Read substitutes a new
 * instance for a null obj before the call.
 */
namespace view
{
    /// <summary>Reads and writes ForwardRoundReward for DataModelSerializer.</summary>
    public static class ForwardRoundRewardSerializer
    {
        public static global::view.ForwardRoundReward Read(global::view.ForwardRoundReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.ForwardRoundReward(), protoReader);
        /// <summary>
        /// Write forwards obj as it is, null included.
        /// </summary>
        public static void Write(global::view.ForwardRoundReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
