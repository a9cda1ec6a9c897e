using System.Windows.Forms;

namespace ETControls
{
    /// <summary>
    /// A caption label.
    /// </summary>
    public class ETLabel : Label
    {
    }
}
