/*
 * Declares a protobuf enum with no named values, so every value, including the default 0, is an
 * unnamed number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace user_configs
{

    [global::ProtoBuf.ProtoContract(Name=@"PBEvaluationConditionType")]
    public enum PBEvaluationConditionType
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
