/// <summary>
/// The valueInt of an activity reward request: a binding request sends 0, so claiming the reward
/// sends the next value.
/// </summary>
public enum RewardIndex
{
    REWARD = 1,
}
