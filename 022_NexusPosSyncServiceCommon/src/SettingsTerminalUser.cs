/*
 * Holds one POS terminal's mapping to the Nexus user its sales upload as. The Description and
 * Category attributes supply text that designers such as the Windows Forms PropertyGrid display.
 */
using System.ComponentModel;
using System.Linq;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace NexusPosSyncServiceCommon
{
    public class SettingsTerminalUser
    {
        private string _Name;
        /// <summary>
        /// A new instance starts with a placeholder name and a non-null, empty Nexus username.
        /// </summary>
        public SettingsTerminalUser()
        {
            Name = "New Terminal";
            NexusUsername = string.Empty;
        }

        [Description("This value is the POS terminal name. This is used as the lookup value to determine which user a sale should be uploaded as.")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _NexusUsername;
        [Description("This value is the Nexus user that should be used when uploading sales from this terminal.")]
        [Category("Nexus")]
        public string NexusUsername
        {
            get { return _NexusUsername; }
            // Stores any value as given, including null, with no checks.
            set
            {
                _NexusUsername = value;

            }
        }
    }
}
