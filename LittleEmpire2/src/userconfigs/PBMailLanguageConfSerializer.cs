/*
 * Passes PBMailLanguageConf through ProtoFields both ways. A new instance is created when Read
 * receives null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMailLanguageConf for DataModelSerializer.</summary>
    public static class PBMailLanguageConfSerializer
    {
        /// <summary>
        /// A null obj becomes a fresh instance before ProtoFields.Read runs.
        /// </summary>
        public static global::userconfigs.PBMailLanguageConf Read(global::userconfigs.PBMailLanguageConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBMailLanguageConf(), protoReader);
        /// <summary>
        /// obj is forwarded without a null check.
        /// </summary>
        public static void Write(global::userconfigs.PBMailLanguageConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
