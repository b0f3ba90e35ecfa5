/*
 * Carries PBMojoPriceConf.PBPaySubmethod as a raw int32. Write sends (int)obj and Read casts the
 * next int32 back to the enum.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMojoPriceConf.PBPaySubmethod for DataModelSerializer.</summary>
    public static class PBMojoPriceConfPBPaySubmethodSerializer
    {
        /// <summary>
        /// The obj argument plays no part here, and numbers with no declared member still cast
        /// through unchanged.
        /// </summary>
        public static global::userconfigs.PBMojoPriceConf.PBPaySubmethod Read(global::userconfigs.PBMojoPriceConf.PBPaySubmethod obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::userconfigs.PBMojoPriceConf.PBPaySubmethod)protoReader.ReadInt32();
        public static void Write(global::userconfigs.PBMojoPriceConf.PBPaySubmethod obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
