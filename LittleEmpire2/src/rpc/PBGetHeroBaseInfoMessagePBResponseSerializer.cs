/*
 * Two one-line forwards to ProtoFields for PBGetHeroBaseInfoMessage.PBResponse, the same shape as
 * the request adapter.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroBaseInfoMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetHeroBaseInfoMessagePBResponseSerializer
    {
        /// <summary>
        /// Passing null gives ProtoFields.Read a freshly constructed PBResponse as its target; a
        /// non-null obj is used as the target instead.
        /// </summary>
        public static global::rpc.PBGetHeroBaseInfoMessage.PBResponse Read(global::rpc.PBGetHeroBaseInfoMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroBaseInfoMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write as given, so what happens on null is decided there.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroBaseInfoMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
