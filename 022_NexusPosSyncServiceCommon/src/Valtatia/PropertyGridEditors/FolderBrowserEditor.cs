using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Valtatia.PropertyGridEditors
{
    /// <summary>
    /// Picks a folder for a string setting with the folder browser; Cancel keeps the old value.
    /// </summary>
    public class FolderBrowserEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var fbdDialog = new FolderBrowserDialog())
            {
                fbdDialog.SelectedPath = value as string ?? string.Empty;
                if (fbdDialog.ShowDialog() == DialogResult.OK)
                    return fbdDialog.SelectedPath;
            }
            return value;
        }
    }
}
