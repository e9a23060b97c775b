/*
 * Reads metadata and values from Jet database files through OLE DB: table names from the "Tables"
 * schema, the column names of one table from the "Columns" schema, and the distinct values of one
 * column. Each method opens its own connection from the file path and closes it before returning,
 * so no connection is shared between calls. The two public methods catch any error, show it in a
 * message box and return the names gathered up to that point, which may be an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace u_Grabber
{
    public class clsAccess
    {
        public clsAccess()
        {
        }

        /// <summary>
        /// Wraps a name in square brackets for Jet SQL and doubles any closing bracket inside it,
        /// so "a]b" becomes "[a]]b]"; null is treated as an empty name and gives "[]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private List<string> GetDistinctFromDB(string AccessDB, string Suchfeld, string Tabelle)
        {
            List<string> result = new List<string>();
            // Disposing the connection closes it and its reader also when the read throws.
            using (OleDbConnection conn = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0; data source=" + AccessDB + ";"))
            {
                OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT " + QuoteIdentifier(Suchfeld) + " FROM " + QuoteIdentifier(Tabelle), conn);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                // The list starts with one empty entry, followed by each non-blank value trimmed
                // of spaces; the column must hold text, since GetString reads it.
                result.Add("");

                while (reader.Read())
                {
                    // A DBNull value counts as blank and is skipped like one.
                    string str = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    if (Operators.CompareString(str.Trim(' '), "", false) != 0)
                    {
                        result.Add(reader.GetString(0).Trim(' '));
                    }
                }

                reader.Close();
                conn.Close();
            }
            return result;
        }

        public List<string> ReadAllMDBTables(string sMDBFile, bool bSkipSystemTables = true)
        {
            List<string> Liste = new List<string>();
            OleDbConnection conn = null;
            DataTable schemaTable;
            try
            {
                string sConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sMDBFile;
                conn = new OleDbConnection(sConnStr);
                conn.Open();
                schemaTable = conn.GetSchema("Tables");
                foreach (DataRow dataRow in schemaTable.Rows)
                {
                    // With bSkipSystemTables false every schema row is listed; otherwise only rows
                    // whose TABLE_TYPE is exactly "TABLE" are kept, so entries of other types are
                    // left out.
                    if (!bSkipSystemTables || Operators.ConditionalCompareObjectEqual(dataRow["TABLE_TYPE"], "TABLE", false))
                    {
                        Liste.Add(dataRow["TABLE_NAME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Fehler beim Ermitteln der Access-Tabellen!\r\n" + ex.Message, MsgBoxStyle.Exclamation, null);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // conn stays null if building the connection threw, so the null-conditional call
                // avoids a second exception inside finally.
                conn?.Close();
            }

            return Liste;
        }

        public List<string> ColumnsFromMDBTable(string sMDBFile, string sTable)
        {
            List<string> Liste = new List<string>();
            try
            {
                string sConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sMDBFile;
                using (OleDbConnection conn = new OleDbConnection(sConnStr))
                {
                    conn.Open();
                    DataTable schemaTable = conn.GetSchema("Columns");
                    foreach (DataRow dataRow in schemaTable.Rows)
                    {
                        // The schema lists the columns of every table in the file, so rows are
                        // filtered here by a case-sensitive binary comparison with sTable.
                        if (Operators.ConditionalCompareObjectEqual(dataRow["TABLE_NAME"], sTable, false))
                        {
                            Liste.Add(Conversions.ToString(dataRow["COLUMN_NAME"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Fehler beim Ermitteln der Access-Tabellenfelder!\r\n" + ex.Message, MsgBoxStyle.Exclamation, null);
                ProjectData.ClearProjectError();
            }

            return Liste;
        }
    }
}
