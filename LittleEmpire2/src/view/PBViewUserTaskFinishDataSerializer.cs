/*
 * Hands PBViewUserTaskFinishData to the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserTaskFinishData for DataModelSerializer.</summary>
    public static class PBViewUserTaskFinishDataSerializer
    {
        /// <summary>
        /// When obj is null, Read starts from a new entry with both ints at 0. Write forwards obj
        /// unchanged, with no null check.
        /// </summary>
        public static global::view.PBViewUserTaskFinishData Read(global::view.PBViewUserTaskFinishData obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserTaskFinishData(), protoReader);
        public static void Write(global::view.PBViewUserTaskFinishData obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
