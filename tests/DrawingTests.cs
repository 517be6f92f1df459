/*
 * Tests Utlities' drawing helpers by painting into a bitmap and checking which pixels changed.
 * Draw clears the bitmap to a background colour, runs the drawing call and returns the image. Is
 * compares single pixels, and Ink and InkCount measure everything that is not white. PageSetup's
 * LeftOffset and PrintGuideLines are static settings read by the helpers, so the tests set them
 * before drawing, and one test switches guide lines off again afterwards.
 */
using System;
using System.Drawing;
using SollaDex.BLL;
using Xunit;

namespace SollaDex.Tests
{
    /// <summary>
    /// Draws into bitmaps and reads back where the ink landed.
    /// </summary>
    public class DrawingTests
    {
        /// <summary>
        /// One shared font keeps every text test at the same 10-point size.
        /// </summary>
        private static readonly Font font = new Font(FontFamily.GenericSansSerif, 10f);

        private static Bitmap Draw(Color background, Action<Graphics> draw)
        {
            // At 300 by 240 there is room around the 40 by 20 cells and the 200-wide text
            // rectangles, so ink drawn outside them is still caught.
            Bitmap bitmap = new Bitmap(300, 240);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(background);
                draw(g);
            }
            return bitmap;
        }

        private static bool Is(Bitmap bitmap, int x, int y, Color color)
        {
            // Compares ARGB values because Color equality also compares names, so a pixel read
            // back from GetPixel would never equal the named Color.White.
            return bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

        /// <summary>
        /// The smallest rectangle holding every pixel that is not white, or empty when there is none.
        /// </summary>
        private static Rectangle Ink(Bitmap bitmap)
        {
            // The box starts inverted so the first ink pixel sets all four edges; if right is
            // still -1 at the end, no ink was found.
            int left = bitmap.Width, top = bitmap.Height, right = -1, bottom = -1;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (!Is(bitmap, x, y, Color.White))
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x);
                        bottom = Math.Max(bottom, y);
                    }
                }
            }
            // FromLTRB treats right and bottom as exclusive, hence the + 1: ink only at (5, 10)
            // gives a 1 by 1 rectangle at (5, 10).
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        /// <summary>
        /// Counts non-white pixels, which measures how much was drawn rather than where it was
        /// drawn.
        /// </summary>
        private static int InkCount(Bitmap bitmap)
        {
            int count = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    count += Is(bitmap, x, y, Color.White) ? 0 : 1;
                }
            }
            return count;
        }

        [Fact]
        public void HelpersPaintWhereTheyAreTold()
        {
            Rectangle cell = new Rectangle(0, 0, 40, 20);
            // On a black background, the 10 by 4 box at angle 0 is expected to be white at the top
            // centre of the cell, while the bottom centre and the left side stay black.
            Bitmap box = Draw(Color.Black, g => Utlities.DrawCenterBox(g, cell, 10, 4, Utlities.ANGLE_0, false));
            Assert.True(Is(box, 20, 2, Color.White));
            Assert.True(Is(box, 20, 17, Color.Black));
            Assert.True(Is(box, 5, 2, Color.Black));

            // The border is expected to leave ink near both side edges and none in the middle.
            Bitmap border = Draw(Color.Black, g => Utlities.DrawBorder(g, cell, 4));
            Assert.True(Is(border, 1, 10, Color.White) && Is(border, 38, 10, Color.White));
            Assert.True(Is(border, 20, 10, Color.Black));

            // With LeftOffset 5, the line is expected to start at x 5 on the rectangle's top edge,
            // one pixel high and GetFirstSectionWidth + 1 pixels wide.
            PageSetup.LeftOffset = 5;
            Bitmap line = Draw(Color.White, g => Utlities.DrawLine(g, new Rectangle(0, 10, 300, 20)));
            Assert.Equal(new Rectangle(5, 10, Utlities.GetFirstSectionWidth() + 1, 1), Ink(line));

            PageSetup.PrintGuideLines = false;
            Bitmap fill = Draw(Color.White, g => Utlities.FillRectangle(g, cell, Color.Red));
            Assert.Equal(cell, Ink(fill));
            Assert.True(Is(fill, 20, 10, Color.Red));

            Rectangle page = new Rectangle(10, 10, 200, 60);
            // These checks only require text to stay inside its rectangle, not to sit at an exact
            // position.
            Assert.True(page.Contains(Ink(Draw(Color.White, g => Utlities.PrintText(g, Color.Black, page, font, "Title\nline", StringAlignment.Near, true)))));
            Assert.True(page.Contains(Ink(Draw(Color.White, g => Utlities.PrintCharacter(g, Color.Red, page, font, "A", StringAlignment.Center)))));
            Rectangle number = Ink(Draw(Color.White, g => Utlities.PrintPageNumber(g, 3)));
            // The page number is expected near the bottom left, covering (20, 205).
            Assert.True(number.Contains(20, 205) && number.Left > 10);
        }

        [Fact]
        public void CentreBoxMovesWithAngleAndMirror()
        {
            Rectangle cell = new Rectangle(0, 0, 40, 20);
            // Turned to 270 the box moves to the bottom centre, mirroring moves it back to the
            // top, and mirroring at 90 puts it at the bottom.
            Assert.True(Is(Draw(Color.Black, g => Utlities.DrawCenterBox(g, cell, 10, 4, Utlities.ANGLE_270, false)), 20, 17, Color.White));
            Assert.True(Is(Draw(Color.Black, g => Utlities.DrawCenterBox(g, cell, 10, 4, Utlities.ANGLE_270, true)), 20, 2, Color.White));
            Assert.True(Is(Draw(Color.Black, g => Utlities.DrawCenterBox(g, cell, 10, 4, Utlities.ANGLE_90, true)), 20, 17, Color.White));
        }

        [Fact]
        public void StripesContrastWithTheFillAndLeanWithTheAngle()
        {
            Rectangle cell = new Rectangle(0, 0, 40, 20);
            PageSetup.PrintGuideLines = false;
            Bitmap red = Draw(Color.White, g => Utlities.FillRectangle(g, cell, Color.Red, true, Utlities.ANGLE_0));
            Bitmap white = Draw(Color.Red, g => Utlities.FillRectangle(g, cell, Color.White, true, Utlities.ANGLE_270));
            // light and dark show that the stripes contrast with each fill. backward and forward
            // start true and stay true only if every pixel on the middle row matches its diagonal
            // neighbour one row down.
            bool light = false, dark = false, backward = true, forward = true;
            for (int x = 1; x < 39; x++)
            {
                light |= red.GetPixel(x, 10).G > 200;
                dark |= white.GetPixel(x, 10).R < 50;
                // A backward diagonal runs down to the left, a forward one down to the right.
                backward &= Is(red, x, 10, Color.Red) == Is(red, x - 1, 11, Color.Red);
                forward &= Is(white, x, 10, Color.White) == Is(white, x + 1, 11, Color.White);
            }
            Assert.True(light && dark && backward && forward);
        }

        [Fact]
        public void GuideLinesOutlineTheFillOnlyWhenTurnedOn()
        {
            Rectangle cell = new Rectangle(0, 0, 40, 20);
            PageSetup.PrintGuideLines = false;
            Bitmap plain = Draw(Color.White, g => Utlities.FillRectangle(g, cell, Color.Red, true, Utlities.ANGLE_0));
            PageSetup.PrintGuideLines = true;
            Bitmap outlined = Draw(Color.White, g => Utlities.FillRectangle(g, cell, Color.Red));
            PageSetup.PrintGuideLines = false;
            Assert.Equal(cell, Ink(plain));
            // Guide lines add one pixel to the right and below, because GDI+ DrawRectangle on the
            // cell's edges reaches x 40 and y 20.
            Assert.Equal(new Rectangle(0, 0, 41, 21), Ink(outlined));
            Assert.True(Is(outlined, 20, 20, Color.Black) && Is(outlined, 0, 10, Color.Black));
        }

        [Fact]
        public void HighlightMakesOnlyTheFirstLineBold()
        {
            Rectangle page = new Rectangle(0, 0, 200, 80);
            Bitmap plain = Draw(Color.White, g => Utlities.PrintText(g, Color.Black, page, font, "Title\nline", StringAlignment.Near, false));
            Bitmap bold = Draw(Color.White, g => Utlities.PrintText(g, Color.Black, page, font, "Title\nline", StringAlignment.Near, true));
            Bitmap titleOnly = Draw(Color.White, g => Utlities.PrintText(g, Color.Black, page, font, "Title", StringAlignment.Near, false));
            Bitmap titleBold = Draw(Color.White, g => Utlities.PrintText(g, Color.Black, page, font, "Title", StringAlignment.Near, true));

            // Bold applies to the first line only: the height is unchanged, and the ink left after
            // removing the title is the same in the plain and bold versions, so the second line is
            // drawn the same way in both.
            Assert.Equal(Ink(plain).Height, Ink(bold).Height);
            Assert.True(InkCount(titleBold) > InkCount(titleOnly));
            Assert.Equal(InkCount(plain) - InkCount(titleOnly), InkCount(bold) - InkCount(titleBold));
        }

        [Fact]
        public void TurnedTextStaysInItsRectangle()
        {
            Rectangle cell = new Rectangle(50, 50, 80, 80);
            Rectangle vertical = Ink(Draw(Color.White, g => Utlities.CenterVertText(g, Color.Black, cell, font, "Vertical")));
            Assert.True(vertical.Height > vertical.Width && cell.Contains(vertical));
            // The cell's vertical centre is 50 + 80 / 2 = 90, and the text's centre may be off by
            // up to 3 pixels.
            Assert.True(Math.Abs(vertical.Top + vertical.Height / 2 - 90) <= 3);
            Rectangle character = Ink(Draw(Color.White, g => Utlities.CenterVertCharacter(g, Color.Black, cell, font, "ABCD")));
            Assert.True(character.Height > character.Width && cell.Contains(character));

            Rectangle mirror = Ink(Draw(Color.White, g => Utlities.MirrorText(g, Color.Black, cell, font, "Mirror", StringAlignment.Center, Utlities.ANGLE_180, false)));
            // A top below 90 means the mirrored text lands in the lower half of the cell.
            Assert.True(cell.Contains(mirror) && mirror.Top > 90);
            Rectangle mirrorCharacter = Ink(Draw(Color.White, g => Utlities.MirrorCharacter(g, Color.Black, cell, font, "7", StringAlignment.Center)));
            Assert.True(Math.Abs(mirrorCharacter.Top + mirrorCharacter.Height / 2 - 90) <= 3);
        }
    }
}
