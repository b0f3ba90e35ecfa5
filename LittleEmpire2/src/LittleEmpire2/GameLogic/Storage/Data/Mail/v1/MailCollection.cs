/*
 * Carries a v0 mail collection forward only as text: InitFromPreviousVersion takes a v0
 * MailCollection and stores its ToString output, and ToString prefixes that text with the class
 * tag.
 */
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using System.Linq;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v1
{
    /// <summary>
    /// MailCollection class.
    /// </summary>
    public class MailCollection : IUpgradable
    {
        private string dumpString = string.Empty;

        public MailCollection()
        {
        }

        /// <summary>
        /// Init data from pre-version.
        /// </summary>
        /// <param name="preObj">pre-version mail collection data.</param>
        public void InitFromPreviousVersion(object preObj)
        {
            LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailCollection preUpgrad =
                preObj as LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailCollection;

            // Anything that is not a v0 MailCollection, null included, leaves the dump empty.
            if (preUpgrad != null)
            {
                this.dumpString = preUpgrad.ToString();
            }
        }

        public override string ToString()
        {
            return string.Format("[v1.MailCollection] " + this.dumpString);
        }
    }
}
