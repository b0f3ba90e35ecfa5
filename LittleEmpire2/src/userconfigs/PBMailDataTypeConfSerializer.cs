/*
 * Moves the enum as a raw int32 both ways by casting, with no check against named values.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBMailDataTypeConf for DataModelSerializer.</summary>
    public static class PBMailDataTypeConfSerializer
    {
        /// <summary>
        /// obj is ignored, and any number read becomes the result.
        /// </summary>
        public static global::userconfigs.PBMailDataTypeConf Read(global::userconfigs.PBMailDataTypeConf obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::userconfigs.PBMailDataTypeConf)protoReader.ReadInt32();
        /// <summary>
        /// The underlying number is written as it is.
        /// </summary>
        public static void Write(global::userconfigs.PBMailDataTypeConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
