/*
 * Passes PBViewUserRaidPalace to the ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserRaidPalace for DataModelSerializer.</summary>
    public static class PBViewUserRaidPalaceSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new palace whose armyData list is empty. Read returns the
        /// helper's result, and Write adds no checks.
        /// </summary>
        public static global::view.PBViewUserRaidPalace Read(global::view.PBViewUserRaidPalace obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserRaidPalace(), protoReader);
        public static void Write(global::view.PBViewUserRaidPalace obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
