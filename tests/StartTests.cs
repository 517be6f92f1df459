/*
 * Loads the data file, changes one Label_Data cell, then opens the main window and checks its
 * single frmLabels child. The sheet must show PAGE_SIZE rows, with one control per section plus
 * one per mirror section, and must reflect the changed cell. The assembly attribute turns off
 * parallel runs, because every test class shares the static Master data and opens live forms.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SollaDex.BLL;
using SollaDex.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SollaDex.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheLabelSheetFromTheDataFile()
        {
            Master.Load();
            // The cell is changed before the window is built, so the rendered "7" shows the sheet
            // reads Label_Data at startup.
            Master.Label_Data.Select("LabelIndex='0' and SectionID='Section0' and ColumnIndex='1'")[0]["Text"] = "7";
            using (frmMaster main = new frmMaster())
            {
                main.Show();
                Application.DoEvents();

                frmLabels labels = Assert.IsType<frmLabels>(main.MdiChildren.Single());
                Control preview = labels.Controls.Find("pnlPreview", true).Single();
                Assert.Equal(Utlities.PAGE_SIZE, preview.Controls.Count);
                // The data file has 4 sections and 2 of them mirror, so every row has 6 controls.
                // Mirror copies are named with the "Mirror" prefix, as MirrorSection1 shows.
                int mirrors = Master.Label_SectionList.Count(s => s.SectionEffectID == (int)Enum_SectionEffect.MirrorText || s.SectionEffectID == (int)Enum_SectionEffect.MirrorCharacter);
                Assert.Equal(4, Master.Label_SectionList.Count);
                Assert.Equal(2, mirrors);
                foreach (Control row in preview.Controls)
                {
                    Assert.Equal(Master.Label_SectionList.Count + mirrors, row.Controls.Count);
                }
                Assert.Equal("7", preview.Controls["0"].Controls["Section0"].Text);
                Assert.Equal("Title Text", preview.Controls["0"].Controls["MirrorSection1"].Text);
            }
        }
    }
}
