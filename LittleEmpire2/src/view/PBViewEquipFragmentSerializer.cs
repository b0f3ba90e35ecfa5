/*
 * Static read and write entry points for PBViewEquipFragment that delegate to the shared
 * ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewEquipFragment for DataModelSerializer.</summary>
    public static class PBViewEquipFragmentSerializer
    {
        public static global::view.PBViewEquipFragment Read(global::view.PBViewEquipFragment obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewEquipFragment(), protoReader);
        /// <summary>
        /// Write hands obj to ProtoFields unchanged; unlike Read it makes no null substitution.
        /// </summary>
        public static void Write(global::view.PBViewEquipFragment obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
