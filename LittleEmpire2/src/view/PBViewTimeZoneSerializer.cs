/*
 * Reads and writes PBViewTimeZone through ProtoFields; Read creates the object when handed null
 * and returns what ProtoFields.Read gives back.
 */
namespace view
{
    /// <summary>Reads and writes PBViewTimeZone for DataModelSerializer.</summary>
    public static class PBViewTimeZoneSerializer
    {
        public static global::view.PBViewTimeZone Read(global::view.PBViewTimeZone obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewTimeZone(), protoReader);
        public static void Write(global::view.PBViewTimeZone obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
