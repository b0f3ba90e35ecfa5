/*
 * Routes PBViewBuilding through ProtoFields in both directions.
 */
namespace view
{
    /// <summary>Reads and writes PBViewBuilding for DataModelSerializer.</summary>
    public static class PBViewBuildingSerializer
    {
        /// <summary>
        /// Substitutes a new PBViewBuilding for null, then returns what ProtoFields.Read gives
        /// back.
        /// </summary>
        public static global::view.PBViewBuilding Read(global::view.PBViewBuilding obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewBuilding(), protoReader);
        /// <summary>
        /// Writes via ProtoFields with no further step.
        /// </summary>
        public static void Write(global::view.PBViewBuilding obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
