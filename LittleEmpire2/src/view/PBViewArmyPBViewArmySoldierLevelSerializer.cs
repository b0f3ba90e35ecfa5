/*
 * Connects PBViewArmy.PBViewArmySoldierLevel to the shared ProtoFields reader and writer, with one
 * static method for each direction.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArmy.PBViewArmySoldierLevel for DataModelSerializer.</summary>
    public static class PBViewArmyPBViewArmySoldierLevelSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh instance, so ProtoFields.Read is never handed null.
        /// Whatever ProtoFields.Read returns becomes the result.
        /// </summary>
        public static global::view.PBViewArmy.PBViewArmySoldierLevel Read(global::view.PBViewArmy.PBViewArmySoldierLevel obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArmy.PBViewArmySoldierLevel(), protoReader);
        /// <summary>
        /// Passes obj on to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::view.PBViewArmy.PBViewArmySoldierLevel obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
