/*
 * Hands PBViewUserTech.PBViewTechLevel objects to ProtoFields, together with a protobuf reader or
 * writer, so ProtoFields does the field work in both directions.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserTech.PBViewTechLevel for DataModelSerializer.</summary>
    public static class PBViewUserTechPBViewTechLevelSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new instance first, so a caller may pass null and get a
        /// freshly read object back.
        /// </summary>
        public static global::view.PBViewUserTech.PBViewTechLevel Read(global::view.PBViewUserTech.PBViewTechLevel obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserTech.PBViewTechLevel(), protoReader);
        public static void Write(global::view.PBViewUserTech.PBViewTechLevel obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
