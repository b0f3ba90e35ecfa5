/*
 * Links the nested PBViewBuilding.PBViewBuildingProduction type to ProtoFields for reading and
 * writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewBuilding.PBViewBuildingProduction for DataModelSerializer.</summary>
    public static class PBViewBuildingPBViewBuildingProductionSerializer
    {
        /// <summary>
        /// A null obj becomes a new production object before ProtoFields.Read runs, and the value
        /// it returns is the result.
        /// </summary>
        public static global::view.PBViewBuilding.PBViewBuildingProduction Read(global::view.PBViewBuilding.PBViewBuildingProduction obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewBuilding.PBViewBuildingProduction(), protoReader);
        /// <summary>
        /// The object goes to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::view.PBViewBuilding.PBViewBuildingProduction obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
