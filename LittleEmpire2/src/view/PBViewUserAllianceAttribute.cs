/*
 * Protobuf message with one optional integer, leftDailyMojo, whose nullable backing field records
 * whether it was set, so protobuf-net writes it only when present; it also keeps an extension
 * object for the serializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserAllianceAttribute")]
    public partial class PBViewUserAllianceAttribute : global::ProtoBuf.IExtensible
    {
        private int? _leftDailyMojo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leftDailyMojo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftDailyMojo
        {
            // An unset field reads as 0, so use leftDailyMojoSpecified to tell a stored 0 from an
            // absent value.
            get { return _leftDailyMojo ?? default(int); }
            set { _leftDailyMojo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftDailyMojoSpecified
        {
            get { return _leftDailyMojo != null; }
            // Acts only when the flag flips: setting true on an unset field stores 0, and setting
            // false clears it to null; repeating the current state changes nothing.
            set { if (value == (_leftDailyMojo==null)) _leftDailyMojo = value ? this.leftDailyMojo : (int?)null; }
        }
        /// <summary>
        /// These follow the ShouldSerialize/Reset naming pattern and both go through the presence
        /// flag.
        /// </summary>
        private bool ShouldSerializeleftDailyMojo() { return leftDailyMojoSpecified; }
        private void ResetleftDailyMojo() { leftDailyMojoSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref, so the extension object is created there only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
