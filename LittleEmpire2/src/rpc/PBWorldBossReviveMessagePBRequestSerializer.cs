/*
 * Both directions go to ProtoFields for the empty request body. The only added step is creating an
 * instance when Read gets null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReviveMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWorldBossReviveMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new PBRequest is made, so ProtoFields.Read never sees null.
        /// </summary>
        public static global::rpc.PBWorldBossReviveMessage.PBRequest Read(global::rpc.PBWorldBossReviveMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReviveMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj, null included, is passed straight on.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossReviveMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
