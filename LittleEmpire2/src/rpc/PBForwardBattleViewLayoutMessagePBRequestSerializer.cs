/*
 * Routes the nested layout request type through the shared ProtoFields helpers, with one static
 * method for each direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleViewLayoutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleViewLayoutMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is built so ProtoFields.Read always has a target;
        /// otherwise the caller's instance is passed on.
        /// </summary>
        public static global::rpc.PBForwardBattleViewLayoutMessage.PBRequest Read(global::rpc.PBForwardBattleViewLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleViewLayoutMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write without any null substitution.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleViewLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
