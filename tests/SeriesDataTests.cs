/*
 * Drives the real Series Data dialog, shown owned by the main window. It types into named
 * controls, clicks buttons and pumps the message loop with Application.DoEvents, so the form
 * handlers finish before each assertion. Results are read from three places: the preview panel of
 * the main window's first MDI child, the rows of Master.Label_Data, and the dialog's private
 * epMessage ErrorProvider, reached through reflection. xUnit builds a new instance for each test,
 * so Master.Load runs and new forms open before every test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SollaDex.BLL;
using SollaDex.Data;
using Xunit;

namespace SollaDex.Tests
{
    /// <summary>
    /// Drives the Series Data dialog through its controls, shown owned by the main window.
    /// </summary>
    public class SeriesDataTests : IDisposable
    {
        /// <summary>
        /// The main window hosts the label sheet as its MDI child, and Preview reads that sheet.
        /// </summary>
        private readonly frmMaster main;
        private readonly frmSeriesData dialog;

        /// <summary>
        /// The main window must be shown before the dialog, because Show(owner) needs a live owner.
        /// DoEvents lets both forms' load handlers run before any test types.
        /// </summary>
        public SeriesDataTests()
        {
            Master.Load();
            this.main = new frmMaster();
            this.main.Show();
            this.dialog = new frmSeriesData();
            this.dialog.Show(this.main);
            Application.DoEvents();
        }

        /// <summary>
        /// The owned dialog is disposed first, then its owner.
        /// </summary>
        public void Dispose()
        {
            this.dialog.Dispose();
            this.main.Dispose();
        }

        /// <summary>
        /// Searches nested controls too. Single throws if no control, or more than one, has the
        /// name.
        /// </summary>
        private Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        private void Type(string name, string text)
        {
            Control box = this.Find(this.dialog, name);
            box.Focus();
            box.Text = text;
        }

        /// <summary>
        /// The button is focused first so the previous box loses focus. DoEvents then flushes
        /// whatever the click queued.
        /// </summary>
        private void Click(Form form, string name)
        {
            Button button = (Button)this.Find(form, name);
            button.Focus();
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Each child of pnlPreview is one label row. The result holds that row's section control
        /// text, in panel order, one entry per row.
        /// </summary>
        private string[] Preview(string section)
        {
            Form labels = this.main.MdiChildren[0];
            return this.Find(labels, "pnlPreview").Controls.Cast<Control>().Select(row => row.Controls[section].Text).ToArray();
        }

        /// <summary>
        /// Concatenates Text from every Label_Data row matching the label index and section. It
        /// returns an empty string when no rows match or all are empty.
        /// </summary>
        private string LabelText(int labelIndex, string section)
        {
            return string.Concat(Master.Label_Data.Select(string.Format("LabelIndex='{0}' and SectionID='{1}'", labelIndex, section)).Select(row => row["Text"]));
        }

        /// <summary>
        /// The pad count is fixed at 1, so txtPC1 is the only pad character.
        /// </summary>
        private void TypeSeries(string characters, string step, string start, string end, string padCharacter)
        {
            this.Type("txtMinCharacters", characters);
            this.Type("txtStepAmount", step);
            this.Type("txtStartAt", start);
            this.Type("txtEndAt", end);
            this.Type("txtMinPadCharacters", "1");
            this.Type("txtPC1", padCharacter);
        }

        [Fact]
        public void OkFillsTheSheetWithThePaddedSeries()
        {
            // Start 8, end 20 and step 4 give 8, 12, 16 and 20. Each is padded to 2 digits and
            // prefixed with A, which yields A08 to A20, and the fifth row of the page stays empty.
            this.TypeSeries("2", "4", "8", "20", "A");
            this.Click(this.dialog, "btnOK");

            Assert.Equal(new[] { "A08", "A12", "A16", "A20", "" }, this.Preview("Section0"));
            Assert.False(this.dialog.Visible);
            Assert.Equal(5, Utlities.GetLabelCount());
        }

        [Fact]
        public void SeriesGoesToSection1WhenTheFirstSectionIsMirrorCharacter()
        {
            // With section 0 set to the mirror-character effect, the series lands in Section1 and
            // Section0 stays empty.
            Master.Label_SectionList[0].SectionEffectID = (int)Enum_SectionEffect.MirrorCharacter;
            this.TypeSeries("2", "4", "8", "20", "A");
            this.Click(this.dialog, "btnOK");

            Assert.Equal("A", this.LabelText(0, "Section1"));
            Assert.Equal(string.Empty, this.LabelText(0, "Section0"));
        }

        /// <summary>
        /// Each row gives digits, step, end, start, the box that should carry the error and its
        /// message. End is typed before start. Start 20 above end 8 fails, and so does step 4 on
        /// the range 8 to 10.
        /// </summary>
        [Theory]
        [InlineData("3", "1", "500", "0", "txtStartAt", MessageManager.SERIESDATA_STARTAT_REQUIRED)]
        [InlineData("3", "1", "500", "", "txtStartAt", MessageManager.SERIESDATA_STARTAT_REQUIRED)]
        [InlineData("3", "1", "8", "20", "txtStartAt", MessageManager.SERIESDATA_STARTAT_GREATER)]
        [InlineData("3", "4", "10", "8", "txtStepAmount", MessageManager.SERIESDATA_STEPAMOUNT_GREATER)]
        [InlineData("8", "1", "500", "1", "txtMinPadCharacters", MessageManager.SERIESDATA_CHARACTERS_EXCEDED)]
        [InlineData("3", "", "500", "1", "txtStepAmount", MessageManager.SERIESDATA_STEPAMOUNT_REQUIRED)]
        [InlineData("3", "0", "500", "1", "txtStepAmount", MessageManager.SERIESDATA_STEPAMOUNT_REQUIRED)]
        public void RefusedInputMarksItsBoxAndSavesNothing(string characters, string step, string end, string start, string box, string message)
        {
            this.Type("txtMinCharacters", characters);
            this.Type("txtStepAmount", step);
            this.Type("txtEndAt", end);
            this.Type("txtStartAt", start);
            this.Click(this.dialog, "btnOK");

            // epMessage is private, so it is read through reflection.
            ErrorProvider errors = (ErrorProvider)typeof(frmSeriesData).GetField("epMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.dialog);
            Assert.Equal(message, errors.GetError(this.Find(this.dialog, box)));
            Assert.True(this.dialog.Visible);
            // A refused OK keeps the dialog open, leaves Master.SeriesData null and writes nothing
            // to label 0.
            Assert.Null(Master.SeriesData);
            Assert.Equal(string.Empty, this.LabelText(0, "Section0"));
        }

        [Fact]
        public void PadCountOfNineWithNoDigitsIsRefusedAtOk()
        {
            // The pad count 9 is entered while digits are 0, then digits are raised to 1, so the
            // refusal has to come from the check at OK.
            this.Type("txtMinCharacters", "0");
            this.Type("txtMinPadCharacters", "9");
            this.Type("txtMinCharacters", "1");
            this.Type("txtStepAmount", "1");
            this.Click(this.dialog, "btnOK");

            ErrorProvider errors = (ErrorProvider)typeof(frmSeriesData).GetField("epMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.dialog);
            Assert.Equal(MessageManager.SERIESDATA_CHARACTERS_EXCEDED, errors.GetError(this.Find(this.dialog, "txtMinPadCharacters")));
            Assert.Null(Master.SeriesData);
        }

        [Fact]
        public void NextAndPreviousPageThroughTheSeries()
        {
            // Twelve values at five per page: page 1 shows B06 to B10, and page 2 shows B11 and
            // B12 plus three blanks. A third Next stays on page 2, and Previous stops at page 0.
            this.TypeSeries("2", "1", "1", "12", "B");
            this.Click(this.dialog, "btnOK");
            Form labels = this.main.MdiChildren[0];

            this.Click(labels, "btnNext");
            Assert.Equal(1, Master.pageIndex);
            Assert.Equal(new[] { "B06", "B07", "B08", "B09", "B10" }, this.Preview("Section0"));

            this.Click(labels, "btnNext");
            this.Click(labels, "btnNext");
            Assert.Equal(2, Master.pageIndex);
            Assert.Equal(new[] { "B11", "B12", "", "", "" }, this.Preview("Section0"));

            this.Click(labels, "btnPrevious");
            this.Click(labels, "btnPrevious");
            this.Click(labels, "btnPrevious");
            Assert.Equal(0, Master.pageIndex);
        }
    }
}
