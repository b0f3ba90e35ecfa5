/*
 * Routes PBViewUserFormationFragment through ProtoFields. When obj is null Read reads into a newly
 * created fragment and returns it; Write forwards obj as received, with no substitution.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserFormationFragment for DataModelSerializer.</summary>
    public static class PBViewUserFormationFragmentSerializer
    {
        public static global::view.PBViewUserFormationFragment Read(global::view.PBViewUserFormationFragment obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserFormationFragment(), protoReader);
        public static void Write(global::view.PBViewUserFormationFragment obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
