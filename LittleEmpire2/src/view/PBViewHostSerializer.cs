/*
 * Read hands ProtoFields.Read the given host object, or a new one when the argument is null, and
 * returns what comes back. Write forwards without any substitution.
 */
namespace view
{
    /// <summary>Reads and writes PBViewHost for DataModelSerializer.</summary>
    public static class PBViewHostSerializer
    {
        public static global::view.PBViewHost Read(global::view.PBViewHost obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewHost(), protoReader);
        public static void Write(global::view.PBViewHost obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
