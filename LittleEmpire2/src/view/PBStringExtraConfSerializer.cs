/*
 * Routes PBStringExtraConf through ProtoFields. Read substitutes a new instance for a null obj
 * before calling it.
 */
namespace view
{
    /// <summary>Reads and writes PBStringExtraConf for DataModelSerializer.</summary>
    public static class PBStringExtraConfSerializer
    {
        public static global::view.PBStringExtraConf Read(global::view.PBStringExtraConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBStringExtraConf(), protoReader);
        /// <summary>
        /// Write hands obj on as it is.
        /// </summary>
        public static void Write(global::view.PBStringExtraConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
