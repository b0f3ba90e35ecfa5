/*
 * Routes PBMojoPriceConf reads and writes to ProtoFields and adds nothing of its own except
 * choosing the target instance for Read.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMojoPriceConf for DataModelSerializer.</summary>
    public static class PBMojoPriceConfSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBMojoPriceConf before reading, so ProtoFields.Read
        /// never receives null from here.
        /// </summary>
        public static global::userconfigs.PBMojoPriceConf Read(global::userconfigs.PBMojoPriceConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBMojoPriceConf(), protoReader);
        public static void Write(global::userconfigs.PBMojoPriceConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
