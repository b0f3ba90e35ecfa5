/*
 * Forwards PBViewAllianceLog reads and writes to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceLog for DataModelSerializer.</summary>
    public static class PBViewAllianceLogSerializer
    {
        /// <summary>
        /// obj ?? new guarantees ProtoFields.Read a target even when the caller passes null.
        /// </summary>
        public static global::view.PBViewAllianceLog Read(global::view.PBViewAllianceLog obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceLog(), protoReader);
        public static void Write(global::view.PBViewAllianceLog obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
