/*
 * Reads and writes PBConvertSoulToHeroMessage.PBRequest, the soulGid carrier, through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBConvertSoulToHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBConvertSoulToHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose soulGid starts at 0, and ProtoFields.Read's
        /// result is returned.
        /// </summary>
        public static global::rpc.PBConvertSoulToHeroMessage.PBRequest Read(global::rpc.PBConvertSoulToHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBConvertSoulToHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBConvertSoulToHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
