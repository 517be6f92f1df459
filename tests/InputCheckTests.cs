/*
 * Exercises the static input checks in Utlities: key-press filters that refuse a key by setting
 * Handled, width and month validators that return a flag and write their message into an
 * ErrorProvider, and a content validator that returns a message string. The expected messages are
 * built from MessageManager formats, so these tests follow any wording change there.
 */
using System;
using System.Windows.Forms;
using SollaDex.BLL;
using SollaDex.Data;
using Xunit;

namespace SollaDex.Tests
{
    public class InputCheckTests
    {
        /// <summary>
        /// Builds the event for one key, runs the filter on it and returns Handled; true means the
        /// filter swallowed the key, so it would never reach the text box.
        /// </summary>
        private static bool Refused(Action<KeyPressEventArgs> check, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            check(e);
            return e.Handled;
        }

        [Fact]
        public void ChecksLetGoodInputThroughAndMarkBadInput()
        {
            Assert.False(Refused(Utlities.NumbersInput, '7'));
            // Backspace must pass the numeric filter, or users could not erase digits.
            Assert.False(Refused(Utlities.NumbersInput, '\b'));
            Assert.True(Refused(Utlities.NumbersInput, 'a'));
            Assert.False(Refused(Utlities.AlphaNumericInput, 'Q'));
            Assert.True(Refused(Utlities.AlphaNumericInput, '-'));

            using (ErrorProvider errors = new ErrorProvider())
            using (ComboBox width = new ComboBox())
            using (TextBox month = new TextBox())
            {
                width.Text = "12";
                // A width of 12 passes. A width of 0 fails, and the message is formatted with the
                // barcode tooltip because the column name is "barcode".
                Assert.True(Utlities.ValidateWidth(width, errors, "text"));
                width.Text = "0";
                Assert.False(Utlities.ValidateWidth(width, errors, "barcode"));
                Assert.Equal(string.Format(MessageManager.COLUMNTYPE_WIDTH_REQUIRED, Utlities.TOOLTIP_BARCODE), errors.GetError(width));

                // An accepted month resets the control's error to an empty string. The two-letter
                // "Fe" is refused with MONTH_NAME_VALIDATE.
                Assert.True(Utlities.ValidateMonth("Feb", errors, month));
                Assert.Equal(string.Empty, errors.GetError(month));
                Assert.False(Utlities.ValidateMonth("Fe", errors, month));
                Assert.Equal(MessageManager.MONTH_NAME_VALIDATE, errors.GetError(month));
            }

            // For column type 5, "123" gets the minimum-length message formatted with 4, and
            // "1234" returns an empty string, which callers read as no error.
            ContentEntity barcode = new ContentEntity();
            barcode.ColumnTypeID = 5;
            barcode.Content = "123";
            Assert.Equal(string.Format(MessageManager.CONTENT_MIN_LENGTH, 4), Utlities.ValidateContent(barcode));
            barcode.Content = "1234";
            Assert.Equal(string.Empty, Utlities.ValidateContent(barcode));
        }

        [Fact]
        public void WidthMessageNamesOnlyTextAndBarcodeColumns()
        {
            using (ErrorProvider errors = new ErrorProvider())
            using (ComboBox width = new ComboBox())
            {
                // An empty box fails. For "text" the message names TOOLTIP_TITLETEXT, and for any
                // other name, here "image", it is formatted with an empty string. Non-numeric text
                // throws FormatException instead of returning false.
                Assert.False(Utlities.ValidateWidth(width, errors, "text"));
                Assert.Equal(string.Format(MessageManager.COLUMNTYPE_WIDTH_REQUIRED, Utlities.TOOLTIP_TITLETEXT), errors.GetError(width));
                Assert.False(Utlities.ValidateWidth(width, errors, "image"));
                Assert.Equal(string.Format(MessageManager.COLUMNTYPE_WIDTH_REQUIRED, string.Empty), errors.GetError(width));
                width.Text = "wide";
                Assert.Throws<FormatException>(() => Utlities.ValidateWidth(width, errors, "text"));
            }
        }
    }
}
