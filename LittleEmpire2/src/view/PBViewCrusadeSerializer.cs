/*
 * Routes PBViewCrusade through ProtoFields in both directions.
 */
namespace view
{
    /// <summary>Reads and writes PBViewCrusade for DataModelSerializer.</summary>
    public static class PBViewCrusadeSerializer
    {
        /// <summary>
        /// Reads into a new PBViewCrusade when obj is null, and returns ProtoFields.Read's result.
        /// </summary>
        public static global::view.PBViewCrusade Read(global::view.PBViewCrusade obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewCrusade(), protoReader);
        /// <summary>
        /// Writes via ProtoFields with no extra step.
        /// </summary>
        public static void Write(global::view.PBViewCrusade obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
