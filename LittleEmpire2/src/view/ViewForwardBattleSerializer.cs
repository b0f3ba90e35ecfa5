/*
 * Hands ViewForwardBattle objects, with a protobuf reader or writer, on to ProtoFields for both
 * reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes ViewForwardBattle for DataModelSerializer.</summary>
    public static class ViewForwardBattleSerializer
    {
        /// <summary>
        /// A null obj is first replaced by a new ViewForwardBattle, so a caller can pass null and
        /// get a freshly read object back.
        /// </summary>
        public static global::view.ViewForwardBattle Read(global::view.ViewForwardBattle obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.ViewForwardBattle(), protoReader);
        public static void Write(global::view.ViewForwardBattle obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
