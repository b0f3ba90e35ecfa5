/// <summary>
/// Keeps the player's rune state: a map from each configured rune gid to its quality, rebuilt from
/// the hero-rune configuration and the user's heroes, plus a count of runes that are not locked and
/// the equipped rune list copied from the user view. Equip capacity comes from the configuration
/// for the user's level, and the power bonus sums the powerRank of equipped runes at their quality.
/// A cache of newly recruited hero gids feeds CalculateNewAddRunes, which rebuilds the map and
/// empties the cache. ReBuildRuneQualityMap must run before CanEquipedMoreRune so that
/// ActivedRunesCount matches the current heroes.
/// </summary>
public class DataSysRune : LittleEmpire2.GameLogic.DataSystem.DataSys
{
    public int AddPowerByEquipedRunes = 0;
    /// <summary>
    /// Count of configured runes whose quality is 0 or more; ReBuildRuneQualityMap recomputes it,
    /// and it stays 0 until that method first runs.
    /// </summary>
    public int ActivedRunesCount = 0;

    // gid -> quality，1,2,3,4级别品质，-1表示英雄符文未解锁，0则表示英雄已拥有但为达成该符文星级
    private System.Collections.Generic.Dictionary<int, int> RuneQualityMap = new System.Collections.Generic.Dictionary<int, int>();

    //当前装备上的符文
    public System.Collections.Generic.List<int> EquipedRune = new System.Collections.Generic.List<int>();

    // 新招到的英雄缓存（招募时存储招募者）
    private System.Collections.Generic.List<int> newRecruitHeroGids = new System.Collections.Generic.List<int>();

    public DataSysRune(int id)
        : base(id)
    {

    }

