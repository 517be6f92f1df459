using System.Collections.Generic;
using System.Data;
using SollaDex.Data;

namespace SollaDex.BLL
{
    /// <summary>
    /// The label sheet that every window shares: the template, its section columns and the data
    /// of every label, one Label_Data row per label and section column.
    /// </summary>
    public static class Master
    {
        #region Member Variables

        public static LabelEntity Label_Template;
        public static IList<LabelSectionEntity> Label_SectionList;
        public static DataTable Section_Columns;
        public static DataTable Label_Data;
        public static DataTable SeriesData;
        public static DataTable ImportedData;
        public static int pageIndex;

        #endregion

        /// <summary>
        /// Fills the sheet from the data file and gives it its first page of labels, each column
        /// holding that column's defaults.
        /// </summary>
        public static void Load()
        {
            Label_Template = DataSourceManager.GetLabel();
            Label_SectionList = DataSourceManager.GetLabelSections();
            Section_Columns = DataSourceManager.GetSectionColumns();
            ImportedData = null;
            SeriesData = null;
            pageIndex = 0;

            Label_Data = new DataTable("Label_Data");
            foreach (string column in new string[] { "LabelIndex", "SectionID", "ColumnIndex", "Text", "TextEffect", "charactertypeid", "brandid", "ContentText" })
            {
                Label_Data.Columns.Add(column, typeof(string));
            }
            Label_Data.PrimaryKey = new DataColumn[] { Label_Data.Columns["LabelIndex"], Label_Data.Columns["SectionID"], Label_Data.Columns["ColumnIndex"] };
            for (int i = 0; i < Utlities.PAGE_SIZE; i++)
            {
                foreach (DataRow column in Section_Columns.Rows)
                {
                    DataRow label = Label_Data.NewRow();
                    label["LabelIndex"] = i.ToString();
                    label["SectionID"] = column["sectionid"];
                    label["ColumnIndex"] = column["index"];
                    label["Text"] = column["Text"];
                    label["TextEffect"] = column["TextEffect"];
                    label["charactertypeid"] = column["charactertypeid"];
                    label["brandid"] = column["brandid"];
                    label["ContentText"] = column["ContentText"];
                    Label_Data.Rows.Add(label);
                }
            }
        }

        public static void CreateSeriesDatatTable()
        {
            SeriesData = new DataTable("SeriesData");
            SeriesData.Columns.Add("Value", typeof(string));
        }
    }
}
