/*
 * Forwards PBViewUserVip objects, with a protobuf reader or writer, to ProtoFields in both
 * directions.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserVip for DataModelSerializer.</summary>
    public static class PBViewUserVipSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBViewUserVip, so a caller can pass null to have one
        /// built and filled.
        /// </summary>
        public static global::view.PBViewUserVip Read(global::view.PBViewUserVip obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserVip(), protoReader);
        public static void Write(global::view.PBViewUserVip obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
