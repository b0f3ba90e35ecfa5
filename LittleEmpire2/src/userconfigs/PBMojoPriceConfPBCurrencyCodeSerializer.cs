/*
 * Moves PBCurrencyCode as a raw int32 by plain casts, with no check against named values, of which
 * the enum has none.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMojoPriceConf.PBCurrencyCode for DataModelSerializer.</summary>
    public static class PBMojoPriceConfPBCurrencyCodeSerializer
    {
        /// <summary>
        /// obj is ignored, and the number read becomes the result whatever it is.
        /// </summary>
        public static global::userconfigs.PBMojoPriceConf.PBCurrencyCode Read(global::userconfigs.PBMojoPriceConf.PBCurrencyCode obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::userconfigs.PBMojoPriceConf.PBCurrencyCode)protoReader.ReadInt32();
        /// <summary>
        /// The underlying number is written unchanged.
        /// </summary>
        public static void Write(global::userconfigs.PBMojoPriceConf.PBCurrencyCode obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
