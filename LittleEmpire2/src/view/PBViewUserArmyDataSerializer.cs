/*
 * Hands PBViewUserArmyData to ProtoFields in both directions. When Read gets a null obj it
 * substitutes a new empty instance, so callers can pass null to get a fresh object back.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserArmyData for DataModelSerializer.</summary>
    public static class PBViewUserArmyDataSerializer
    {
        public static global::view.PBViewUserArmyData Read(global::view.PBViewUserArmyData obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserArmyData(), protoReader);
        public static void Write(global::view.PBViewUserArmyData obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
