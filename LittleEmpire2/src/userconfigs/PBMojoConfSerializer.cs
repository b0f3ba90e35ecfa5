/*
 * Passes PBMojoConf to ProtoFields in both directions. A new object is made only for a null Read
 * argument.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMojoConf for DataModelSerializer.</summary>
    public static class PBMojoConfSerializer
    {
        /// <summary>
        /// A new instance starts with an empty prices list.
        /// </summary>
        public static global::userconfigs.PBMojoConf Read(global::userconfigs.PBMojoConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBMojoConf(), protoReader);
        /// <summary>
        /// obj is forwarded unchecked.
        /// </summary>
        public static void Write(global::userconfigs.PBMojoConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
