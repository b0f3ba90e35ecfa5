/*
 * Passes PBMailConf to ProtoFields both ways. A new instance is created only when Read has none.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMailConf for DataModelSerializer.</summary>
    public static class PBMailConfSerializer
    {
        /// <summary>
        /// ProtoFields.Read's result is returned.
        /// </summary>
        public static global::userconfigs.PBMailConf Read(global::userconfigs.PBMailConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBMailConf(), protoReader);
        /// <summary>
        /// obj is forwarded unchecked.
        /// </summary>
        public static void Write(global::userconfigs.PBMailConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
