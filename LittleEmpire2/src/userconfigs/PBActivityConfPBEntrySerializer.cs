/*
 * Sends key/value PBEntry pairs through ProtoFields both ways. A new entry is supplied only when
 * Read gets null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBActivityConf.PBEntry for DataModelSerializer.</summary>
    public static class PBActivityConfPBEntrySerializer
    {
        /// <summary>
        /// A null obj becomes a new PBEntry with both strings set to "", and ProtoFields.Read's
        /// result is returned.
        /// </summary>
        public static global::userconfigs.PBActivityConf.PBEntry Read(global::userconfigs.PBActivityConf.PBEntry obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBActivityConf.PBEntry(), protoReader);
        /// <summary>
        /// obj is forwarded without a null check.
        /// </summary>
        public static void Write(global::userconfigs.PBActivityConf.PBEntry obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
