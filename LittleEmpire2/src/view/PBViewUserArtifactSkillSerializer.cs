/*
 * Passes PBViewUserArtifactSkill to ProtoFields for both reading and writing. Read returns
 * whatever ProtoFields.Read returns, using a new instance when obj is null; Write forwards obj as
 * given.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserArtifactSkill for DataModelSerializer.</summary>
    public static class PBViewUserArtifactSkillSerializer
    {
        public static global::view.PBViewUserArtifactSkill Read(global::view.PBViewUserArtifactSkill obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserArtifactSkill(), protoReader);
        public static void Write(global::view.PBViewUserArtifactSkill obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
