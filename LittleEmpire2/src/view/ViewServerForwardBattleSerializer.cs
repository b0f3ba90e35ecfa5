/*
 * Passes ViewServerForwardBattle objects, with a protobuf reader or writer, on to ProtoFields in
 * both directions.
 */
namespace view
{
    /// <summary>Reads and writes ViewServerForwardBattle for DataModelSerializer.</summary>
    public static class ViewServerForwardBattleSerializer
    {
        /// <summary>
        /// A null obj is turned into a new, empty ViewServerForwardBattle, so ProtoFields always
        /// has an object to read into.
        /// </summary>
        public static global::view.ViewServerForwardBattle Read(global::view.ViewServerForwardBattle obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.ViewServerForwardBattle(), protoReader);
        public static void Write(global::view.ViewServerForwardBattle obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
