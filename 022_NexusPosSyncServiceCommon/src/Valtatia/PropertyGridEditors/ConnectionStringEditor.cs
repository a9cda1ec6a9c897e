/*
 * Lets a property grid edit a connection string by parsing it into a SqlConnectionStringBuilder
 * and showing that builder in a second PropertyGrid. That grid sits on a modal dialog built in
 * code. The grid changes the builder directly, so after OK its ConnectionString holds the user's
 * edits. The using blocks dispose of the dialog and its controls whichever way it closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Valtatia.PropertyGridEditors
{
    /// <summary>
    /// Edits a SQL Server connection string in a dialog that lists its parts (server, database,
    /// user, password, ...). OK returns the rebuilt string; Cancel keeps the old one.
    /// </summary>
    public class ConnectionStringEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            SqlConnectionStringBuilder scsbBuilder;
            // A null or non-string value starts from an empty string. Text the builder cannot
            // parse throws ArgumentException, and the dialog then opens on an empty builder; the
            // old text is replaced only if the user presses OK.
            try
            {
                scsbBuilder = new SqlConnectionStringBuilder(value as string ?? string.Empty);
            }
            catch (ArgumentException)
            {
                scsbBuilder = new SqlConnectionStringBuilder();
            }

            using (var frmDialog = new Form())
            using (var pgGrid = new PropertyGrid())
            using (var butOK = new Button())
            using (var butCancel = new Button())
            {
                frmDialog.Text = "Connection String";
                frmDialog.StartPosition = FormStartPosition.CenterParent;
                frmDialog.Size = new System.Drawing.Size(480, 520);
                butOK.Text = "OK";
                butOK.DialogResult = DialogResult.OK;
                butOK.Dock = DockStyle.Bottom;
                butCancel.Text = "Cancel";
                butCancel.DialogResult = DialogResult.Cancel;
                butCancel.Dock = DockStyle.Bottom;
                pgGrid.Dock = DockStyle.Fill;
                pgGrid.SelectedObject = scsbBuilder;
                frmDialog.Controls.Add(pgGrid);
                frmDialog.Controls.Add(butOK);
                frmDialog.Controls.Add(butCancel);
                frmDialog.AcceptButton = butOK;
                frmDialog.CancelButton = butCancel;
                if (frmDialog.ShowDialog() == DialogResult.OK)
                    return scsbBuilder.ConnectionString;
            }
            // Reached on Cancel or when the window is closed; the original object is returned
            // unchanged, so the property keeps its value.
            return value;
        }
    }
}
