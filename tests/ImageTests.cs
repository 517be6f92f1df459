/*
 * Checks Utlities' image and font helpers on a small known image. The red block in one corner
 * shows where rotation moves content, and the colour tests read its pixels back.
 */
using System;
using System.Drawing;
using Xunit;

namespace SollaDex.Tests
{
    public class ImageTests
    {
        /// <summary>
        /// A 20 by 10 white image with a red 5 by 5 block in its top left corner.
        /// </summary>
        private static Bitmap Source()
        {
            Bitmap source = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(source))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 0, 0, 5, 5);
            }
            return source;
        }

        private static bool IsRed(Image image, int x, int y)
        {
            Color color = ((Bitmap)image).GetPixel(x, y);
            // Uses bounds rather than exact red, so near-red pixels produced by resampling still
            // count.
            return color.R > 200 && color.G < 60 && color.B < 60;
        }

        [Fact]
        public void ImagesTurnGoGreyAndTextGetsAPrintFont()
        {
            // Turned 90 degrees, the 20 by 10 image becomes 10 by 20, and the top-left block is
            // expected at the top right, around (7, 2).
            Bitmap turned = Utlities.RotateImage(Source(), 90f);
            Assert.Equal(new Size(10, 20), turned.Size);
            Assert.True(IsRed(turned, 7, 2));
            Assert.False(IsRed(turned, 2, 2));

            // Greyscale is checked as near-equal channels, with the red block becoming a dark grey
            // between 70 and 90.
            Color grey = ((Bitmap)Utlities.GetTransformedImage(Source(), true)).GetPixel(2, 2);
            Assert.True(Math.Abs(grey.R - grey.G) <= 1 && Math.Abs(grey.G - grey.B) <= 1);
            Assert.InRange(grey.R, 70, 90);
            Assert.True(IsRed(Utlities.GetTransformedImage(Source(), false), 2, 2));

            // The print font keeps underline but drops bold; width 7 with "ABC" gives size 16.
            Font font = Utlities.GetPrintFont(new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold | FontStyle.Underline), 7, "ABC");
            Assert.Equal(16f, font.Size);
            Assert.Equal(FontStyle.Underline, font.Style);
        }

        /// <summary>
        /// At 45 degrees the box grows to 22 by 22 to hold the whole turned image, and -90 gives
        /// the same result as 270.
        /// </summary>
        [Theory]
        [InlineData(180f, 20, 10, 17, 7)]
        [InlineData(270f, 10, 20, 2, 17)]
        [InlineData(-90f, 10, 20, 2, 17)]
        [InlineData(45f, 22, 22, 7, 3)]
        public void RotationSizesTheBoxAndMovesTheCorner(float angle, int width, int height, int redX, int redY)
        {
            Bitmap turned = Utlities.RotateImage(Source(), angle);
            Assert.Equal(new Size(width, height), turned.Size);
            Assert.True(IsRed(turned, redX, redY));
        }

        [Fact]
        public void RotatingNothingThrows()
        {
            Assert.Throws<ArgumentNullException>(() => Utlities.RotateImage(null, 90f));
        }

        /// <summary>
        /// Size follows column width and text length without a simple ratio: width 10 with "ABC"
        /// gives 10 against 20 for width 12, and width 17 with "AB" drops to 10.
        /// </summary>
        [Theory]
        [InlineData(12, "ABC", 20)]
        [InlineData(16, "ABC", 20)]
        [InlineData(10, "ABC", 10)]
        [InlineData(7, "AB", 18)]
        [InlineData(12, "AB", 28)]
        [InlineData(16, "AB", 34)]
        [InlineData(24, "AB", 44)]
        [InlineData(17, "AB", 10)]
        public void PrintFontSizeFollowsColumnWidthAndTextLength(int columnWidth, string text, float size)
        {
            Font font = Utlities.GetPrintFont(new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Strikeout), columnWidth, text);
            Assert.Equal(size, font.Size);
            Assert.Equal(FontStyle.Strikeout, font.Style);
        }
    }
}
