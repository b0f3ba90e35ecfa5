/*
 * Sends whole PBViewAllianceWarLayout messages through the generic ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceWarLayout for DataModelSerializer.</summary>
    public static class PBViewAllianceWarLayoutSerializer
    {
        /// <summary>
        /// obj ?? new lets callers pass null and still receive an instance from ProtoFields.Read.
        /// </summary>
        public static global::view.PBViewAllianceWarLayout Read(global::view.PBViewAllianceWarLayout obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceWarLayout(), protoReader);
        public static void Write(global::view.PBViewAllianceWarLayout obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
