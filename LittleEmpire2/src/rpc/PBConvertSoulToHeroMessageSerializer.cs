/*
 * Reads and writes the PBConvertSoulToHeroMessage envelope via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBConvertSoulToHeroMessage for DataModelSerializer.</summary>
    public static class PBConvertSoulToHeroMessageSerializer
    {
        /// <summary>
        /// Replaces a null obj with a new envelope, then returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBConvertSoulToHeroMessage Read(global::rpc.PBConvertSoulToHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBConvertSoulToHeroMessage(), protoReader);
        /// <summary>
        /// Delegates writing, passing obj exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBConvertSoulToHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
