/*
 * Describes one comparison. It holds a comparator code and left and right operands, each given as
 * an ability, a double, an int or a var enum number, plus condition2 and targetCount, as fields 1
 * to 11. The class holds no evaluation logic, and every numeric property reads as 0 when its field
 * is absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCondition")]
    public partial class PBCondition : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"comparator")]
        public int comparator { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"condition2")]
        public int condition2 { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"leftAbility")]
        public int leftAbility { get; set; }
        /// <summary>
        /// Doubles travel as fixed eight-byte values, so leftDouble and rightDouble keep full
        /// double precision.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"leftDouble")]
        public double leftDouble { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"leftInt")]
        public int leftInt { get; set; }
        /// <summary>
        /// This is typed int rather than PBConditionVar, so any integer is accepted on read, and
        /// the same holds for rightVarEnum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"leftVarEnum")]
        public int leftVarEnum { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"rightAbility")]
        public int rightAbility { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"rightDouble")]
        public double rightDouble { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"rightInt")]
        public int rightInt { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"rightVarEnum")]
        public int rightVarEnum { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"targetCount")]
        public int targetCount { get; set; }

        /// <summary>
        /// Declares no named values, and because it is nested its full name is
        /// config.PBCondition.PBConditionVar.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBConditionVar")]
        public enum PBConditionVar
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
