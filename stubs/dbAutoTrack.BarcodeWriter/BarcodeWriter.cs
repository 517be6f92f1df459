// Plain stand-in for dbAutoTrack.BarcodeWriter, a commercial barcode library that no package
// registry serves. It holds only the members that src/Utlities.cs calls, so that the program
// builds and runs; it draws no barcode.
using System.Drawing;
using System.Windows.Forms;

namespace dbAutoTrack.BarcodeWriter
{
    public enum BarCodeType
    {
        Code39,
        Code128
    }

    public enum BorderStyle
    {
        None
    }
}

namespace dbAutoTrack.BarcodeWriter.WinForm
{
    public class BarcodeWinControl : Control
    {
        public float BarHeight { get; set; }
        public dbAutoTrack.BarcodeWriter.BorderStyle BorderStyle { get; set; }
        public Color BorderColor { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public bool CodeTextVisible { get; set; }
    }
}
