/*
 * Forwards PBViewUserTask reads and writes to the ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserTask for DataModelSerializer.</summary>
    public static class PBViewUserTaskSerializer
    {
        /// <summary>
        /// Read swaps a null obj for a new task with an empty finishDatas list and returns the
        /// helper's result.
        /// </summary>
        public static global::view.PBViewUserTask Read(global::view.PBViewUserTask obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserTask(), protoReader);
        public static void Write(global::view.PBViewUserTask obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
