/*
 * Routes PBViewArmy.PBViewArmySoldierCount through the generic ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArmy.PBViewArmySoldierCount for DataModelSerializer.</summary>
    public static class PBViewArmyPBViewArmySoldierCountSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new record, so ProtoFields.Read always has a target; its
        /// result is returned.
        /// </summary>
        public static global::view.PBViewArmy.PBViewArmySoldierCount Read(global::view.PBViewArmy.PBViewArmySoldierCount obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArmy.PBViewArmySoldierCount(), protoReader);
        public static void Write(global::view.PBViewArmy.PBViewArmySoldierCount obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
