/*
 * Checks that Utlities.CreateBarcode returns a control already set up for print, and that
 * GetBarcodeType chooses the type by exact name.
 */
using System.Drawing;
using dbAutoTrack.BarcodeWriter;
using dbAutoTrack.BarcodeWriter.WinForm;
using Xunit;

namespace SollaDex.Tests
{
    public class BarcodeTests
    {
        [Fact]
        public void BarcodeIsSetUpForPrintAndItsTypeChosenByName()
        {
            using (BarcodeWinControl barcode = Utlities.CreateBarcode())
            {
                Assert.Equal(5f, barcode.BarHeight);
                Assert.Equal(BorderStyle.None, barcode.BorderStyle);
                Assert.Equal(Color.White, barcode.BorderColor);
                Assert.Equal(new[] { 1f, 1f, 1f, 1f }, new[] { barcode.TopMargin, barcode.BottomMargin, barcode.LeftMargin, barcode.RightMargin });
                Assert.True(barcode.CodeTextVisible);
            }
            Assert.Equal(BarCodeType.Code128, Utlities.GetBarcodeType("Code128"));
            // The match is case sensitive: lower-case "code128" and null both fall back to Code39.
            Assert.Equal(BarCodeType.Code39, Utlities.GetBarcodeType("code128"));
            Assert.Equal(BarCodeType.Code39, Utlities.GetBarcodeType(null));
        }
    }
}
