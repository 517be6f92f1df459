/*
 * Hosts the label form as an MDI child and opens the series-data dialog from the Data menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SollaDex
{
    /// <summary>
    /// The main window: an MDI parent that shows the label sheet.
    /// </summary>
    public class frmMaster : Form
    {
        public frmMaster()
        {
            InitializeComponent();
        }

        private void frmMaster_Load(object sender, EventArgs e)
        {
            frmLabels labels = new frmLabels();
            // MdiParent must be set before Show, so the label form opens inside this window rather
            // than as a separate top-level window.
            labels.MdiParent = this;
            labels.Show();
        }

        private void mnuSeriesData_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
            // block disposes it afterwards.
            using (frmSeriesData seriesData = new frmSeriesData())
            {
                seriesData.ShowDialog(this);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuData;
        private ToolStripMenuItem mnuSeriesData;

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
            this.menuStrip = new MenuStrip();
            this.mnuData = new ToolStripMenuItem();
            this.mnuSeriesData = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.mnuData });
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(640, 24);
            this.menuStrip.TabIndex = 1;
            // 
            // mnuData
            // 
            this.mnuData.DropDownItems.AddRange(new ToolStripItem[] { this.mnuSeriesData });
            this.mnuData.Name = "mnuData";
            this.mnuData.Size = new Size(43, 20);
            this.mnuData.Text = "&Data";
            // 
            // mnuSeriesData
            // 
            this.mnuSeriesData.Name = "mnuSeriesData";
            this.mnuSeriesData.Size = new Size(145, 22);
            this.mnuSeriesData.Text = "&Series Data...";
            this.mnuSeriesData.Click += new EventHandler(this.mnuSeriesData_Click);
            // 
            // frmMaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMaster";
            this.Text = "Label Designer";
            this.Load += new EventHandler(this.frmMaster_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
