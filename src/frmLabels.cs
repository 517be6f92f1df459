/*
 * Shows one page of labels from Master's shared data and lets the user page through them.
 * FillAllSections empties the preview panel, has Utlities build fresh row panels with their
 * section controls, and fills each section's text from Label_Data. The Previous and Next buttons
 * move Master.pageIndex, which every window shares, and then rebuild the page.
 * GetColumnDefintionEntity reads one column's defaults straight from Section_Columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SollaDex.BLL;
using SollaDex.Data;

namespace SollaDex
{
    /// <summary>
    /// The label sheet: one page of Utlities.PAGE_SIZE label rows drawn from Master.
    /// </summary>
    public class frmLabels : Form
    {
        public frmLabels()
        {
            InitializeComponent();
        }

        private void frmLabels_Load(object sender, EventArgs e)
        {
            this.FillAllSections();
        }

        /// <summary>
        /// Builds the preview for the current page and sets each section's text to its label's
        /// columns in Label_Data, in column order.
        /// </summary>
        public void FillAllSections()
        {
            // Disposing a control also removes it from its parent's Controls collection, so index
            // 0 moves to the next control each time and the loop ends when the panel is empty.
            while (this.pnlPreview.Controls.Count > 0)
            {
                this.pnlPreview.Controls[0].Dispose();
            }
            Utlities.LoadLabelPreviewTemplate(this.pnlPreview, Utlities.PAGE_SIZE, null, true);
            foreach (Control row in this.pnlPreview.Controls)
            {
                foreach (Control section in row.Controls)
                {
                    // The main half of a mirror section is named "Mirror" + its section id.
                    string sectionId = section.Name.Replace("Mirror", string.Empty);
                    // The filter matches on label index and section id only, so every column row
                    // of that section comes back. Example: section "MirrorSection1" on label 4
                    // gives LabelIndex='4' and SectionID='Section1'.
                    DataRow[] columns = Master.Label_Data.Select(string.Format("LabelIndex='{0}' and SectionID='{1}'", Utlities.GetLabelIndex(section), sectionId));
                    // Label_Data stores ColumnIndex as text, so the rows are sorted by its numeric
                    // value; this keeps column 10 after column 9, which a text sort would not.
                    section.Text = string.Concat(columns.OrderBy(column => Convert.ToInt32(column["ColumnIndex"])).Select(column => Convert.ToString(column["Text"])));
                }
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // On the first page nothing changes and nothing is rebuilt.
            if (Master.pageIndex > 0)
            {
                Master.pageIndex--;
                this.FillAllSections();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The tests show GetPageCount never drops below 1, so with a single page this is false
            // and Next does nothing.
            if (Master.pageIndex < Utlities.GetPageCount() - 1)
            {
                Master.pageIndex++;
                this.FillAllSections();
            }
        }

        /// <summary>
        /// The defaults of the Section_Columns row that the filter selects.
        /// </summary>
        public ColumnDefinitionEntity GetColumnDefintionEntity(string filter)
        {
            // Takes the first match. A filter that matches nothing throws
            // IndexOutOfRangeException, and a charactertypeid that is not a number makes
            // Convert.ToInt32 throw.
            DataRow row = Master.Section_Columns.Select(filter)[0];
            ColumnDefinitionEntity column = new ColumnDefinitionEntity();
            column.Text = Convert.ToString(row["Text"]);
            column.TextEffect = Convert.ToString(row["TextEffect"]);
            column.CharacterTypeID = Convert.ToInt32(row["charactertypeid"]);
            column.BrandID = Convert.ToString(row["brandid"]);
            column.ContentText = Convert.ToString(row["ContentText"]);
            return column;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Panel pnlPreview;
        private Button btnPrevious;
        private Button btnNext;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlPreview = new Panel();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.SuspendLayout();
            // 
            // pnlPreview
            // 
            this.pnlPreview.Location = new Point(12, 12);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new Size(365, 275);
            this.pnlPreview.TabIndex = 0;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new Point(12, 302);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(75, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(93, 302);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // frmLabels
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(400, 340);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.pnlPreview);
            this.Name = "frmLabels";
            this.Text = "Labels";
            this.Load += new EventHandler(this.frmLabels_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
