/// <summary>
/// Kinds of game object by id: each kind owns a range of config ids (Start to End, both
/// inclusive; an id's millions tell its kind), the fixed currencies sit in the player properties' range, and a few names stand
/// for the data system ids and the frame ids that the callers pass on.
/// </summary>
public enum GlobalType
{
    // data systems, as LittleEmpire2.GameLogic.DataSystem.DataSysID numbers them
    DATATYPE_USER = 14,
    DATASYS_USER = 14,
    DataSysUser = 14,
    ModUser = 14,
    SYS_MODULE_USER = 14,
    User = 14,
    USER = 14,
    DATATYPE_TASK = 16,
    DATATYPE_BUILDING_CREATE = 100,
    DATATYPE_FRIENDS = 105,
    BATTLE_LIST = 106,
    DataSys_Army = 200,
    WARRIOR = 200,
    HERO = 200,
    ModItem = 201,
    SYS_MODULE_ITEM = 201,
    DataSysAdventure = 301,
    DATASYS_RUNE = 304,

    // frames, as GUIFrameID numbers them
    AdventureLevelInfoFrame = 109,
    ART_SYNTHESIS = 155,
    FrameReceiveReward = 316,
    SCENARIO = 328,
    SCROLL_INFOMATION = 329,

    // task kinds and states
    TASK_TYPE_GENERAL = 1,
    TASK_TYPE_DAILY = 2,
    TASK_STATUS_COMPLETE = 1,
    TASK_STATUS_REWARDED = 2,

    // the player's user model
    UserMale = 900,
    UserFemale = 901,

    // buildings
    BuildingStart = 10000000,
    Castle = 10000001,
    Goldmine = 10000002,
    GoldMine = 10000002,
    Residence = 10000003,
    ResidenceBuilding = 10000003,
    Warehouse = 10000004,
    Barracks = 10000005,
    InfantryProductionBuilding = 10000005,
    HeroTavern = 10000006,
    TrainingInstitute = 10000007,
    InfantryAcademyBuilding = 10000007,
    Knowledgetrees = 10000008,
    Forgingshop = 10000009,
    ElfTreeHouse = 10000010,
    RangersAcademyBuilding = 10000010,
    HeroAltar = 10000011,
    GemFactory = 10000012,
    ExpeditionCamp = 10000013,
    Warmill = 10000014,
    ShootingRangeBuilding = 10000014,
    AllianceTown = 10000015,
    ArtFact = 10000016,
    AncientBattleG = 10000017,
    MysteryLand = 10000018,
    BUILDING100 = 10000100,
    BuildingDecoStart = 10500000,
    Road1 = 10500001,
    Road2 = 10500002,
    citywall = 10500003,
    turret = 10500004,
    BuildingDecoEnd = 10999999,
    BuildingEnd = 10999999,

    // warriors: heroes are 20 (the player's own is 20000000), soldiers 22
    HeroStart = 20000000,
    HeroEnd = 20999999,
    HeroNameStart = 21000000,
    HeroNameEnd = 21999999,
    SoldierStart = 22000000,
    SoldierEnd = 22999999,
    MonsterStart = 23000000,
    MonsterEnd = 23999999,

    // skills
    SkillStart = 40000000,
    SkillEnd = 40999999,
    SkillFragmentStart = 41000000,
    SkillFragmentEnd = 41999999,

    // equipment
    EquipStart = 13000000,
    OBJ_EQUIP_START = 13000000,
    EquipEnd = 13499999,
    EquipFragmentStart = 13500000,
    EQUIP_FRACTION = 13500000,
    EquipFragmentEnd = 13999999,

    // gems
    GemStart = 14000000,
    GemEnd = 14499999,
    GemFragmentStart = 14500000,
    GemFragmentEnd = 14999999,

    // runes are 27, hero souls 28
    RunesStart = 27000000,
    RunesEnd = 27999999,
    HeroSoulStart = 28000000,
    HERO_PIECE = 28000000,
    HeroSoulEnd = 28999999,

    // artifacts 31, their fragments 32, scrolls 33
    ArtifactStart = 31000000,
    ArtifactEnd = 31999999,
    ArtifactFragmentStart = 32000000,
    ArtifactFragmentEnd = 32999999,
    ScrollStart = 33000000,
    ScrollEnd = 33999999,

    // formations
    FormationStart = 17000000,
    FormationEnd = 17499999,
    FormationFragmentStart = 17500000,
    FormationFragmentEnd = 17999999,

    // items
    ItemStart = 18000000,
    RandomReward = 18000000,
    SOLDOUT = 18000001,
    SOLDOUTBIND = 18000002,
    ItemEnd = 18999999,
    TaskItemStart = 19000000,
    TaskItemEnd = 19099999,
    DailyItemStart = 19100000,
    DailyItemEnd = 19199999,
    GuildTaskItemStart = 19200000,
    GuildTaskItemEnd = 19299999,
    CursadeBuffStart = 19300000,
    CursadeBuffEnd = 19399999,
    ActivityDrop = 19400001,
    ActivityExchangeGift = 19400002,
    ActivityInviteGiveHero = 19400003,

    // adventure: chapters are 81 (their elite ones 82), the tower raid's floors 83
    AdventureChapterStart = 81000000,
    AdventureChapterEnd = 81999999,
    TowerRaidStart = 83000000,
    TowerRaidEnd = 83999999,
    AdventureLevelStart = 84000000,
    AdventureLevelEnd = 84999999,
    AdventureLevelStartElite = 85000000,
    AdventureLevelEndElite = 85999999,

    // the player's properties and currencies, as ResourceType numbers them
    PlayerPropStart = 98000000,
    Gold = 98000001,
    GOLD = 98000001,
    Mojo = 98000002,
    MOJO = 98000002,
    BindMojo = 98000003,
    Stamina = 98000004,
    VIT = 98000004,
    PlayerXP = 98000005,
    PlayerEXP = 98000005,
    EX = 98000005,
    HeroMedal = 98000008,
    CONTRIBUTION = 98000009,
    POWER = 98000010,
    ArenaScore = 98000013,
    AllianceCoin = 98000014,
    AlliShopCoin = 98000014,
    CrusadeCoin = 98000015,
    SeltenorCoin = 98000016,
    GemDust = 98000017,
    RefineStone = 98000018,
    SpriteStone = 98000019,
    HONOR = 98000020,
    CREDIT = 98000021,
    NormalTavernCoin = 98000022,
    AdvancedTavernCoin = 98000023,
    GEM = 98000024,
    PlayerPropEnd = 98999999,
}
