/*
 * Routes reading and writing of PBViewArmy through ProtoFields.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArmy for DataModelSerializer.</summary>
    public static class PBViewArmySerializer
    {
        /// <summary>
        /// Reading into null starts from a new PBViewArmy. A non-null obj is passed on as it is,
        /// and ProtoFields.Read's return value is the result.
        /// </summary>
        public static global::view.PBViewArmy Read(global::view.PBViewArmy obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArmy(), protoReader);
        /// <summary>
        /// Writes through ProtoFields with no extra step.
        /// </summary>
        public static void Write(global::view.PBViewArmy obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
