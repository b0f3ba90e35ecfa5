/*
 * Both methods forward PBGetHeroBaseInfoMessage.PBRequest straight to ProtoFields, and the null
 * fallback in Read is the only decision made here.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroBaseInfoMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetHeroBaseInfoMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest, so ProtoFields.Read always receives an
        /// instance to fill.
        /// </summary>
        public static global::rpc.PBGetHeroBaseInfoMessage.PBRequest Read(global::rpc.PBGetHeroBaseInfoMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroBaseInfoMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, with no null check of its own.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroBaseInfoMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
