/*
 * Connects PBViewUserMobileBundle to the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserMobileBundle for DataModelSerializer.</summary>
    public static class PBViewUserMobileBundleSerializer
    {
        /// <summary>
        /// Read substitutes a fresh bundle when obj is null. Write forwards obj as given, with no
        /// null check of its own.
        /// </summary>
        public static global::view.PBViewUserMobileBundle Read(global::view.PBViewUserMobileBundle obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserMobileBundle(), protoReader);
        public static void Write(global::view.PBViewUserMobileBundle obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
