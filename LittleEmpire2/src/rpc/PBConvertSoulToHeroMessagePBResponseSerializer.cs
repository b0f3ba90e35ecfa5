/*
 * Reads and writes the field-less PBConvertSoulToHeroMessage.PBResponse through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBConvertSoulToHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBConvertSoulToHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// Reads into a new PBResponse when obj is null, returning what ProtoFields.Read gives
        /// back.
        /// </summary>
        public static global::rpc.PBConvertSoulToHeroMessage.PBResponse Read(global::rpc.PBConvertSoulToHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBConvertSoulToHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj, null or not, is passed to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBConvertSoulToHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
