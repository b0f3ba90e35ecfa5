/*
 * Plain data holder for one activity reward entry and its claim state.
 */
using System.Collections.Generic;
using view;

public class ActivityRewardInfo
{
    public List<PBViewReward> Rewards;
    public int GotRewardState;
    public string Name;
    public int ActivityId;
    public int Val;
}
