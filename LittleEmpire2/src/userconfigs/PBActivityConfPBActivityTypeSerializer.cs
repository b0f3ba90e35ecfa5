/*
 * Moves PBActivityType as a raw int32 by plain casts, so numbers such as 6, which no member names,
 * are kept rather than rejected.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBActivityConf.PBActivityType for DataModelSerializer.</summary>
    public static class PBActivityConfPBActivityTypeSerializer
    {
        /// <summary>
        /// obj is ignored, and a read of 1042 yields a value equal to both ACTIVITY_REGISTER and
        /// GetMobileFee.
        /// </summary>
        public static global::userconfigs.PBActivityConf.PBActivityType Read(global::userconfigs.PBActivityConf.PBActivityType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::userconfigs.PBActivityConf.PBActivityType)protoReader.ReadInt32();
        /// <summary>
        /// The underlying number is written unchanged.
        /// </summary>
        public static void Write(global::userconfigs.PBActivityConf.PBActivityType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
