/// <summary>
/// Both classes pair a zero-based rank position with a server rank record;
/// AllianceAdventureDamageItem adds one to Rank before drawing it.
/// </summary>
public class MemberRankItemArgs
{
  public int Rank;
  public view.PBViewAllianceInstanceMemberRank Info;

  public MemberRankItemArgs(int r, view.PBViewAllianceInstanceMemberRank i)
  {
    this.Rank = r;
    this.Info = i;
  }
}

public class PersonRankItemArgs
{
  public int Rank;
  public view.PBViewAllianceInstancePersonRank Info;

  public PersonRankItemArgs(int r, view.PBViewAllianceInstancePersonRank i)
  {
    this.Rank = r;
    this.Info = i;
  }
}
