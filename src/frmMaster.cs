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
            labels.MdiParent = this;
            labels.Show();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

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
            this.SuspendLayout();
            // 
            // frmMaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.IsMdiContainer = true;
            this.Name = "frmMaster";
            this.Text = "Label Designer";
            this.Load += new EventHandler(this.frmMaster_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
