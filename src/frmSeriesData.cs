/*
 * Collects a numeric range, a step, a digit count and optional padding characters, previews the
 * first and last formatted values, and on OK writes the whole series into shared label tables.
 * Text-change handlers lead into ShowPreview, which validates the boxes through ValidateNumbers
 * and caches startAt, endAt, the pad string, the composite format and the digit format in fields.
 * btnOK_Click runs validation again, then ValidateInput and CheckLabelColumns. Only if all of them
 * pass does it call CreateSeriesData, which reuses the cached formats to fill Master.SeriesData,
 * and then UpdateLabelData, which spreads each value one character per column into
 * Master.Label_Data. The validate field is shared state that most checks reset or clear, so the
 * order of calls decides its final value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using SollaDex.BLL;
using SollaDex.Data;

namespace SollaDex
{
    /// <summary>
    /// Expects to be shown with a frmMaster as Owner, since btnOK_Click casts Owner to it to
    /// refresh the labels window.
    /// </summary>
    public class frmSeriesData : Form
    {
        #region Member Variables

        private int startAt; // starting number as int
        private int endAt;   // ending number as int

        /// <summary>
        /// ShowPreview overwrites this with the box value, or with 0 when padding is off, so later
        /// steps count no pad characters when the box is unchecked.
        /// </summary>
        private int minPadCharacters = 2;  // default required characters as int
        private int minCharacters = 3;     // default required characters as int
        private int stepAmount = 1;        // default step amount as int
        private bool padding = true;       // used by padnumbers
        private bool validate = true;	    // used by input data validation
        private string format = string.Empty; // used by CreateSeriesData (stores the results of ShowPreview method)
        private string numberformat = string.Empty; // used by ShowPreview
        private string padList = string.Empty;      // used by ShowPreview

        /// <summary>
        /// Number of GenaricCharacter columns, counted by CheckLabelColumns and read by
        /// UpdateLabelData, so the check must run first.
        /// </summary>
        private int columnCount;

        #endregion
        
        public frmSeriesData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared KeyPress handler for the five numeric boxes, as wired in InitializeComponent;
        /// filtering of keys is left to Utlities.NumbersInput.
        /// </summary>
        private void txtMinCharacters_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utlities.NumbersInput(e);
        }

        /// <summary>
        /// Changing the digit count resets the range to the widest it allows: 3 digits gives Start
        /// 1 and End 10^3 - 1 = 999. minCharacters is stored first because SetMaxLength and
        /// ShowPreview both read it.
        /// </summary>
        private void txtMinCharacters_TextChanged(object sender, EventArgs e)
        {
            if (this.txtMinCharacters.Text.Length > 0)
            {
                this.minCharacters = Convert.ToInt32(this.txtMinCharacters.Text);
                this.txtStartAt.Text = "1";
                this.txtEndAt.Text = Convert.ToInt32(Math.Pow(10, this.minCharacters) - 1).ToString();
                this.SetMaxLength();
                this.ShowPreview();
            }
        }

        /// <summary>
        /// Shared TextChanged handler for start, end, step and all eight pad boxes; an empty box
        /// skips the preview so a cleared box is not parsed.
        /// </summary>
        private void txtStepAmount_TextChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Text.Length > 0)
            {
                this.ShowPreview();
            }
        }

        /// <summary>
        /// Pad boxes are walked by child index, which SetPadCharaterChailds sets to txtPC1..txtPC8
        /// in order, so focus moves to the next enabled box, or to OK after the last enabled one.
        /// </summary>
        private void txtPC1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ShowPreview();
            Control currentctrl = sender as Control;
            // determines next control in charater panel
            int nextIndex = this.pnlPadCharacters.Controls.GetChildIndex(currentctrl) + 1;
            Control nextctrl = nextIndex < this.pnlPadCharacters.Controls.Count ? this.pnlPadCharacters.Controls[nextIndex] : null;
            if (nextctrl != null && nextctrl.Enabled)
            {
                nextctrl.Focus();
            }
            else
            {
                // last control in padcharacters focus to ok button
                this.btnOK.Focus();
            }
        }

        /// <summary>
        /// Shared Leave handler for the five numeric boxes. It resets validate and judges only the
        /// box being left, treating 0 the same as empty.
        /// </summary>
        private void txtMinCharacters_Leave(object sender, EventArgs e)
        {
            Control currentctrl = sender as Control;
            this.validate = true;
            if (currentctrl.Text.Length.Equals(0))
            {
                this.SetError(currentctrl);
            }
            else if (Convert.ToInt32(currentctrl.Text).Equals(0))
            {
                this.SetError(currentctrl);
            }
            else
            {
                this.epMessage.Clear();
            }
        }

        /// <summary>
        /// Pad count plus digit count may not exceed 9: with 3 digits, 6 pad characters pass and 7
        /// are refused. On refusal the pad panel and the preview keep their previous state.
        /// </summary>
        private void txtMinPadCharacters_TextChanged(object sender, EventArgs e)
        {
            if (txtMinPadCharacters.Text.Length > 0)
            {
                this.minPadCharacters = Convert.ToInt32(txtMinPadCharacters.Text);
                if (this.minPadCharacters + this.minCharacters > 9)
                {
                    // error character exceded
                    this.epMessage.SetError(this.txtMinPadCharacters, MessageManager.SERIESDATA_CHARACTERS_EXCEDED);
                    // Leaves validate false; btnOK_Click checks again through ValidateInput.
                    this.validate = false;
                }
                else
                {
                    this.EnablePaddingCharacters();
                    this.ShowPreview();
                }
            }
        }

        /// <summary>
        /// Unchecking disables the pad controls; ShowPreview then sets minPadCharacters to 0, so
        /// the preview and the label column counts drop the pad string.
        /// </summary>
        private void cbPadNumbers_CheckedChanged(object sender, EventArgs e)
        {
            this.padding = cbPadNumbers.Checked;
            this.txtMinPadCharacters.Enabled = this.padding;
            this.cmbPadPosition.Enabled = this.padding;
            this.pnlPadCharacters.Enabled = this.padding;
            this.epMessage.Clear();
            this.validate = true;
            this.ShowPreview();
        }

        private void cmbPadPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowPreview();
        }

        /// <summary>
        /// The form is disabled while the tables are built. validate must still be true after each
        /// stage for the next one to run, and CheckLabelColumns can also stop the process when the
        /// user picks Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The Leave handler sets validate true when the box it leaves is fine, so every box
            // is checked again here.
            this.ValidateNumbers();
            if (this.validate)
            {
                this.ValidateInput();
                if (this.validate && this.CheckLabelColumns())
                {
                    this.CreateSeriesData();  // creates the table for series data
                    this.UpdateLabelData();    // updates the label_Data table
                    // The first MDI child of the owner is taken to be frmLabels and refilled so it
                    // shows the new label rows.
                    frmMaster main = this.Owner as frmMaster;
                    if (main.MdiChildren.Length > 0)
                    {
                        (main.MdiChildren[0] as frmLabels).FillAllSections(); // ReFill all sections in frmLabels
                    }
                    // Mono ignores Close on a disabled form.
                    this.Enabled = true;
                    Close();
                }
            }
            this.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting the boxes fires their TextChanged handlers. The panel children must be reordered
        /// before EnablePaddingCharacters, which enables boxes by child index.
        /// </summary>
        private void frmSeriesData_Load(object sender, EventArgs e)
        {
            this.txtMinCharacters.Text = this.minCharacters.ToString();
            this.txtMinPadCharacters.Text = this.minPadCharacters.ToString();
            this.cbPadNumbers.Checked = this.padding;
            this.SetMaxLength();
            this.cmbPadPosition.DataSource = Utlities.PADDING_POSITION;
            this.cmbPadPosition.SelectedIndex = Utlities.DEFAULT_PADDING_POSITION_INDEX;
            this.SetPadCharaterChailds();
            this.EnablePaddingCharacters();
            this.ShowPreview();
        }

        /// <summary>
        /// MaxLength only limits typing, so step text that is already present is cut by hand:
        /// "1234" with 3 digits becomes "123".
        /// </summary>
        private void SetMaxLength()
        {
            this.txtStartAt.MaxLength = this.minCharacters;
            this.txtEndAt.MaxLength = this.minCharacters;
            this.txtStepAmount.MaxLength = this.minCharacters;
            if (this.txtStepAmount.Text.Length > this.minCharacters)
            {
                this.txtStepAmount.Text = this.txtStepAmount.Text.Substring(0, this.minCharacters);
            }
        }

        /// <summary>
        /// Enables the first minPadCharacters boxes in child order and disables the rest. Resetting
        /// a disabled box's text fires its TextChanged handler, which refreshes the preview.
        /// </summary>
        private void EnablePaddingCharacters()
        {
            // A pad count of 9 passes the check with 0 digits, so only the 8 panel children are
            // enabled. The disabled boxes are reset to "0".
            for (int i = 0; i < this.minPadCharacters && i < this.pnlPadCharacters.Controls.Count; i++)
            {
                this.pnlPadCharacters.Controls[i].Enabled = true;
            }
            for (int i = this.minPadCharacters; i < this.pnlPadCharacters.Controls.Count; i++)
            {
                Control ctrl = this.pnlPadCharacters.Controls[i];
                ctrl.Enabled = false;
                ctrl.Text = "0";
            }
        }

        /// <summary>
        /// InitializeComponent adds the boxes to the panel out of name order, so this moves
        /// txtPC(i+1) to child index i; EnablePaddingCharacters, ShowPreview and txtPC1_KeyPress
        /// all rely on that order.
        /// </summary>
        private void SetPadCharaterChailds()
        {
            // this function is called once the form loads. This function will set the padcharacter order 
            // once it reach the pnlPadCharacters.Controls.Count this will stop cause pnlPadCharacters only has 8 child controls
            for (int i = 0; i < 8; i++)
            {
                Control ctrl = this.pnlPadCharacters.Controls.Find(String.Concat("txtPC", i + 1), false)[0];
                this.pnlPadCharacters.Controls.SetChildIndex(ctrl, i);
            }
        }

        /// <summary>
        /// Runs only when ValidateNumbers passes, and caches startAt, endAt, format and
        /// numberformat for CreateSeriesData. Example: 3 digits, pad boxes "A" and "B", position
        /// left: format is "AB{0}", numberformat is "000", and a start of 7 previews as "AB007".
        /// </summary>
        private void ShowPreview()
        {
            this.ValidateNumbers();
            if (this.validate)
            {
                this.startAt = Convert.ToInt32(this.txtStartAt.Text);
                this.endAt = Convert.ToInt32(this.txtEndAt.Text);
                this.padList = string.Empty;
                this.minPadCharacters = 0;
                if (this.padding)
                {
                    this.minPadCharacters = Convert.ToInt32(this.txtMinPadCharacters.Text);
                    // A refused pad count of 9 is cut to the 8 boxes here; btnOK_Click refuses it.
                    for (int i = 0; i < this.minPadCharacters && i < this.pnlPadCharacters.Controls.Count; i++)
                    {
                        string s = this.pnlPadCharacters.Controls[i].Text;
                        // An empty pad box stands as a space, so up to 8 the pad length equals
                        // minPadCharacters.
                        this.padList += (s.Equals(string.Empty)) ? " " : s;
                    }
                }
                // This format will be used also in CreateSeriesData
                if (this.cmbPadPosition.Text.ToLower().Equals("left"))
                {
                    this.format = padList + "{0}";
                }
                else
                {
                    this.format = "{0}" + padList;
                }
                this.numberformat = this.GetNumberFormat();
                this.lblStartAt.Text = string.Format(this.format, this.startAt.ToString(numberformat));
                this.lblEndAt.Text = string.Format(this.format, this.endAt.ToString(numberformat));
            }
        }

        /// <summary>
        /// Does not reset validate; it relies on ValidateNumbers having just set it, and it reads
        /// the startAt and endAt cached by the last ShowPreview. It also parses stepAmount for
        /// CreateSeriesData.
        /// </summary>
        private void ValidateInput()
        {
            this.stepAmount = Convert.ToInt32(this.txtStepAmount.Text);
            if (this.startAt >= this.endAt)
            {
                // error start at > end at
                this.epMessage.SetError(this.txtStartAt, MessageManager.SERIESDATA_STARTAT_GREATER);
                this.validate = false;
            }
            // A step larger than the span is refused, while a step equal to it is allowed: start
            // 1, end 10, step 9 yields 1 and 10.
            if (this.stepAmount.CompareTo(this.endAt - this.startAt).Equals((int)CompareResult.Greater))
            {
                // error step amount > than end at - start at
                this.epMessage.SetError(this.txtStepAmount, MessageManager.SERIESDATA_STEPAMOUNT_GREATER);
                this.validate = false;
            }
            if (this.padding && this.minPadCharacters + this.minCharacters > 9)
            {
                // error character exceded
                this.epMessage.SetError(this.txtMinPadCharacters, MessageManager.SERIESDATA_CHARACTERS_EXCEDED);
                this.validate = false;
            }
        }

        /// <summary>
        /// Builds one "0" per digit, so 3 gives "000" and 42 formats as "042"; numbers with more
        /// digits are not cut.
        /// </summary>
        private string GetNumberFormat()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.minCharacters; i++)
            {
                sb.Append("0");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps a numeric box name to its required-field message and sets validate false; an
        /// unknown name returns an empty message and leaves validate true.
        /// </summary>
        private string GetErrorMesage(string controlName)
        {
            string errorMessage = string.Empty;
            this.validate = true;
            if (controlName.Equals(this.txtMinCharacters.Name))
            {
                errorMessage = MessageManager.SERIESDATA_CHARACTERS_REQUIRED;
                this.validate = false;
            }
            else if (controlName.Equals(this.txtStepAmount.Name))
            {
                errorMessage = MessageManager.SERIESDATA_STEPAMOUNT_REQUIRED;
                this.validate = false;
            }
            else if (controlName.Equals(this.txtStartAt.Name))
            {
                errorMessage = MessageManager.SERIESDATA_STARTAT_REQUIRED;
                this.validate = false;
            }
            else if (controlName.Equals(this.txtEndAt.Name))
            {
                errorMessage = MessageManager.SERIESDATA_ENDAT_REQUIRED;
                this.validate = false;
            }
            else if (controlName.Equals(this.txtMinPadCharacters.Name))
            {
                errorMessage = MessageManager.SERIESDATA_PADCHARACTERS_REQUIRED;
                this.validate = false;
            }
            return errorMessage;
        }

        /// <summary>
        /// The loop includes endAt: start 1, end 10, step 4 gives rows 1, 5 and 9. Each value is
        /// written to the first column of Master.SeriesData using the format cached by ShowPreview.
        /// </summary>
        private void CreateSeriesData()
        {
            //Create the table that will store the seriesdata.
            Master.CreateSeriesDatatTable();
            DataTable seriesData = Master.SeriesData;
            
            for (int i = this.startAt; i <= this.endAt; i += this.stepAmount)
            {
                DataRow dr = seriesData.NewRow();
                dr[0] = string.Format(this.format, i.ToString(this.numberformat));
                seriesData.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Counts GenaricCharacter columns into columnCount. If there are none, it stops with an
        /// error. If there are fewer than digits plus pad characters, it asks the user, and OK
        /// continues with each value cut to the columns available.
        /// </summary>
        private bool CheckLabelColumns()
        {
            bool result = true;
            this.columnCount = 0;
            DataTable section_columns = Master.Section_Columns;
            if (section_columns != null)
            {
                foreach (DataRow row in section_columns.Rows)
                {
                    // Only columns of type GenaricCharacter count toward the space available for series
                    // characters.
                    if (Convert.ToInt32(row["charactertypeid"]).Equals((int)Enum_CharacterType.GenaricCharacter))
                    {
                        this.columnCount++;
                    }
                }
            }
            if (this.columnCount.Equals(0))
            {
                MessageBox.Show(MessageManager.SERIESDATA_LABEL_EMPTY, Utlities.MESSAGE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }
            else if (this.columnCount < (this.minCharacters + this.minPadCharacters))
            {
                DialogResult dr = MessageBox.Show(MessageManager.SERIESDATA_LABEL_CHRACTER_EXCEDED, Utlities.MESSAGE_CONFIRMATION, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                switch (dr)
                {
                    case DialogResult.OK:
                        result = true;
                        break;

                    case DialogResult.Cancel:
                        result = false;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Works in two passes. The first appends one label row per section column for each label
        /// index, from GetLabelCount up to the rounded row count, copying column defaults. The
        /// second overwrites Text in the target section with the series characters.
        /// </summary>
        private void UpdateLabelData()
        {
            int minIndex = Utlities.GetLabelCount(); // return the min index 
            DataTable labelData = Master.Label_Data; // get the table 
            DataTable seriesData = Master.SeriesData; // get the series data table
            int maxIndex = seriesData.Rows.Count;
            int maxLines = maxIndex;
            // adjust record to complete pages of PAGE_SIZE rows
            if (maxIndex % Utlities.PAGE_SIZE > 0)
            {
                // Rounds the row count up to a multiple of PAGE_SIZE (5). For example, 12 series
                // values give 15 label rows, with rows 12..14 keeping the column defaults only.
                maxLines += Utlities.PAGE_SIZE - maxIndex % Utlities.PAGE_SIZE;
            }

            // The first pass advances the bar once per label index, from minIndex to maxLines.
            pbData.Maximum = maxLines;
            pbData.Minimum = minIndex;
            
            for (int i = minIndex; i < maxLines; i++)
            {
                foreach (DataRow dr in Master.Section_Columns.Rows)
                {
                    DataRow label = labelData.NewRow();
                    label["LabelIndex"] = i.ToString();
                    label["SectionID"] = dr["sectionid"];
                    label["ColumnIndex"] = dr["index"];
                    // A new frmLabels is created for each row only to look up the column
                    // definition for this section and index.
                    frmLabels fl = new frmLabels();
                    ColumnDefinitionEntity column = fl.GetColumnDefintionEntity(string.Format("Sectionid='{0}' and index = '{1}'", dr["sectionid"], dr["index"]));
                    label["Text"] = column.Text;
                    label["TextEffect"] = column.TextEffect;
                    label["charactertypeid"] = column.CharacterTypeID;
                    label["brandid"] = column.BrandID;
                    label["ContentText"] = column.ContentText;
                    labelData.Rows.Add(label);
                }
                pbData.Value++;
            }
            // Values go to Section0, or to Section1 when the first section has the MirrorCharacter effect.
            // Other sections keep the default text copied above.
            string targetSection = "Section0";
            IList<LabelSectionEntity> labelSections = Master.Label_SectionList;
            if (labelSections.Count > 0)
            {
                if (labelSections[0].SectionEffectID.Equals((int)Enum_SectionEffect.MirrorCharacter))
                {
                    targetSection = "Section1";
                }
            }
            // The progress bar is reset to count the second pass, one step per series value.
            pbData.Maximum = maxIndex;
            pbData.Minimum = 0;
            pbData.Value = 0;
            for (int i = 0; i < maxIndex; i++)
            {
                // Characters written per value are the smaller of the column count and digits plus
                // pad characters. Example: "AB007" with 8 columns fills columns 0..4 with A, B, 0,
                // 0, 7; with 3 columns only A, B and 0 are written.
                int seriesCharacters = this.minCharacters + this.minPadCharacters;
                int targetColumnCount = this.columnCount;
                if (this.columnCount > seriesCharacters)
                {
                    targetColumnCount = seriesCharacters;
                }

                DataRow dr = seriesData.Rows[i];
                for (int j = 0; j < targetColumnCount; j++)
                {
                    // Only an existing label row for this index, section and column receives the
                    // character; if none is found, the column is skipped.
                    DataRow[] labelColumns = labelData.Select(String.Format("LabelIndex='{0}' and SectionId='{1}' and ColumnIndex='{2}'", i, targetSection, j));
                    if (labelColumns.Length > 0)
                    {
                        labelColumns[0]["Text"] = Convert.ToString(dr[0]).Substring(j, 1);
                    }
                }
                pbData.Value++;
            }
        }

        /// <summary>
        /// Every failed check goes through here, so focus ends on the last failing box in the order
        /// ValidateNumbers checks them.
        /// </summary>
        private void SetError(Control txt)
        {
            string errorMessage = this.GetErrorMesage(txt.Name);
            this.epMessage.SetError(txt, errorMessage);
            this.validate = false;
            txt.Focus();
        }

        /// <summary>
        /// Starts from valid and checks digit count, step, start, end and, when padding is on, the
        /// pad count. A zero value counts as missing, except for the pad count, which is only
        /// checked for empty.
        /// </summary>
        private void ValidateNumbers()
        {
            this.validate = true;
            // validate number of characters
            if (this.txtMinCharacters.Text.Length.Equals(0))
            {
                this.SetError(this.txtMinCharacters);
            }
            else if (Convert.ToInt32(this.txtMinCharacters.Text).Equals(0))
            {
                this.SetError(this.txtMinCharacters);
            }

            // validate step amount
            if (this.txtStepAmount.Text.Length.Equals(0))
            {
                this.SetError(this.txtStepAmount);
            }
            else if (Convert.ToInt32(this.txtStepAmount.Text).Equals(0))
            {
                this.SetError(this.txtStepAmount);
            }

            // validate start at
            if (this.txtStartAt.Text.Length.Equals(0))
            {
                this.SetError(this.txtStartAt);
            }
            else if (Convert.ToInt32(this.txtStartAt.Text).Equals(0))
            {
                this.SetError(this.txtStartAt);
            }

            // validate end at
            if (this.txtEndAt.Text.Length.Equals(0))
            {
                this.SetError(this.txtEndAt);
            }
            else if (Convert.ToInt32(this.txtEndAt.Text).Equals(0))
            {
                this.SetError(this.txtEndAt);
            }

            // validate minimum padding characters
            if (this.padding)
            {
                if (this.txtMinPadCharacters.Text.Length.Equals(0))
                {
                    this.SetError(this.txtMinPadCharacters);
                }
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtStepAmount;
        private TextBox txtEndAt;
        private TextBox txtStartAt;
        private TextBox txtMinCharacters;
        private Label lbl;
        private Label label3;
        private Label label2;
        private Label label1;
        private CheckBox cbPadNumbers;
        private ComboBox cmbPadPosition;
        private Label label5;
        private TextBox txtMinPadCharacters;
        private Label label6;
        private Label label7;
        private TextBox txtPC1;
        private TextBox txtPC8;
        private TextBox txtPC7;
        private TextBox txtPC6;
        private TextBox txtPC5;
        private TextBox txtPC4;
        private TextBox txtPC3;
        private TextBox txtPC2;
        private Label label8;
        private Label label9;
        private Label lblEndAt;
        private Label lblStartAt;
        private Panel pnlPadCharacters;
        private ErrorProvider epMessage;
        private ProgressBar pbData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five numeric boxes share txtMinCharacters_KeyPress and txtMinCharacters_Leave, and
        /// start, end, step and the eight pad boxes all share txtStepAmount_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSeriesData));
            this.groupBox1 = new GroupBox();
            this.txtStepAmount = new TextBox();
            this.txtEndAt = new TextBox();
            this.txtStartAt = new TextBox();
            this.txtMinCharacters = new TextBox();
            this.lbl = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.pnlPadCharacters = new Panel();
            this.txtPC8 = new TextBox();
            this.txtPC1 = new TextBox();
            this.txtPC2 = new TextBox();
            this.txtPC7 = new TextBox();
            this.txtPC3 = new TextBox();
            this.txtPC6 = new TextBox();
            this.txtPC4 = new TextBox();
            this.txtPC5 = new TextBox();
            this.label7 = new Label();
            this.txtMinPadCharacters = new TextBox();
            this.label6 = new Label();
            this.cmbPadPosition = new ComboBox();
            this.label5 = new Label();
            this.cbPadNumbers = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.lblEndAt = new Label();
            this.lblStartAt = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.epMessage = new ErrorProvider(this.components);
            this.pbData = new ProgressBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlPadCharacters.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.epMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtStepAmount);
            this.groupBox1.Controls.Add(this.txtEndAt);
            this.groupBox1.Controls.Add(this.txtStartAt);
            this.groupBox1.Controls.Add(this.txtMinCharacters);
            this.groupBox1.Controls.Add(this.lbl);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(368, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Series Data";
            // 
            // txtStepAmount
            // 
            this.txtStepAmount.Location = new Point(258, 28);
            this.txtStepAmount.Name = "txtStepAmount";
            this.txtStepAmount.Size = new Size(80, 20);
            this.txtStepAmount.TabIndex = 8;
            this.txtStepAmount.Text = "1";
            this.txtStepAmount.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtStepAmount.Leave += new EventHandler(this.txtMinCharacters_Leave);
            this.txtStepAmount.KeyPress += new KeyPressEventHandler(this.txtMinCharacters_KeyPress);
            // 
            // txtEndAt
            // 
            this.txtEndAt.Location = new Point(258, 64);
            this.txtEndAt.Name = "txtEndAt";
            this.txtEndAt.Size = new Size(80, 20);
            this.txtEndAt.TabIndex = 16;
            this.txtEndAt.Text = "500";
            this.txtEndAt.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtEndAt.Leave += new EventHandler(this.txtMinCharacters_Leave);
            this.txtEndAt.KeyPress += new KeyPressEventHandler(this.txtMinCharacters_KeyPress);
            // 
            // txtStartAt
            // 
            this.txtStartAt.Location = new Point(86, 65);
            this.txtStartAt.Name = "txtStartAt";
            this.txtStartAt.Size = new Size(80, 20);
            this.txtStartAt.TabIndex = 12;
            this.txtStartAt.Text = "1";
            this.txtStartAt.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtStartAt.Leave += new EventHandler(this.txtMinCharacters_Leave);
            this.txtStartAt.KeyPress += new KeyPressEventHandler(this.txtMinCharacters_KeyPress);
            // 
            // txtMinCharacters
            // 
            this.txtMinCharacters.Location = new Point(86, 28);
            this.txtMinCharacters.MaxLength = 1;
            this.txtMinCharacters.Name = "txtMinCharacters";
            this.txtMinCharacters.Size = new Size(80, 20);
            this.txtMinCharacters.TabIndex = 4;
            this.txtMinCharacters.Text = "3";
            this.txtMinCharacters.TextChanged += new EventHandler(this.txtMinCharacters_TextChanged);
            this.txtMinCharacters.Leave += new EventHandler(this.txtMinCharacters_Leave);
            this.txtMinCharacters.KeyPress += new KeyPressEventHandler(this.txtMinCharacters_KeyPress);
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Location = new Point(186, 68);
            this.lbl.Name = "lbl";
            this.lbl.Size = new Size(39, 13);
            this.lbl.TabIndex = 3;
            this.lbl.Text = "End At";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(186, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Step Amount";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(42, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Start At";
            // 
            // label1
            // 
            this.label1.Location = new Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Characters";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnlPadCharacters);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtMinPadCharacters);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbPadPosition);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cbPadNumbers);
            this.groupBox2.Location = new Point(12, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(368, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Settings";
            // 
            // pnlPadCharacters
            // 
            this.pnlPadCharacters.Controls.Add(this.txtPC8);
            this.pnlPadCharacters.Controls.Add(this.txtPC1);
            this.pnlPadCharacters.Controls.Add(this.txtPC2);
            this.pnlPadCharacters.Controls.Add(this.txtPC7);
            this.pnlPadCharacters.Controls.Add(this.txtPC3);
            this.pnlPadCharacters.Controls.Add(this.txtPC6);
            this.pnlPadCharacters.Controls.Add(this.txtPC4);
            this.pnlPadCharacters.Controls.Add(this.txtPC5);
            this.pnlPadCharacters.Location = new Point(183, 64);
            this.pnlPadCharacters.Name = "pnlPadCharacters";
            this.pnlPadCharacters.Size = new Size(179, 31);
            this.pnlPadCharacters.TabIndex = 61;
            // 
            // txtPC8
            // 
            this.txtPC8.Enabled = false;
            this.txtPC8.Location = new Point(141, 4);
            this.txtPC8.MaxLength = 1;
            this.txtPC8.Name = "txtPC8";
            this.txtPC8.Size = new Size(15, 20);
            this.txtPC8.TabIndex = 56;
            this.txtPC8.Text = "0";
            this.txtPC8.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC8.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC1
            // 
            this.txtPC1.Enabled = false;
            this.txtPC1.Location = new Point(14, 5);
            this.txtPC1.MaxLength = 1;
            this.txtPC1.Name = "txtPC1";
            this.txtPC1.Size = new Size(15, 20);
            this.txtPC1.TabIndex = 28;
            this.txtPC1.Text = "0";
            this.txtPC1.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC1.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC2
            // 
            this.txtPC2.Enabled = false;
            this.txtPC2.Location = new Point(32, 5);
            this.txtPC2.MaxLength = 1;
            this.txtPC2.Name = "txtPC2";
            this.txtPC2.Size = new Size(15, 20);
            this.txtPC2.TabIndex = 32;
            this.txtPC2.Text = "0";
            this.txtPC2.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC2.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC7
            // 
            this.txtPC7.Enabled = false;
            this.txtPC7.Location = new Point(123, 5);
            this.txtPC7.MaxLength = 1;
            this.txtPC7.Name = "txtPC7";
            this.txtPC7.Size = new Size(15, 20);
            this.txtPC7.TabIndex = 52;
            this.txtPC7.Text = "0";
            this.txtPC7.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC7.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC3
            // 
            this.txtPC3.Enabled = false;
            this.txtPC3.Location = new Point(50, 5);
            this.txtPC3.MaxLength = 1;
            this.txtPC3.Name = "txtPC3";
            this.txtPC3.Size = new Size(15, 20);
            this.txtPC3.TabIndex = 36;
            this.txtPC3.Text = "0";
            this.txtPC3.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC3.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC6
            // 
            this.txtPC6.Enabled = false;
            this.txtPC6.Location = new Point(105, 5);
            this.txtPC6.MaxLength = 1;
            this.txtPC6.Name = "txtPC6";
            this.txtPC6.Size = new Size(15, 20);
            this.txtPC6.TabIndex = 48;
            this.txtPC6.Text = "0";
            this.txtPC6.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC6.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC4
            // 
            this.txtPC4.Enabled = false;
            this.txtPC4.Location = new Point(68, 5);
            this.txtPC4.MaxLength = 1;
            this.txtPC4.Name = "txtPC4";
            this.txtPC4.Size = new Size(15, 20);
            this.txtPC4.TabIndex = 40;
            this.txtPC4.Text = "0";
            this.txtPC4.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC4.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // txtPC5
            // 
            this.txtPC5.Enabled = false;
            this.txtPC5.Location = new Point(86, 5);
            this.txtPC5.MaxLength = 1;
            this.txtPC5.Name = "txtPC5";
            this.txtPC5.Size = new Size(15, 20);
            this.txtPC5.TabIndex = 44;
            this.txtPC5.Text = "0";
            this.txtPC5.TextChanged += new EventHandler(this.txtStepAmount_TextChanged);
            this.txtPC5.KeyPress += new KeyPressEventHandler(this.txtPC1_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(193, 48);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Padding Characters";
            // 
            // txtMinPadCharacters
            // 
            this.txtMinPadCharacters.Location = new Point(258, 17);
            this.txtMinPadCharacters.MaxLength = 1;
            this.txtMinPadCharacters.Name = "txtMinPadCharacters";
            this.txtMinPadCharacters.Size = new Size(80, 20);
            this.txtMinPadCharacters.TabIndex = 24;
            this.txtMinPadCharacters.Text = "2";
            this.txtMinPadCharacters.TextChanged += new EventHandler(this.txtMinPadCharacters_TextChanged);
            this.txtMinPadCharacters.Leave += new EventHandler(this.txtMinCharacters_Leave);
            this.txtMinPadCharacters.KeyPress += new KeyPressEventHandler(this.txtMinCharacters_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new Point(193, 14);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 34);
            this.label6.TabIndex = 5;
            this.label6.Text = "Number of Characters";
            // 
            // cmbPadPosition
            // 
            this.cmbPadPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPadPosition.FormattingEnabled = true;
            this.cmbPadPosition.Location = new Point(86, 58);
            this.cmbPadPosition.Name = "cmbPadPosition";
            this.cmbPadPosition.Size = new Size(80, 21);
            this.cmbPadPosition.TabIndex = 60;
            this.cmbPadPosition.SelectedIndexChanged += new EventHandler(this.cmbPadPosition_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new Point(21, 56);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 33);
            this.label5.TabIndex = 1;
            this.label5.Text = "Padding Position";
            // 
            // cbPadNumbers
            // 
            this.cbPadNumbers.AutoSize = true;
            this.cbPadNumbers.CheckAlign = ContentAlignment.MiddleRight;
            this.cbPadNumbers.Checked = true;
            this.cbPadNumbers.CheckState = CheckState.Checked;
            this.cbPadNumbers.Location = new Point(21, 20);
            this.cbPadNumbers.Name = "cbPadNumbers";
            this.cbPadNumbers.Size = new Size(90, 17);
            this.cbPadNumbers.TabIndex = 20;
            this.cbPadNumbers.Text = "Pad Numbers";
            this.cbPadNumbers.TextAlign = ContentAlignment.MiddleCenter;
            this.cbPadNumbers.UseVisualStyleBackColor = true;
            this.cbPadNumbers.CheckedChanged += new EventHandler(this.cbPadNumbers_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblEndAt);
            this.groupBox3.Controls.Add(this.lblStartAt);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new Point(12, 224);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(368, 53);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Example";
            // 
            // lblEndAt
            // 
            this.lblEndAt.AutoSize = true;
            this.lblEndAt.Location = new Point(255, 26);
            this.lblEndAt.Name = "lblEndAt";
            this.lblEndAt.Size = new Size(37, 13);
            this.lblEndAt.TabIndex = 7;
            this.lblEndAt.Text = "00500";
            // 
            // lblStartAt
            // 
            this.lblStartAt.AutoSize = true;
            this.lblStartAt.Location = new Point(83, 27);
            this.lblStartAt.Name = "lblStartAt";
            this.lblStartAt.Size = new Size(37, 13);
            this.lblStartAt.TabIndex = 6;
            this.lblStartAt.Text = "00001";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(186, 27);
            this.label8.Name = "label8";
            this.label8.Size = new Size(39, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "End At";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(24, 26);
            this.label9.Name = "label9";
            this.label9.Size = new Size(42, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Start At";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Location = new Point(302, 295);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Location = new Point(220, 295);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 64;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // epMessage
            // 
            this.epMessage.ContainerControl = this;
            // 
            // pbData
            // 
            this.pbData.Location = new Point(13, 295);
            this.pbData.Name = "pbData";
            this.pbData.Size = new Size(191, 23);
            this.pbData.Step = 1;
            this.pbData.TabIndex = 100;
            // 
            // frmSeriesData
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.ClientSize = new Size(392, 332);
            this.Controls.Add(this.pbData);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeriesData";
            this.Text = "Input Series Data";
            this.Load += new EventHandler(this.frmSeriesData_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlPadCharacters.ResumeLayout(false);
            this.pnlPadCharacters.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.epMessage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
