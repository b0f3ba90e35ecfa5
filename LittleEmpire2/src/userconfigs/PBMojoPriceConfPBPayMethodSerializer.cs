/*
 * Converts PBMojoPriceConf.PBPayMethod to and from a plain int32 on the protobuf stream, so
 * writing a value and reading it back gives the same value.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMojoPriceConf.PBPayMethod for DataModelSerializer.</summary>
    public static class PBMojoPriceConfPBPayMethodSerializer
    {
        /// <summary>
        /// Ignores obj, and the cast has no range check, so any number that arrives becomes an enum
        /// value, named or not.
        /// </summary>
        public static global::userconfigs.PBMojoPriceConf.PBPayMethod Read(global::userconfigs.PBMojoPriceConf.PBPayMethod obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::userconfigs.PBMojoPriceConf.PBPayMethod)protoReader.ReadInt32();
        public static void Write(global::userconfigs.PBMojoPriceConf.PBPayMethod obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