    public bool CanEquipedMoreRune()
    {
        //判断自己剩余符文可装备容量
        LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        // Both limits must hold: for example, runeCount 3, ActivedRunesCount 2 and two runes
        // equipped give false, because no further rune is unlocked.
        return EquipedRune.Count < LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).runeCount && ActivedRunesCount > EquipedRune.Count;
    }

    //获取可容量
    public int CanEquipedRuneCount()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        return LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).runeCount;
    }

    public int GetRuneOpenLevelByCount(int count)
    {
        // Maps each positive runeCount to the userLevel of the first level entry, in configuration
        // order, that has it, so levels with runeCount 1, 1, 2 at userLevel 5, 6, 9 give 1→5 and
        // 2→9.
        System.Collections.Generic.Dictionary<int, int> runeCountLevels = new System.Collections.Generic.Dictionary<int, int>();
        foreach (var lConf in LittleEmpire2.App.Game.ConfigureMgr.Cfg.levelConf)
        {
            if (!runeCountLevels.ContainsKey(lConf.runeCount) && lConf.runeCount > 0)
            {
                runeCountLevels.Add(lConf.runeCount, lConf.userLevel);
            }
        }
        // A count that no level grants throws KeyNotFoundException.
        return runeCountLevels[count];
    }

    //---------------------------符文收集相关内容------------------
    // 清理刚解锁符文提示的记录
    public void ClearCachedRecruitHeroInfo()
    {
        newRecruitHeroGids.Clear();
    }

    // 在向数据系统请求可能刚解锁的符文前，将新英雄的gid告诉数据系统, 1v1特定
    public void PushNewHero(int gid)
    {
        if (!newRecruitHeroGids.Contains(gid))
        {
            newRecruitHeroGids.Add(gid);
        }
    }

    // 在首次购买时，清理英雄
    public void RemoveHero(int gid)
    {
        if (newRecruitHeroGids.Contains(gid))
        {
            newRecruitHeroGids.Remove(gid);
        }
    }

    // 1v1特供，用于计算符文在得到英雄后是否解锁提示。每次计算完成后会清理newRecruitHeroGids 的记录;产出数据用于与服务器通信
    public System.Collections.Generic.List<int> CalculateNewAddRunes()
    {
        // Rebuilding first makes the quality values follow the user's current heroes.
        ReBuildRuneQualityMap();
        //缓存Quality为0的符文
        System.Collections.Generic.List<int> newRunes = new System.Collections.Generic.List<int>();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        foreach (int gid in RuneQualityMap.Keys)
        {
            // Candidates are runes at quality 0 whose heroId list shares at least one gid with the
            // cached recruits.
            if (RuneQualityMap[gid] == 0
                && LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(gid).heroId.FindIndex(e => newRecruitHeroGids.Contains(e)) != -1
            )
            {
                // The rune gid is added once for every cached gid found in GetHeroStatus(), so the
                // same gid can appear several times in the result.
                newRecruitHeroGids.ForEach(herogid =>
                {
                    if (userData.GetHeroStatus().Count != 0 && userData.GetHeroStatus().Contains(herogid))
                    {
                        newRunes.Add(gid);
                    }
                });
            }
        }
        newRecruitHeroGids.Clear(); // 每次计算完成后清理缓存
        return newRunes;
    }

    //从官服数据中读取当前装配的符文
    public void RefreshCarruedRuneByViewUser()
    {
        // Replaces the equipped list with ViewUser.runes rather than merging the two.
        EquipedRune.Clear();
        // 任何类型数据（冒险，竞技场等）之后，初始化用户符文数据
        LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        EquipedRune.AddRange(userData.ViewUser.runes);
    }

    public void ReBuildRuneQualityMap()
    {
        RuneQualityMap.Clear();
        ActivedRunesCount = 0;

        //初始化符文数据
        foreach (var runeConf in LittleEmpire2.App.Game.ConfigureMgr.Cfg.heroRuneConf)
        {
            // GetCurrentRuneUpgrade only returns -1 or 0, so every entry is either locked or at
            // quality 0.
            int quality = GetCurrentRuneUpgrade(runeConf.gid);
            RuneQualityMap.Add(runeConf.gid, quality);
            if (quality >= 0)
            {
                ActivedRunesCount++;
            }
        }
    }

    //获取装备上的符文增加的系统评分
    public int GetCarryedRuneAddPowerRank()
    {
        // Builds the map lazily on first use; later calls reuse it even if heroes have changed,
        // until something else rebuilds it.
        if (RuneQualityMap.Count == 0)
        {
            ReBuildRuneQualityMap();
        }
        int AddPowerByEquipedRunes = 0;
        foreach (var gid in EquipedRune)
        {
            var runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(gid);
            // An equipped gid that is missing from the configuration, and so from the map, throws
            // KeyNotFoundException.
            int quality = RuneQualityMap[gid];
            if (quality == -1)
            {
                continue;
            }

            // Quality indexes qualityConf directly, so quality 0 reads the powerRank of the first
            // entry.
            AddPowerByEquipedRunes += runeConf.qualityConf[quality].powerRank;
        }
        return AddPowerByEquipedRunes;
    }

    public int GetCurrentRuneQuality(int runeGid)
    {
        return 0;
    }

    /// <summary>
    /// 获取符文星级
    /// </summary>
    /// <param name="runeGid"></param>
    /// <returns>返回-1表示符文处于未开启状态</returns>
    public int GetCurrentRuneUpgrade(int runeGid)
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        config.PBHeroRuneConf runeConf = LittleEmpire2.App.Game.ConfigureMgr.GetRuneConf(runeGid);
        // Returns -1 as soon as one required hero is in neither ViewUser.heroes nor chartHeroGid;
        // a rune whose heroes are all present, or whose heroId list is empty, gets 0.
        foreach (int gid in runeConf.heroId)
        {
            view.PBViewHero hero = userData.ViewUser.heroes.Find(e => e.gid == gid);
            if (hero == null && !userData.ViewUser.chartHeroGid.Contains(gid))
            {
                return -1;
            }
        }
        return 0;
    }

    public System.Collections.Generic.List<int> GetUnOpenedRunes()
    {
        System.Collections.Generic.List<int> unOpenedRunes = new System.Collections.Generic.List<int>();
        foreach (var item in LittleEmpire2.App.Game.ConfigureMgr.Cfg.heroRuneConf)
        {
            // The quality here comes from the configuration extension, not from RuneQualityMap.
            if (LittleEmpire2.GameLogic.PBHeroRuneConfExtension.GetCurrentQuality(item) == -1)
            {
                unOpenedRunes.Add(item.gid);
            }
        }
        return unOpenedRunes;
    }
}
