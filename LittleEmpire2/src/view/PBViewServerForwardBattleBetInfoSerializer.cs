/*
 * Delegates the field-less PBViewServerForwardBattleBetInfo to ProtoFields, creating a new
 * instance when Read is passed null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewServerForwardBattleBetInfo for DataModelSerializer.</summary>
    public static class PBViewServerForwardBattleBetInfoSerializer
    {
        /// <summary>
        /// Keep the returned reference; for a null obj it is the only handle on the created
        /// instance.
        /// </summary>
        public static global::view.PBViewServerForwardBattleBetInfo Read(global::view.PBViewServerForwardBattleBetInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewServerForwardBattleBetInfo(), protoReader);
        public static void Write(global::view.PBViewServerForwardBattleBetInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
