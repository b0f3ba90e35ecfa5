/*
 * Routes the whole PBGetHeroDetialMessage envelope through ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroDetialMessage for DataModelSerializer.</summary>
    public static class PBGetHeroDetialMessageSerializer
    {
        /// <summary>
        /// A fallback envelope starts with commonRequest, commonResponse, request and response all
        /// null.
        /// </summary>
        public static global::rpc.PBGetHeroDetialMessage Read(global::rpc.PBGetHeroDetialMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroDetialMessage(), protoReader);
        /// <summary>
        /// obj is forwarded exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroDetialMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
