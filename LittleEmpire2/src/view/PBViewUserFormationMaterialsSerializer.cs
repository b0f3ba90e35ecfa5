/*
 * Hands PBViewUserFormationMaterials to ProtoFields. Read replaces a null obj with a new instance
 * before reading, so the returned object is non-null whenever ProtoFields.Read returns its
 * argument.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserFormationMaterials for DataModelSerializer.</summary>
    public static class PBViewUserFormationMaterialsSerializer
    {
        public static global::view.PBViewUserFormationMaterials Read(global::view.PBViewUserFormationMaterials obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserFormationMaterials(), protoReader);
        public static void Write(global::view.PBViewUserFormationMaterials obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
