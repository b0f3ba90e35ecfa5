/*
 * Static Read and Write pair binding PBViewForwardBattleBetInfo to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewForwardBattleBetInfo for DataModelSerializer.</summary>
    public static class PBViewForwardBattleBetInfoSerializer
    {
        /// <summary>
        /// obj ?? new means ProtoFields.Read is never handed null; the return value is whatever
        /// that call gives back.
        /// </summary>
        public static global::view.PBViewForwardBattleBetInfo Read(global::view.PBViewForwardBattleBetInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewForwardBattleBetInfo(), protoReader);
        public static void Write(global::view.PBViewForwardBattleBetInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
