/*
 * Routes PBAllianceWarStatus through ProtoFields in both directions. A null obj given to Read is
 * replaced by a new PBAllianceWarStatus first.
 */
namespace view
{
    /// <summary>Reads and writes PBAllianceWarStatus for DataModelSerializer.</summary>
    public static class PBAllianceWarStatusSerializer
    {
        public static global::view.PBAllianceWarStatus Read(global::view.PBAllianceWarStatus obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBAllianceWarStatus(), protoReader);
        /// <summary>
        /// Write hands obj on unchanged.
        /// </summary>
        public static void Write(global::view.PBAllianceWarStatus obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
