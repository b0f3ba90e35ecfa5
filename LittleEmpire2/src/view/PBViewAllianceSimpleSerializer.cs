/*
 * Routes PBViewAllianceSimple through the generic ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceSimple for DataModelSerializer.</summary>
    public static class PBViewAllianceSimpleSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new message, so ProtoFields.Read never gets null; its result
        /// is returned.
        /// </summary>
        public static global::view.PBViewAllianceSimple Read(global::view.PBViewAllianceSimple obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceSimple(), protoReader);
        public static void Write(global::view.PBViewAllianceSimple obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
