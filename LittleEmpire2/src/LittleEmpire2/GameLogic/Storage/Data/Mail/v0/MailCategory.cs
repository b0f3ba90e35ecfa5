/*
 * Mail categories; Undefined is 0, so an unset value reads as Undefined.
 */
namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    public enum MailCategory
    {
        Undefined,
        SystemMail,
        PlayerMail,
        DefenceReport,
        AttackReport
    }
}
