/*
 * Describes the PBViewTimeZone contract: an int id, a localized name held in a nested key-value
 * message, and an int offsetHour, at tags 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewTimeZone")]
    public partial class PBViewTimeZone : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"id")]
        public int id { get; set; }
        /// <summary>
        /// A reference member, so null means the field is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"l10nName")]
        public view.PBViewGlobalNotification.PBViewL10nKeyValue l10nName { get; set; }
        /// <summary>
        /// Plain int with no presence flag: an unset offset and an offset of 0 both read as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"offsetHour")]
        public int offsetHour { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
