/*
 * Keeps each user-facing message as a compile-time constant, so every window shows the same
 * wording. The series-data messages also state the input rules for a number series: start must be
 * below end, the step must fit within the range, and characters plus padding may total at most 9.
 */
namespace SollaDex.BLL
{
    /// <summary>
    /// The messages the program shows. The ones with {0} are formats.
    /// </summary>
    public static class MessageManager
    {
        public const string CONTENT_MIN_LENGTH = "The content must be at least {0} characters long.";
        public const string COLUMNTYPE_WIDTH_REQUIRED = "Please enter the width of the {0} column.";
        public const string MONTH_NAME_VALIDATE = "Please enter a month name such as Jan.";

        public const string SERIESDATA_CHARACTERS_REQUIRED = "Please enter the number of characters.";
        public const string SERIESDATA_STEPAMOUNT_REQUIRED = "Please enter the step amount.";
        public const string SERIESDATA_STARTAT_REQUIRED = "Please enter the number to start at.";
        public const string SERIESDATA_ENDAT_REQUIRED = "Please enter the number to end at.";
        public const string SERIESDATA_PADCHARACTERS_REQUIRED = "Please enter the number of padding characters.";
        public const string SERIESDATA_STARTAT_GREATER = "Start At must be less than End At.";
        /// <summary>
        /// Example: Start At 1 and End At 10 allow a step of at most 9.
        /// </summary>
        public const string SERIESDATA_STEPAMOUNT_GREATER = "The step amount must not be greater than End At less Start At.";
        public const string SERIESDATA_CHARACTERS_EXCEDED = "Characters and padding characters together may not be more than 9.";
        public const string SERIESDATA_LABEL_EMPTY = "The label has no character columns to hold the series.";
        /// <summary>
        /// Worded as a question, so it fits a yes/no prompt rather than a plain notice.
        /// </summary>
        public const string SERIESDATA_LABEL_CHRACTER_EXCEDED = "The series has more characters than the label has character columns, and the rest will be cut off. Do you want to continue?";
    }
}
