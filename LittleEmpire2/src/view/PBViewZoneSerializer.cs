/*
 * Forwards PBViewZone objects, with a protobuf reader or writer, to ProtoFields for both
 * directions.
 */
namespace view
{
    /// <summary>Reads and writes PBViewZone for DataModelSerializer.</summary>
    public static class PBViewZoneSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, empty PBViewZone before ProtoFields reads into it.
        /// </summary>
        public static global::view.PBViewZone Read(global::view.PBViewZone obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewZone(), protoReader);
        public static void Write(global::view.PBViewZone obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
