/*
 * Reads and writes PBViewSkill through ProtoFields; Read first swaps a null target for a new
 * instance and returns whatever ProtoFields.Read returns.
 */
namespace view
{
    /// <summary>Reads and writes PBViewSkill for DataModelSerializer.</summary>
    public static class PBViewSkillSerializer
    {
        public static global::view.PBViewSkill Read(global::view.PBViewSkill obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewSkill(), protoReader);
        public static void Write(global::view.PBViewSkill obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
