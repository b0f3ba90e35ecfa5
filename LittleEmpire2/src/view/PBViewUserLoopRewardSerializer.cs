/*
 * Static entry points that pass a PBViewUserLoopReward to the shared ProtoFields read and write
 * helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserLoopReward for DataModelSerializer.</summary>
    public static class PBViewUserLoopRewardSerializer
    {
        /// <summary>
        /// A null obj becomes a new instance before reading; keep the returned object, since it is
        /// whatever ProtoFields.Read hands back.
        /// </summary>
        public static global::view.PBViewUserLoopReward Read(global::view.PBViewUserLoopReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserLoopReward(), protoReader);
        public static void Write(global::view.PBViewUserLoopReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
