/*
 * Routes PBHeroResetMessage.PBRequest through ProtoFields in both directions and keeps no state
 * between calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroResetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroResetMessagePBRequestSerializer
    {
        /// <summary>
        /// With obj null, Read starts from a fresh PBRequest whose hero is 0, and the caller gets
        /// that new object back.
        /// </summary>
        public static global::rpc.PBHeroResetMessage.PBRequest Read(global::rpc.PBHeroResetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroResetMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBHeroResetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
