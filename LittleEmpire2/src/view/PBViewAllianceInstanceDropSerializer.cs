/*
 * Hands PBViewAllianceInstanceDrop messages to the shared ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstanceDrop for DataModelSerializer.</summary>
    public static class PBViewAllianceInstanceDropSerializer
    {
        /// <summary>
        /// obj ?? new means a caller may pass null and still get an instance back from
        /// ProtoFields.Read.
        /// </summary>
        public static global::view.PBViewAllianceInstanceDrop Read(global::view.PBViewAllianceInstanceDrop obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstanceDrop(), protoReader);
        /// <summary>
        /// obj is forwarded as given, with no null replacement.
        /// </summary>
        public static void Write(global::view.PBViewAllianceInstanceDrop obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
