/*
 * Hands PBMysterySummonConf to ProtoFields in both directions. Read first replaces a null obj with
 * a new instance, so ProtoFields.Read never gets null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMysterySummonConf for DataModelSerializer.</summary>
    public static class PBMysterySummonConfSerializer
    {
        public static global::userconfigs.PBMysterySummonConf Read(global::userconfigs.PBMysterySummonConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBMysterySummonConf(), protoReader);
        /// <summary>
        /// Passes obj through as it is, null included.
        /// </summary>
        public static void Write(global::userconfigs.PBMysterySummonConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
