/*
 * Adapts the outer layout envelope to the shared ProtoFields helpers, one static method for each
 * direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleViewLayoutMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleViewLayoutMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope instance before reading; a non-null one is
        /// handed over as given.
        /// </summary>
        public static global::rpc.PBForwardBattleViewLayoutMessage Read(global::rpc.PBForwardBattleViewLayoutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleViewLayoutMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleViewLayoutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
