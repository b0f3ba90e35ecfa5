/*
 * Passes gift packages to ProtoFields in both directions. A new one is created only when Read gets
 * null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBGiftpackageConf for DataModelSerializer.</summary>
    public static class PBGiftpackageConfSerializer
    {
        /// <summary>
        /// A null obj is replaced by a package with two empty lists.
        /// </summary>
        public static global::userconfigs.PBGiftpackageConf Read(global::userconfigs.PBGiftpackageConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBGiftpackageConf(), protoReader);
        /// <summary>
        /// obj is not checked before writing.
        /// </summary>
        public static void Write(global::userconfigs.PBGiftpackageConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
