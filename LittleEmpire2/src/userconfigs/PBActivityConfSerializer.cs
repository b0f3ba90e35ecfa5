/*
 * Passes whole PBActivityConf records through ProtoFields in both directions. A new record is
 * created only for a null Read argument.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBActivityConf for DataModelSerializer.</summary>
    public static class PBActivityConfSerializer
    {
        /// <summary>
        /// A fresh record starts with empty lists and "" icon before ProtoFields.Read runs.
        /// </summary>
        public static global::userconfigs.PBActivityConf Read(global::userconfigs.PBActivityConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBActivityConf(), protoReader);
        /// <summary>
        /// obj is forwarded as given.
        /// </summary>
        public static void Write(global::userconfigs.PBActivityConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
