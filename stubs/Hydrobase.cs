// Replacement for the maker's Hydrobase table store, which can't be had. Each .hbt file holds one
// table of text columns, written as the data set's XML with its schema, so an empty table keeps its
// columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace HydrobaseSDK
{
    /// <summary>
    /// The folders and the active table that the program points the store at.
    /// </summary>
    public static class SDKBase
    {
        public static string DataBasePath;
        public static string DataBasesName;
        public static string UserBackupFolder;
        public static string UserMainPath;
        public static string UserReportFolder;
        public static string UserBasesPath;
        public static string ActiveTablePath;
    }
}

namespace Hydrobase
{
    public class hydrobaseADO
    {
        public void CreateFolder(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Writes a file holding one table with these columns, in this order, and no rows.
        /// </summary>
        public void TableCreation(string path, string[] columns, string title)
        {
            DataTable table = new DataTable(path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1));
            foreach (string column in columns)
            {
                table.Columns.Add(column, typeof(string));
            }
            DataSet set = new DataSet();
            set.Tables.Add(table);
            set.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The set then holds the file's table, as last saved, as Tables[0].
        /// </summary>
        public void AttachDataBaseinDataSet(DataSet set, string path)
        {
            set.Reset();
            set.ReadXml(path, XmlReadMode.ReadSchema);
        }

        public void SaveTable(DataSet set, string path, int tableIndex, string title)
        {
            DataSet file = new DataSet();
            file.Tables.Add(set.Tables[tableIndex].Copy());
            file.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        public void CloseDataBase(DataSet set)
        {
            set.Reset();
        }

        /// <summary>
        /// The rows of set.Tables[tableIndex] whose column holds value; empty where none does.
        /// </summary>
        public DataRowCollection Search2(DataSet set, string column, string value, string tableName, int tableIndex)
        {
            DataTable found = set.Tables[tableIndex].Clone();
            foreach (DataRow row in set.Tables[tableIndex].Rows)
            {
                if (Convert.ToString(row[column]) == value)
                {
                    found.ImportRow(row);
                }
            }
            return found.Rows;
        }

        /// <summary>
        /// Adds to into the columns of from that it lacks, then the rows of from that it does not
        /// hold yet.
        /// </summary>
        public void UpgradeDataBase(DataTable from, DataTable into)
        {
            foreach (DataColumn column in from.Columns)
            {
                if (!into.Columns.Contains(column.ColumnName))
                {
                    into.Columns.Add(column.ColumnName, column.DataType);
                }
            }
            HashSet<string> held = new HashSet<string>();
            foreach (DataRow old in into.Rows)
            {
                held.Add(Values(old, from.Columns));
            }
            foreach (DataRow row in from.Rows)
            {
                if (held.Add(Values(row, from.Columns)))
                {
                    DataRow added = into.NewRow();
                    foreach (DataColumn column in from.Columns)
                    {
                        added[column.ColumnName] = row[column];
                    }
                    into.Rows.Add(added);
                }
            }
        }

        private static string Values(DataRow row, DataColumnCollection columns)
        {
            string values = "";
            foreach (DataColumn column in columns)
            {
                values += Convert.ToString(row[column.ColumnName]) + "\n";
            }
            return values;
        }

        /// <summary>
        /// Attaches the file into set and shows set.Tables[tableIndex] in the grid. The grid holds
        /// rows of its own (Mono's grid loses rows typed into a bound table) and every edit, added
        /// or removed row is copied back into the table, so that the editors save what it shows.
        /// </summary>
        public void SendtoDataGrid(DataGridView grid, DataSet set, string path, int tableIndex)
        {
            AttachDataBaseinDataSet(set, path);
            DataTable table = set.Tables[tableIndex];
            foreach (DataColumn column in table.Columns)
            {
                grid.Columns.Add(column.ColumnName, column.ColumnName);
            }
            foreach (DataRow row in table.Rows)
            {
                grid.Rows.Add(row.ItemArray);
            }
            Action copy = delegate
            {
                table.Rows.Clear();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        DataRow copied = table.Rows.Add();
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            copied[cell.ColumnIndex] = cell.Value ?? DBNull.Value;
                        }
                    }
                }
            };
            grid.CellValueChanged += delegate { copy(); };
            grid.RowsAdded += delegate { copy(); };
            grid.RowsRemoved += delegate { copy(); };
        }
    }
}
