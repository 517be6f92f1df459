/*
 * Checks Utlities' label and page arithmetic against the sheet that Master.Load builds. Each test
 * calls Master.Load first, because Master is static and state from one test would otherwise carry
 * into the next.
 */
using System.Data;
using System.Windows.Forms;
using SollaDex.BLL;
using SollaDex.Data;
using Xunit;

namespace SollaDex.Tests
{
    public class ArithmeticTests
    {
        [Fact]
        public void LabelAndPageNumbersFollowMastersData()
        {
            Master.Load();
            Assert.Equal(1, Utlities.GetPageCount());
            Assert.Equal(Utlities.PAGE_SIZE, Utlities.GetLabelCount());
            Assert.Equal(1, Utlities.GetPageCount(Master.Section_Columns.Rows.Count));

            Master.pageIndex = 2;
            Assert.Equal(13, Utlities.GetLabelIndex(3));
            Assert.Equal(8, Utlities.GetLabelIndex(1, 3));
            using (Panel row = new Panel())
            {
                Label section = new Label();
                // The row panel's name stands for its row on the page: row "4" at pageIndex 2 is
                // expected to be label 14.
                row.Name = "4";
                row.Controls.Add(section);
                Assert.Equal(14, Utlities.GetLabelIndex(section));
            }

            Assert.Equal(Enum_CharacterType.YearCode, Utlities.GetSelectedCharacterType("Section2", 0));
            Assert.False(Utlities.IsDataImported());
            // Single quotes are doubled, which is the escaping that DataTable.Select filters need
            // inside text values.
            Assert.Equal("O''Brien", Utlities.ReplaceSpecialChars("O'Brien"));
        }

        [Fact]
        public void PartPagesCountAndAnEmptySheetHasOnePage()
        {
            Master.Load();
            foreach (DataRow column in Master.Section_Columns.Rows)
            {
                Master.Label_Data.Rows.Add("5", column["sectionid"], column["index"]);
            }
            Assert.Equal(2, Utlities.GetPageCount());
            // Adding label 5 opens a second page, and the count becomes 10 rather than 6, so
            // labels are counted in whole pages.
            Assert.Equal(10, Utlities.GetLabelCount());
            Assert.Equal(2, Utlities.GetPageCount(Master.Section_Columns.Rows.Count));
            Assert.Equal(1, Utlities.GetPageCount(0));

            Assert.Equal(Enum_CharacterType.Undefined, Utlities.GetSelectedCharacterType("Section9", 0));
            Master.ImportedData = new DataTable();
            Assert.True(Utlities.IsDataImported());

            Master.Label_Data.Clear();
            Assert.Equal(1, Utlities.GetPageCount());
            // A cleared or null Label_Data still counts as one page, so paging code never sees
            // zero pages.
            Master.Label_Data = null;
            Assert.Equal(1, Utlities.GetPageCount());
            Assert.Equal(1, Utlities.GetPageCount(7));
        }
    }
}
