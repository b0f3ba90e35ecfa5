/*
 * Routes PBViewEquip through the shared ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewEquip for DataModelSerializer.</summary>
    public static class PBViewEquipSerializer
    {
        /// <summary>
        /// Passes the caller's object to ProtoFields.Read when one is given, otherwise a new
        /// PBViewEquip, and returns that call's result.
        /// </summary>
        public static global::view.PBViewEquip Read(global::view.PBViewEquip obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewEquip(), protoReader);
        public static void Write(global::view.PBViewEquip obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
