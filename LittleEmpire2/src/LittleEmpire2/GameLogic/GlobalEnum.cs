/*
 * Holds a static hero status value shared across the game logic.
 */
namespace LittleEmpire2.GameLogic {
  public class GlobalEnum {
    public static config.PBGlobalEnumConf.PBHeroStatus HeroState;
  }
}
