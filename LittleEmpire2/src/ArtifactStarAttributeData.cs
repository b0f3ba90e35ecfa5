/*
 * Bundles a star-attribute config with its star level and a showSpecial flag, all fixed by the
 * constructor.
 */
using config;

/// <summary>
/// ArtifactStarAttributeData
/// </summary>
public class ArtifactStarAttributeData
{
    public int StarLevel;
    public bool ShowSpecial;
    public PBArtifactStarAttributeConf AttrConf;
    public ArtifactStarAttributeData(PBArtifactStarAttributeConf conf, int idex, bool showSpecial)
    {
        AttrConf = conf;
        StarLevel = idex;
        ShowSpecial = showSpecial;
    }    
};
