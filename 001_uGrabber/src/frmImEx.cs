/*
 * Lets the user view and edit a copy of one of the main form's tables, load that copy from an XML
 * file, write it to one, or pass it to subscribers. Every handler works on the shared field _dt,
 * which stays null until Cb_TableSelectedIndexChanged has run, so import and export depend on that
 * handler running first. No step writes back into the main form's tables itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Shows a copy of one of the main form's tables; imports it from or exports it to an XML file and
    /// hands the edited copy to the SaveTable subscribers with the table's index in cb_Table.
    /// </summary>
    public partial class frmImEx : Form
    {
        public delegate void SaveTableEventHandler(int TableIndex, DataTable dt);
        /// <summary>
        /// Invoked only from Btn_SaveClick; if no handler is attached, the save button just updates
        /// the status text.
        /// </summary>
        public event SaveTableEventHandler SaveTable;

        /// <summary>
        /// Working copy bound to the grid; it is replaced on table change and on a successful
        /// import.
        /// </summary>
        private DataTable _dt;

        public frmImEx()
        {
            InitializeComponent();
            cb_Table.SelectedIndex = 0;
        }

        /// <summary>
        /// Indexes 0 to 5 map to fixed tables; any other index, such as 6 or -1 when nothing is
        /// selected, falls through to Dt_MG_Name2ID.
        /// </summary>
        private static DataTable SourceTable(int index)
        {
            MainForm mf = My.MyProject.Forms.MainForm;
            switch (index)
            {
                case 0: return mf.Dt_Timer;
                case 1: return mf.Dt_Dbox;
                case 2: return mf.Dt_StartUp;
                case 3: return mf.Dt_Programs;
                case 4: return mf.Dt_MG;
                case 5: return mf.Dt_DB;
                default: return mf.Dt_MG_Name2ID;
            }
        }

        public void Cb_TableSelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable src = SourceTable(cb_Table.SelectedIndex);
            // Copy duplicates both schema and rows, so grid edits never reach the main form's
            // table; a null source yields an empty table named after the combo text.
            _dt = src != null ? src.Copy() : new DataTable(cb_Table.Text);
            dgv_Table.DataSource = _dt;
        }

        public void Btn_ImportClick(object sender, EventArgs e)
        {
            if (ofd_Import.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Clone copies only the schema, so ReadXml fills rows into the current columns;
                // because it reads into a separate table, a failed read leaves _dt and the grid
                // unchanged.
                DataTable dt = _dt.Clone();
                dt.ReadXml(ofd_Import.FileName);
                _dt = dt;
                dgv_Table.DataSource = _dt;
                lbl_Status.Text = string.Format("{0} Zeilen aus {1} importiert", _dt.Rows.Count, ofd_Import.FileName);
            }
            catch (Exception ex)
            {
                lbl_Status.Text = "Import fehlgeschlagen: " + ex.Message;
            }
        }

        public void Btn_ExportClick(object sender, EventArgs e)
        {
            // Suggests the table name plus ".xml", so a table named X is offered as X.xml.
            sfd_Export.FileName = _dt.TableName + ".xml";
            if (sfd_Export.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // WriteSchema stores the column definitions with the rows, so the file can later
                // be read back.
                _dt.WriteXml(sfd_Export.FileName, XmlWriteMode.WriteSchema);
                lbl_Status.Text = string.Format("{0} Zeilen nach {1} exportiert", _dt.Rows.Count, sfd_Export.FileName);
            }
            catch (Exception ex)
            {
                lbl_Status.Text = "Export fehlgeschlagen: " + ex.Message;
            }
        }

        public void Btn_SaveClick(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so subscribers receive its value.
            dgv_Table.EndEdit();
            // Passes _dt itself, not a copy, so the subscriber shares the object the grid is bound
            // to.
            SaveTable?.Invoke(cb_Table.SelectedIndex, _dt);
            lbl_Status.Text = "Tabelle übergeben: " + cb_Table.Text;
        }

        public void Btn_CloseClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
