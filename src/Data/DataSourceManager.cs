/*
 * Reads the XML data set on first use and turns its tables into entities, or into copies, for the
 * business layer. Every public method goes through DataSource, so whichever call comes first reads
 * the file and all later calls share the same DataSet for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace SollaDex.Data
{
    /// <summary>
    /// Reads the label template from Labels.xml in the folder the program runs from.
    /// </summary>
    public static class DataSourceManager
    {
        #region Member Variables

        private const string DATA_FILE = "Labels.xml";
        private static DataSet dataSource;

        #endregion

        private static DataSet DataSource
        {
            get
            {
                if (dataSource == null)
                {
                    dataSource = new DataSet();
                    // BaseDirectory is used rather than the working directory, so the file is
                    // found wherever the program is started from.
                    dataSource.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DATA_FILE));
                }
                return dataSource;
            }
        }

        public static LabelEntity GetLabel()
        {
            // Only the first Label row is read, and Convert.ToInt32 throws if a cell is not a
            // whole number.
            DataRow row = DataSource.Tables["Label"].Rows[0];
            LabelEntity label = new LabelEntity();
            label.Height = Convert.ToInt32(row["Height"]);
            label.HorizantalPadding = Convert.ToInt32(row["HorizantalPadding"]);
            label.VerticalPadding = Convert.ToInt32(row["VerticalPadding"]);
            return label;
        }

        /// <summary>
        /// The sections in file order. The section at position n has the id "Section" + n.
        /// </summary>
        public static IList<LabelSectionEntity> GetLabelSections()
        {
            List<LabelSectionEntity> sections = new List<LabelSectionEntity>();
            foreach (DataRow row in DataSource.Tables["LabelSection"].Rows)
            {
                LabelSectionEntity section = new LabelSectionEntity();
                section.Width = Convert.ToInt32(row["Width"]);
                section.SectionEffectID = (int)Utlities.GetColumnEffectId(Convert.ToString(row["SectionEffect"]));
                sections.Add(section);
            }
            return sections;
        }

        public static DataTable GetSectionColumns()
        {
            // Copy returns a separate table, so Master can add rows or change defaults without
            // altering the cached data set.
            return DataSource.Tables["SectionColumn"].Copy();
        }

        public static ColumnTypeEntity GetColumnType(int columnTypeId)
        {
            // If no row matches, the array is empty and rows[0] throws IndexOutOfRangeException.
            DataRow[] rows = DataSource.Tables["ColumnType"].Select(string.Format("ColumnTypeID = '{0}'", columnTypeId));
            ColumnTypeEntity columnType = new ColumnTypeEntity();
            columnType.MinContentWidth = Convert.ToInt32(rows[0]["MinContentWidth"]);
            return columnType;
        }
    }
}
