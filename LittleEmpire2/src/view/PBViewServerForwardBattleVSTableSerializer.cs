/*
 * Delegates the field-less PBViewServerForwardBattleVSTable to ProtoFields, allocating a new
 * instance when Read is given null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewServerForwardBattleVSTable for DataModelSerializer.</summary>
    public static class PBViewServerForwardBattleVSTableSerializer
    {
        /// <summary>
        /// Keep the returned reference; for a null obj it is the only handle on the created
        /// instance.
        /// </summary>
        public static global::view.PBViewServerForwardBattleVSTable Read(global::view.PBViewServerForwardBattleVSTable obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewServerForwardBattleVSTable(), protoReader);
        public static void Write(global::view.PBViewServerForwardBattleVSTable obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
