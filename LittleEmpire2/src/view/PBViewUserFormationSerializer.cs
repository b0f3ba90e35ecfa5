/*
 * Delegates PBViewUserFormation to ProtoFields. Read builds a new formation when obj is null,
 * starting with an empty heroInfo list; Write passes obj through.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserFormation for DataModelSerializer.</summary>
    public static class PBViewUserFormationSerializer
    {
        public static global::view.PBViewUserFormation Read(global::view.PBViewUserFormation obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserFormation(), protoReader);
        public static void Write(global::view.PBViewUserFormation obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
