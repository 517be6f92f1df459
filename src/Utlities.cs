/*
 * Builds, parses and draws the parts of a Windows Forms label designer. It lays out half-scale
 * preview rows of label sections from the template and section list held in Master. It converts
 * the dash- and comma-separated strings that store fonts, colors and text effects to and from
 * drawing objects, and maps effect, alignment and character-type names to enums or display text.
 * Paging helpers turn row positions into label indexes at five labels per page, using
 * Master.pageIndex and the row counts of Master's tables. Printing helpers fill, hatch or border
 * boxes on a caller's Graphics, draw text sideways or upside down inside a saved and restored
 * graphics state, and rotate or recolor images, while layout sizes and two titles come from
 * appSettings with fixed fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SollaDex.Data;
using SollaDex.BLL;
using dbAutoTrack.BarcodeWriter;
using dbAutoTrack.BarcodeWriter.WinForm;
using System.Drawing;
using System.Configuration;

namespace SollaDex
{
    /// <summary>
    /// Every member is static and nothing is instance-specific, so callers use the class name
    /// directly; methods take their inputs from arguments, Master, PageSetup or the application
    /// config file.
    /// </summary>
    public class Utlities
    {

        #region Constant Variables

        /// <summary>
        /// Default colors and fonts for character, year and month columns. Each Font is created
        /// once when the class initializes and is shared by every user, so disposing one would
        /// break it for all of them.
        /// </summary>
        public static Color CHARACTER_DEFAULT_FORECOLOR = Color.Black;
        public static Color CHARACTER_DEFAULT_BACKCOLOR = Color.Silver;
        public static Font CHARACTER_DEFAULT_FONT = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        public static Color YEAR_DEFAULT_FORECOLOR = Color.Black;
        public static Color YEAR_DEFAULT_BACKCOLOR = Color.Yellow;
        public static Font YEAR_DEFAULT_FONT = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        public static Color MONTH_DEFAULT_FORECOLOR = Color.Black;
        public static Color MONTH_DEFAULT_BACKCOLOR = Color.Violet;
        public static Font MONTH_DEFAULT_FONT = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        public static Color COLOR_DEFAULT_BACKCOLOR = Color.Orange;
        public static Color TEXT_DEFAULT_BACKCOLOR = Color.White;

        /// <summary>
        /// Both values are read from appSettings once, when the class first initializes, so a
        /// config change after that is not seen. They are static fields rather than constants
        /// because their values come from config; ValidateWidth and GetCharacterType hand them out
        /// as display text.
        /// </summary>
        public static string TOOLTIP_TITLETEXT = GetIndexTitle();
        public static string TOOLTIP_COLOR = GetColorTitle();

        public const string UNDERSCORE_PRESENT = "Present";
        public const string UNDERSCORE_NONE = "None";
        public const string TOOLTIP_BARCODE = "BarCode";
        public const string TOOLTIP_IMAGE = "Image";
        public const string TOOLTIP_CHARCTER = "Characters";
        public const string TOOLTIP_YEAR = "Year Codes";
        public const string TOOLTIP_MONTH = "Month Codes";
        public const string TOOLTIP_BLANK = "Blank";
        public const string TOOLTIP_DALLAVIK = "Dallavik Farming Color";

        /// <summary>
        /// Width choices kept as strings for list controls. The millimetre list has eight entries
        /// because it adds "25mm", so an index into one list does not always point at the same
        /// width in the other.
        /// </summary>
        public static string[] CHARATER_COLUMN_WIDTH = new string[] { "7", "12", "16", "19", "24", "40", "50" };
        public static string[] CHARATER_COLUMN_WIDTH_MM = new string[] { "7mm", "12mm", "16mm", "19mm", "24mm", "25mm", "40mm", "50mm" };
        public static string[] COLUMN_WIDTH = new string[] { "40", "41", "42", "43", "44", "45", "46", "69", "70" };

        /// <summary>
        /// Angles in degrees. The drawing methods below compare against ANGLE_180 and rotate by
        /// ANGLE_180 or ANGLE_270.
        /// </summary>
        public const int ANGLE_0 = 0;
        public const int ANGLE_90 = 90;
        public const int ANGLE_180 = 180;
        public const int ANGLE_270 = 270;
        public const int ANGLE_360 = 360;
        public const float WIDTH_PIXELS = 2.5f;
        public const string CHARACTERS_ALL = "all";
        public const string CHARACTERS_SINGLE = "single";
        public const string CUSTOM_COLOR_PREFIX = "Custom ";
        public const string MESSAGE_ERROR = "Error";
        public const string MESSAGE_INFO = "Info";
        public const string MESSAGE_CONFIRMATION = "Confirmation";
        /// <summary>
        /// Default indexes into the width lists: 4 gives "24" in CHARATER_COLUMN_WIDTH and "24mm"
        /// in the millimetre list, and 2 gives "16" or "16mm".
        /// </summary>
        public const int DEFAULT_CHARATER_COLUMN_WIDTHINDEX = 4;
        public const int DEFAULT_YEAR_COLUMN_WIDTHINDEX = 2;
        public const int MIN_CHARACTER_COLUMN_WIDTH = 7;
        /// <summary>
        /// The list starts and ends with a comma so that ValidateMonth can search for ",xxx," and
        /// match only whole abbreviations. For example "Jan" becomes ",jan," and is found, while
        /// "an" becomes ",an," and is not; empty input becomes ",," and is also not found.
        /// </summary>
        public const string MONTH_LIST = ",jan,feb,mar,apr,may,jun,jul,aug,sep,oct,nov,dec,";        
        /// <summary>
        /// Index 0 of COLUMN_WIDTH is "40", which is the same value as MIN_COLUMN_WIDTH.
        /// </summary>
        public const int DEFAULT_COLUMN_WIDTHINDEX = 0;
        public const int MIN_COLUMN_WIDTH = 40;

        public const int MIN_IMAGE_WIDTH = 10;
        public const int INDEX_DEFAULT_WIDTH = 70;
        public const int INDEX_AUS_WIDTH = 84;
               
        public static Color DEFAULT_PREVIEW_LABEL_COLOR = Color.Blue;
        public const int DEFAULT_PREVIEW_LABEL_HEIGHT = 50;
        public const int DEFAULT_PREVIEW_LABEL_WIDTH = 20;
        public const int DEFAULT_PREVIEW_LABEL_PADDING = 5;
        public const string DEFAULT_PREVIEW_LABEL_CHARACTER = "!";

        /// <summary>
        /// Number of label rows per page. GetLabelIndex and GetPageCount both multiply or divide by
        /// it, so changing it shifts every computed label index.
        /// </summary>
        public const int PAGE_SIZE = 5;
        public const int DEFAULT_WINDOW_HEIGHT = 494;
        public const string MILLIMETER_TEXT = "mm";

        public static Color BLANK_LABEL_COLOR = Color.White;

        public static string[] TEXT_ALIGNMENT = new string[] { "Left", "Centre", "Right" };
        public const int DEFAULT_ALIGNMENT_INDEX = 0;
        /// <summary>
        /// Style strings are stored as dash-separated fields, and the comma splits values inside
        /// one field. In "family-Bold,Underline-10" the dash gives family, style list and size, and
        /// the comma splits the style list; RGB colors use the comma alone.
        /// </summary>
        public static char[] SEPERATOR_CHAR = new char[] { '-' };
        public const string SEPERATOR_STRING = "-";
        public static char[] SEPERATOR_CHAR_COLOR = new char[] { ',' };
        public const string SEPERATOR_STRING_COLOR = ",";

        public static string[] PADDING_POSITION = new string[] { "Left", "Right" };
        public const int DEFAULT_PADDING_POSITION_INDEX = 0;

        public const bool DALLAVIK_FARMING_PALLLET = false;

        #endregion
        #region Load Methods

        /// <summary>
        /// Builds count rows of preview panels, each holding one label per section, at half the
        /// template's size. Each label's left edge is the sum of the widths before it plus
        /// sectionIndex * HorizantalPadding / 2. For sections 100 and 60 wide with padding 10: the
        /// first label is 50 wide at left 0, the second is 30 wide at left 50 + 5 = 55, and the row
        /// is 80 + 5 = 85 wide.
        /// </summary>
        public static void LoadLabelPreviewTemplate(Control parent, int count, ContextMenuStrip cmsMenu, bool borderStyle)
        {
            LabelEntity template = Master.Label_Template;
            IList<LabelSectionEntity> sectionList = Master.Label_SectionList;            
            int columnLeft = 0;
            int sectionIndex = 0;

            int secLeft = 0; 
            int secTop = 0; 
            for (int i = 0; i < count; i++)
            {
                // These counters reset for every row so that each row starts at the left edge;
                // secTop alone carries over and stacks the rows.
                sectionIndex = 0;
                columnLeft = 0;
                secLeft = 0;
                
                Panel groupPanel = new Panel();
                // The row index stored as the panel name is what GetLabelIndex(Control) later
                // parses from a section's Parent.Name, so the name must stay numeric.
                groupPanel.Name = i.ToString();

                foreach (LabelSectionEntity sectionEntity in sectionList)
                {
                    Label sectionLabel = new System.Windows.Forms.Label();
                    sectionLabel.Name = "Section" + sectionIndex;
                    sectionLabel.Width = sectionEntity.Width / 2;
                    sectionLabel.Height = template.Height / 2;
                    SetLabelCommonProperties(sectionLabel, borderStyle);

                    // The multiplication runs before the division, so with padding 5 the offsets
                    // are 0, 2 and 5 rather than steps of 2.
                    secLeft = sectionIndex * template.HorizantalPadding/2;

                    sectionLabel.Left = columnLeft + secLeft;
                    columnLeft += sectionLabel.Width;

                    // An effect value not listed here keeps the light blue background from
                    // SetLabelCommonProperties and gets no context menu; Blank sections are white
                    // and also get no menu.
                    switch (sectionEntity.SectionEffectID)
                    {
                        case (int)Enum_SectionEffect.Blank:
                            sectionLabel.BackColor = Color.White;                         
                            break;
                        case (int)Enum_SectionEffect.MirrorCharacter:
                            sectionLabel.ContextMenuStrip = cmsMenu;                                                        
                            System.Windows.Forms.Label mirrorLabel = new System.Windows.Forms.Label();
                            SetLabelCommonProperties(mirrorLabel, borderStyle);
                            // LoadLabelMirrorSection copies the name "SectionN" to the mirror
                            // before the prefix below is added, so the pair ends up named
                            // "SectionN" for the copy and "MirrorSectionN" for the main label.
                            LoadLabelMirrorSection(sectionLabel, mirrorLabel, cmsMenu, false);
                            sectionLabel.Name = "Mirror" + sectionLabel.Name;
                            groupPanel.Controls.Add(mirrorLabel);
                            break;
                        case (int)Enum_SectionEffect.MirrorText:
                            sectionLabel.ContextMenuStrip = cmsMenu;                           
                            MirrorLabel mirrorTextLabel = new MirrorLabel();
                            SetLabelCommonProperties(mirrorTextLabel, borderStyle);
                            // The true flag swaps the halves, so for mirror text the copy sits on
                            // top and the main label below.
                            LoadLabelMirrorSection(sectionLabel, mirrorTextLabel, cmsMenu, true);                            
                            sectionLabel.Name = "Mirror" + sectionLabel.Name;
                            groupPanel.Controls.Add(mirrorTextLabel);
                            break;
                        case (int)Enum_SectionEffect.PlainText:
                            sectionLabel.ContextMenuStrip = cmsMenu;
                            break;
                    }

                    groupPanel.Controls.Add(sectionLabel);
                    sectionIndex++;
                }

                // secLeft still holds the last section's padding offset, so the row width includes
                // the padding. An empty section list leaves both values at 0 and gives a
                // zero-width row.
                groupPanel.Width = columnLeft + secLeft;
                groupPanel.Height = template.Height / 2;

                groupPanel.Top = secTop;
                // Each row moves the next one down by half the height plus half the vertical
                // padding. For height 64 and padding 10 that is 32 + 5 = 37, so three rows end
                // with secTop at 111.
                secTop += template.Height / 2 + template.VerticalPadding/2;
                
                // Every row is built from the same section list and so has the same width; the
                // last assignment sets the parent's width.
                parent.Width = groupPanel.Width;
                parent.Controls.Add(groupPanel);
            }

            // The height includes the padding step after the last row; a count of 0 gives height
            // 0.
            parent.Height = secTop;

        } 

        /// <summary>
        /// Splits one preview label into two stacked halves of equal width, with the copy placed
        /// directly under the original. The original's height is halved before the copy's Top is
        /// computed, so the copy starts exactly where the shortened original ends. With an odd
        /// height such as 33, both halves become 16.
        /// </summary>
        public static void LoadLabelMirrorSection(Label label, Label mirrorLabel, ContextMenuStrip cmsMenu, bool swapHalves)
        {
            mirrorLabel.Name = label.Name;
            mirrorLabel.Width = label.Width;
            mirrorLabel.Height = label.Height / 2;
            
            label.Height = label.Height / 2;

            // The text is copied only once here; later changes to either label are not carried
            // over to the other.
            mirrorLabel.Text = label.Text;

            mirrorLabel.Top = label.Top + label.Height;            
            mirrorLabel.Left = label.Left;
            mirrorLabel.AutoSize = label.AutoSize;
            mirrorLabel.BackColor = label.BackColor;
            mirrorLabel.ContextMenuStrip = cmsMenu;

            // Swapping the Top values moves the original into the lower half and the copy into the
            // upper half.
            if (swapHalves)
            {
                int labelTop = label.Top;
                label.Top = mirrorLabel.Top;
                mirrorLabel.Top = labelTop;
            }  
        }

        /// <summary>
        /// Gives a preview label a fixed size, a light blue background and centred text. A border
        /// is only added when asked for and is never removed here.
        /// </summary>
        public static void SetLabelCommonProperties(Label label, bool borderStyle)
        {
            label.AutoSize = false;
            label.BackColor = Color.FromArgb(128, 191, 244);
            label.TextAlign = ContentAlignment.MiddleCenter;
            if (borderStyle)
            {
                label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        #endregion        
        #region Section Methods

        /// <summary>
        /// The match is case-insensitive, and any name not listed falls back to Blank. A null
        /// argument throws from ToLower.
        /// </summary>
        public static Enum_SectionEffect GetColumnEffectId(string columnEffect)
        {
            Enum_SectionEffect effect = Enum_SectionEffect.Blank;
            switch (columnEffect.ToLower())
            {
                case "plain text":
                    effect = Enum_SectionEffect.PlainText;
                    break;
                case "mirror text":
                    effect = Enum_SectionEffect.MirrorText;
                    break;
                case "mirror character":
                    effect = Enum_SectionEffect.MirrorCharacter;
                    break;
                case "blank":
                    effect = Enum_SectionEffect.Blank;
                    break;                
            }
            return effect;           
        }

        #endregion

        #region Get Effect Methods

        /// <summary>
        /// Builds a font string in the "family-styles-size" form that GetFont parses, always bold,
        /// at size 10. With underline true it ends in "-Bold,Underline-10", otherwise in
        /// "-Bold-10".
        /// </summary>
        public static string GetFontStyle(bool underline)
        {
            StringBuilder strFont = new StringBuilder();
            strFont.Append("Microsoft Sans Serif-");
            if (underline)
            {
                strFont.AppendFormat("Bold,Underline-");
            }
            else
            {
                strFont.AppendFormat("Bold-");
            }
            strFont.Append("10");

            return strFont.ToString();
        }

        /// <summary>
        /// Same as the overload above, but the size field is taken from the argument, so underline
        /// false with size 12 ends in "-Bold-12".
        /// </summary>
        public static string GetFontStyle(bool underline, int size)
        {
            StringBuilder strFont = new StringBuilder();
            strFont.Append("Microsoft Sans Serif-");
            if (underline)
            {
                strFont.AppendFormat("Bold,Underline-");
            }
            else
            {
                strFont.AppendFormat("Bold-");
            }
            strFont.Append(size.ToString());

            return strFont.ToString();
        }

        /// <summary>
        /// Parses a "family-styles-size" string. A string with fewer than three dash fields falls
        /// back to an 8 point regular font, and any fields after the third are ignored. A family
        /// name that itself contains a dash would shift the fields.
        /// </summary>
        public static Font GetFont(string fontStyle)
        {
            string[] arrStyle = fontStyle.Split(SEPERATOR_CHAR);
            if (arrStyle.Length > 2)
            {
                
                FontStyle fStyle = FontStyle.Regular;

                // Each comma-separated style name is ORed into the result, and names it doesn't
                // know are skipped. Regular is zero, so it changes nothing; Trim lets "Bold,
                // Underline" parse the same as "Bold,Underline".
                foreach (string style in arrStyle[1].Split(SEPERATOR_CHAR_COLOR))
                {
                    switch(style.Trim())                    
                    {
                        case "Bold":
                            fStyle |= FontStyle.Bold;
                            break;
                        case "Italic":
                            fStyle |= FontStyle.Italic;
                            break;
                        case "Regular":
                            fStyle |= FontStyle.Regular;
                            break;
                        case "Strikeout":
                            fStyle |= FontStyle.Strikeout;
                            break;
                        case "Underline":
                            fStyle |= FontStyle.Underline;
                            break;
                    }
                }

                // float.Parse uses the current culture, so the size must be written in that
                // culture's number format. FontFamily throws ArgumentException when the family is
                // not installed.
                return new Font(new FontFamily(arrStyle[0]), float.Parse(arrStyle[2]), fStyle);
            }
            else
            {
                return new Font(new FontFamily("Microsoft Sans Serif"), 8f, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Writes a color as "R,G,B", so orange becomes "255,165,0". Alpha is dropped, and
        /// GetColor(string) turns the text back into an opaque color.
        /// </summary>
        public static string GetColor(Color color)
        {
            StringBuilder strColor = new StringBuilder();
            strColor.AppendFormat("{0}{1}", color.R, SEPERATOR_STRING_COLOR);
            strColor.AppendFormat("{0}{1}", color.G, SEPERATOR_STRING_COLOR);
            strColor.AppendFormat("{0}", color.B);
            return strColor.ToString();
        }

        /// <summary>
        /// Needs at least three comma-separated integers and ignores any more. Fewer fields throw
        /// IndexOutOfRangeException, non-numbers throw FormatException, and values outside 0-255
        /// make FromArgb throw.
        /// </summary>
        public static Color GetColor(string rgb)
        {
            string[] arrColor = rgb.Split(SEPERATOR_CHAR_COLOR);
            return Color.FromArgb(Convert.ToInt32(arrColor[0]), Convert.ToInt32(arrColor[1]), Convert.ToInt32(arrColor[2]));
        }

        /// <summary>
        /// The styles array is indexed by the enum's numeric value. When that field is missing, the
        /// background color defaults to black and every other color to white.
        /// </summary>
        public static Color GetTitleColor(string[] styles, Enum_TitleTextEffect effect)
        {
            if (styles.Length > (int)effect)
            {
                return GetColor(styles[(int)effect]);
            }
            else if (effect.Equals(Enum_TitleTextEffect.BackgroundColor))
            {
                return System.Drawing.Color.Black;
            }
            else
            {
                return System.Drawing.Color.White;
            }    
        }
       
        /// <summary>
        /// Returns a new barcode control with bar height 5, no border, margins of 1 and the code
        /// text shown beneath the bars.
        /// </summary>
        public static BarcodeWinControl CreateBarcode()
        {            
            
            BarcodeWinControl objBarcode = new BarcodeWinControl();
            objBarcode.BarHeight = 5f;
            objBarcode.BorderStyle = dbAutoTrack.BarcodeWriter.BorderStyle.None;
            objBarcode.BorderColor = System.Drawing.Color.White;
            objBarcode.BottomMargin = 1f;
            objBarcode.LeftMargin = 1f;
            objBarcode.TopMargin = 1f;
            objBarcode.RightMargin = 1f;
            objBarcode.CodeTextVisible = true;

            return objBarcode;
        }

        /// <summary>
        /// The match is exact and case-sensitive, so only "Code128" selects Code128; "code128" and
        /// any other text give Code39.
        /// </summary>
        public static BarCodeType GetBarcodeType(string barcodeType)
        {
            BarCodeType barType = BarCodeType.Code39;
            
            switch (barcodeType)
            {
                case "Code128":
                    barType = BarCodeType.Code128;
                    break;
            }

            return barType;
        }

        /// <summary>
        /// Reads the MirrorEffects field of a dash-separated effect string and compares it to
        /// "true" without regard to case. A missing field or any other text returns false, so
        /// unlike GetTitleTextEffect this never throws on bad text.
        /// </summary>
        public static bool IsMirrorLabel(string texteffect) 
        {
            
            string[] labelEffects = texteffect.Split(SEPERATOR_CHAR);
            if (labelEffects.Length > (int)Enum_TitleTextEffect.MirrorEffects)
            {
                if (labelEffects[(int)Enum_TitleTextEffect.MirrorEffects].ToLower().Equals("true"))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Text and barcode columns get a minimum of 40; characters, color, image and unknown types
        /// get 1. The type name is matched without regard to case.
        /// </summary>
        public static int GetDefaultMinWidth(string columnType)
        {
            int minWidth = 1;

            switch (columnType.ToLower())
            {
                case "text":
                    minWidth = Utlities.MIN_COLUMN_WIDTH;
                    break;
                case "characters":
                    minWidth = 1;
                    break;
                case "color":
                    minWidth = 1;
                    break;
                case "image":
                    minWidth = 1;
                    break;
                case "barcode":
                    minWidth = Utlities.MIN_COLUMN_WIDTH;
                    break;
            }

            return minWidth;
        }

        /// <summary>
        /// Only a null check, so a non-null but empty import still counts as imported.
        /// </summary>
        public static bool IsDataImported()
        {
            if (Master.ImportedData != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the section column row with the given section id and index; when there are
        /// several matches the first one is used. When nothing matches, it returns Undefined.
        /// </summary>
        public static Enum_CharacterType GetSelectedCharacterType(string sectionId, int columnIndex)
        {
            DataRow[] drSelectedColumns = Master.Section_Columns.Select(string.Format("Sectionid='{0}' and index = '{1}'", sectionId, columnIndex));
            if (drSelectedColumns.Length > 0)
            {
                return (Enum_CharacterType)Convert.ToInt32(drSelectedColumns[0]["charactertypeid"]);              
            }

            return Enum_CharacterType.Undefined;
        }
       
        /// <summary>
        /// Returns an empty string when the content is at least as long as the column type's
        /// MinContentWidth, and a formatted message otherwise. With a minimum of 3, "AB" returns
        /// the message filled with 3.
        /// </summary>
        public static string ValidateContent(ContentEntity contentEntity) 
        {
            string message = string.Empty;
            ColumnTypeEntity columnType = DataSourceManager.GetColumnType(contentEntity.ColumnTypeID);

            if (contentEntity.Content.Length < columnType.MinContentWidth)
            {                
                return string.Format(MessageManager.CONTENT_MIN_LENGTH, columnType.MinContentWidth);
            }
            
            return message;
        }

        /// <summary>
        /// Key press filter that lets only the ASCII digits and backspace through. Backspace has to
        /// be allowed or the user could not delete; Handled = true swallows every other key,
        /// including minus and the decimal point.
        /// </summary>
        public static void NumbersInput(KeyPressEventArgs e)
        {
            if ("0123456789\b".Contains(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
           
        }

        /// <summary>
        /// Lets through only ASCII letters, ASCII digits and backspace, so spaces, punctuation and
        /// accented letters are swallowed.
        /// </summary>
        public static void AlphaNumericInput(KeyPressEventArgs e)
        {
            if ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\b".Contains(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;

        }

        public static int GetLabelIndex(int rowIndex) 
        {
            // Converts a row on the current page to an overall label index: on page 2, row 3 gives
            // 5 * 2 + 3 = 13.
            return Utlities.PAGE_SIZE * Master.pageIndex + rowIndex;
        }

        public static int GetLabelIndex(int pageIndex, int rowIndex)
        {
            return Utlities.PAGE_SIZE * pageIndex + rowIndex;
        }

        /// <summary>
        /// The parent panel's Name is the row number set in LoadLabelPreviewTemplate. A section in
        /// panel "4" on page 1 gives 5 * 1 + 4 = 9; a parent name that isn't a number throws
        /// FormatException.
        /// </summary>
        public static int GetLabelIndex(Control section) 
        {
            return Utlities.PAGE_SIZE * Master.pageIndex + Convert.ToInt32(section.Parent.Name);
        }

        /// <summary>
        /// Counts label slots across all pages, so partly filled last pages are rounded up: 12
        /// labels make 3 pages and 15 slots.
        /// </summary>
        public static int GetLabelCount()
        {
            return GetPageCount() * Utlities.PAGE_SIZE;
        }
        public static int GetPageCount()
        {
            // Label_Data holds one row per column of each label, so dividing by the number of
            // section columns counts labels, and the integer division drops any partial label.
            // When there is no data or there are no columns, it returns 1.
            if (Master.Label_Data != null && Master.Label_Data.Rows.Count > 0 && Master.Section_Columns.Rows.Count > 0)
            {
                // With fewer data rows than columns this is 0, and the method then returns 0 pages
                // rather than 1.
                int totalRowCount = Master.Label_Data.Rows.Count / Master.Section_Columns.Rows.Count ;
                
                int pageCount = totalRowCount / Utlities.PAGE_SIZE ;
                int pageRemainder = totalRowCount % Utlities.PAGE_SIZE;

                // CompareTo reduces the remainder to its sign, 0 or 1, because the counts are
                // never negative. A page is added when that sign equals CompareResult.Greater;
                // with 12 labels, pageCount starts at 2 and the remainder of 2 decides the third
                // page.
                pageRemainder = pageRemainder.CompareTo(0);
                if (pageRemainder.Equals((int)CompareResult.Greater))
                {
                    pageCount = pageCount + 1;
                }

                return pageCount;
            }

            return 1;
        }
        /// <summary>
        /// Same page calculation, but with the column count passed in instead of the row count of
        /// Section_Columns; a count of zero or less returns 1.
        /// </summary>
        public static int GetPageCount(int columncount)
        {
            if (Master.Label_Data != null && Master.Label_Data.Rows.Count > 0 && columncount > 0 )
            {
                int totalRowCount = Master.Label_Data.Rows.Count / columncount;

                int pageCount = totalRowCount / Utlities.PAGE_SIZE;
                int pageRemainder = totalRowCount % Utlities.PAGE_SIZE;

                pageRemainder = pageRemainder.CompareTo(0);
                if (pageRemainder.Equals((int)CompareResult.Greater))
                {
                    pageCount = pageCount + 1;
                }

                return pageCount;
            }

            return 1;
        }
        #endregion

        #region Validate Methods

        /// <summary>
        /// Doubles each apostrophe, which is how a quote is escaped inside a quoted literal in
        /// DataTable filter and SQL text; "it's" becomes "it''s".
        /// </summary>
        public static string ReplaceSpecialChars(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Reads a boolean flag from the styles array at the enum's index. A missing field gives
        /// false. Convert.ToBoolean accepts "True" or "false" in any case, but other text throws
        /// FormatException.
        /// </summary>
        public static bool GetCharacterEffect(string[] styles, Enum_CharacterEffect effect)
        {
            if (styles.Length > (int)effect)
            {
                return Convert.ToBoolean(styles[(int)effect]);
            }

            return false;
        }

        /// <summary>
        /// Works the same way as GetCharacterEffect, but the field is chosen by a title text
        /// effect.
        /// </summary>
        public static bool GetTitleTextEffect(string[] styles, Enum_TitleTextEffect effect)
        {
            if (styles.Length > (int)effect)
            {
                return Convert.ToBoolean(styles[(int)effect]);
            }

            return false;
        }

        /// <summary>
        /// Matches the TEXT_ALIGNMENT names ("Left", "Centre", "Right") without regard to case and
        /// always returns a top-row alignment. A missing field or an unknown name gives TopLeft.
        /// </summary>
        public static ContentAlignment GetTitleTextAlignment(string[] styles, Enum_TitleTextEffect effect)
        {
            ContentAlignment alignment = ContentAlignment.TopLeft;
            if (styles.Length > (int)effect)
            {
                switch (styles[(int)effect].ToLower())
                {
                    case "left":
                        alignment = ContentAlignment.TopLeft;
                        break;
                    case "centre":
                        alignment = ContentAlignment.TopCenter;
                        break;
                    case "right":
                        alignment = ContentAlignment.TopRight;
                        break;
                }
            }

            return alignment;
        }

        /// <summary>
        /// Keeps only the horizontal part of a ContentAlignment: left becomes Near, centre becomes
        /// Center, right becomes Far, and the vertical position is dropped. A value not listed
        /// gives Center.
        /// </summary>
        public static StringAlignment GetStringAlignment(ContentAlignment contentAlignment)
        {
            StringAlignment alignment = StringAlignment.Center;
            switch (contentAlignment)
            {
                case ContentAlignment.BottomCenter:
                    alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomRight:
                    alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleCenter:
                    alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleLeft:
                    alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleRight:
                    alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.TopCenter:
                    alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopLeft:
                    alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    alignment = StringAlignment.Far;
                    break;
            }
            return alignment;
        }

        /// <summary>
        /// Swaps left and right for text that is drawn rotated 180 degrees. Left and right values
        /// from any row become TopRight and TopLeft, bottom and middle centre become MiddleCenter,
        /// and TopCenter stays as it is. A value not listed gives TopLeft.
        /// </summary>
        public static ContentAlignment GetMirrorTitleTextAlignment(ContentAlignment contentAlignment)
        {
            ContentAlignment alignment = ContentAlignment.TopLeft;
            switch (contentAlignment)
            {
                case ContentAlignment.BottomCenter:
                    alignment = ContentAlignment.MiddleCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    alignment = ContentAlignment.TopRight;
                    break;
                case ContentAlignment.BottomRight:
                    alignment = ContentAlignment.TopLeft;
                    break;
                case ContentAlignment.MiddleCenter:
                    alignment = ContentAlignment.MiddleCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    alignment = ContentAlignment.TopRight;
                    break;
                case ContentAlignment.MiddleRight:
                    alignment = ContentAlignment.TopLeft;
                    break;
                case ContentAlignment.TopCenter:
                    alignment = ContentAlignment.TopCenter;
                    break;
                case ContentAlignment.TopLeft:
                    alignment = ContentAlignment.TopRight;
                    break;
                case ContentAlignment.TopRight:
                    alignment = ContentAlignment.TopLeft;
                    break;
            }              
            return alignment;
        }

        /// <summary>
        /// Removes every "mm" in the text, so "24mm" becomes "24"; text without "mm" comes back
        /// unchanged.
        /// </summary>
        public static string GetWidth(string mmwidth)
        {
            return mmwidth.Replace(MILLIMETER_TEXT, "");
        }

        /// <summary>
        /// Maps a character type to its tooltip text. The color type uses the title read from
        /// config, and any other type gives an empty string.
        /// </summary>
        public static string GetCharacterType(Enum_CharacterType characterType)
        {
            string characterTypeText = string.Empty;
            switch (characterType)
            {
                case Enum_CharacterType.GenaricCharacter:
                    characterTypeText = TOOLTIP_CHARCTER  ;
                    break;
                case Enum_CharacterType.MonthCode:
                    characterTypeText = TOOLTIP_MONTH ;
                    break;
                case Enum_CharacterType.YearCode:
                    characterTypeText = TOOLTIP_YEAR;
                    break;
                case Enum_CharacterType.ColorCode:
                    characterTypeText = TOOLTIP_COLOR;
                    break;
                case Enum_CharacterType.DallavikFarmingColor:
                    characterTypeText = TOOLTIP_DALLAVIK;
                    break;
            }
            return characterTypeText;
        }

        /// <summary>
        /// Only the generic, month and year types have a name; every other type gives an empty
        /// string.
        /// </summary>
        public static string GetCharacterTypeName(Enum_CharacterType characterType)
        {
            string characterTypeText = string.Empty;
            switch (characterType)
            {
                case Enum_CharacterType.GenaricCharacter:
                    characterTypeText = "Character";
                    break;
                case Enum_CharacterType.MonthCode:
                    characterTypeText = "Month";
                    break;
                case Enum_CharacterType.YearCode:
                    characterTypeText = "Year";
                    break;
            }
            return characterTypeText;
        }

        /// <summary>
        /// The width is invalid when the combo box text is empty or converts to 0. Text that is not
        /// a number throws FormatException instead of being flagged, and negative numbers pass.
        /// </summary>
        public static bool ValidateWidth(ComboBox cb, ErrorProvider epMessage, string columnType)
        {
            bool isInvalid = false;
            if (cb.Text.Length.Equals(0))
            {
                isInvalid = true;
            }
            else if (Convert.ToInt32(cb.Text).Equals(0))
            {
                isInvalid = true;

            }
            if (isInvalid)
            {
                string columnTypeText = string.Empty;
                // These comparisons are case-sensitive, unlike GetDefaultMinWidth. For other
                // column types the message gets an empty type name.
                if (columnType.Equals("text"))
                {                    
                    columnTypeText = TOOLTIP_TITLETEXT;
                }
                else if (columnType.Equals("barcode"))
                {
                    columnTypeText = TOOLTIP_BARCODE;
                }
                epMessage.SetError(cb, string.Format(MessageManager.COLUMNTYPE_WIDTH_REQUIRED, columnTypeText));
                return false;
            }


            return true;
        }

        /// <summary>
        /// Accepts only the three-letter abbreviations from MONTH_LIST, in any case. Full names
        /// such as "January" and empty input set the error and return false.
        /// </summary>
        public static bool ValidateMonth(string month, ErrorProvider epMessage, Control control)
        {
            if (!MONTH_LIST.Contains("," + month.ToLower() + ","))
            {
                epMessage.SetError(control, MessageManager.MONTH_NAME_VALIDATE);
                return false;
            }

            return true;
        }

        #endregion

        #region Label Printing Methods

        /// <summary>
        /// Only builds and returns a Rectangle; nothing is drawn.
        /// </summary>
        public static Rectangle DrawRectangle(int x, int y, int width, int height)
        {
            return new Rectangle(x, y, width, height);
        }
        /// <summary>
        /// Draws a white box of the given size, centred horizontally in the rectangle and set
        /// against its top or bottom edge. Above 180 degrees the box sits at the bottom and mirror
        /// moves it to the top; at 180 or below it is the reverse. For Y 10, height 30, box height
        /// 2 and angle 270 without mirror, top = 10 + 30 - 2 = 38.
        /// </summary>
        public static void DrawCenterBox(Graphics g, Rectangle rectangle, int width, int height, int angle, bool mirror)
        {
            float top = 0;
            if (angle > ANGLE_180)
            {
                top = rectangle.Y + rectangle.Height - height;
                if (mirror)
                {
                    top = rectangle.Y;
                }
            }
            else
            {
                top = rectangle.Y;
                if (mirror)
                {
                    top = rectangle.Y + rectangle.Height - height;
                }

            }
            Pen p = new Pen(Color.White, .1f);
            // Integer halves are used: a rectangle 65 wide and a box 4 wide give an offset of 32 -
            // 2 = 30.
            g.DrawRectangle(p, rectangle.X + rectangle.Width / 2 - width / 2, top, width, height);

            Brush brush = new SolidBrush(Color.White);
            g.FillRectangle(brush, rectangle.X + rectangle.Width / 2 - width / 2, top, width, height);
            p.Dispose();
            brush.Dispose();

        }
        /// <summary>
        /// Paints white strips of the given width along the left and right edges over the full
        /// height; the top and bottom edges are left as they are. For X 0, width 214 and border 4,
        /// the strips start at x 0 and x 210.
        /// </summary>
        public static void DrawBorder(Graphics g, Rectangle rectangle, int width)
        {
            Pen p = new Pen(Color.White, .1f);
            Brush brush = new SolidBrush(Color.White);

            Rectangle leftStrip = new Rectangle(rectangle.X, rectangle.Y, width, rectangle.Height);
            g.DrawRectangle(p, leftStrip);
            g.FillRectangle(brush, leftStrip);

            Rectangle rightStrip = new Rectangle(rectangle.X + rectangle.Width - width, rectangle.Y, width, rectangle.Height);
            g.DrawRectangle(p, rightStrip);
            g.FillRectangle(brush, rightStrip);
            p.Dispose();
            brush.Dispose();


        }
        /// <summary>
        /// Draws a thin black line at r.Y from PageSetup.LeftOffset across the first section width
        /// from config (214 when not set). The X and Width of r are not used.
        /// </summary>
        public static void DrawLine(Graphics g, Rectangle r)
        {            
            Pen pen = new Pen(Color.Black, .1f);
            g.DrawLine(pen, PageSetup.LeftOffset, r.Y, PageSetup.LeftOffset + GetFirstSectionWidth(), r.Y);
            pen.Dispose();
        }
        /// <summary>
        /// With striped set, the solid brush is replaced by a diagonal hatch over the base color.
        /// The stripes are white, or black when the base color is white, so they stay visible;
        /// comparing ToArgb values lets a named white and an ARGB white match.
        /// </summary>
        public static void FillRectangle(Graphics g, Rectangle r, Color color, bool striped, int angle)
        {
            Brush brush = new SolidBrush(color);

            if (striped)
            {
                Color stripedcolor = Color.White;
                if (color.ToArgb().Equals(stripedcolor.ToArgb()))
                {
                    stripedcolor = Color.Black;
                }
                System.Drawing.Drawing2D.HatchStyle hatch = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;

                // Angles up to 180 degrees use backward diagonals, and larger angles use forward
                // diagonals.
                if (angle <= ANGLE_180)
                {
                    hatch = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
                }
                // The first solid brush is disposed before being replaced, because only the final
                // brush is disposed at the end.
                brush.Dispose();
                brush = new System.Drawing.Drawing2D.HatchBrush(hatch, stripedcolor, color);                 
            }

            Pen p = new Pen(Color.Black, .01f);
            g.FillRectangle(brush, r);
            // The thin black outline is only drawn when PageSetup asks for guide lines.
            if (PageSetup.PrintGuideLines)
            {
                g.DrawRectangle(p, r);
            }            
            brush.Dispose();
            p.Dispose();
        }    
        
        /// <summary>
        /// Solid-fill version of the method above, with the same optional guide-line outline.
        /// </summary>
        public static void FillRectangle(Graphics g, Rectangle r, Color color)
        {
            Brush brush = new SolidBrush(color);            
            Pen p = new Pen(Color.Black, .01f);
            g.FillRectangle(brush, r);
            if (PageSetup.PrintGuideLines)
            {
                g.DrawRectangle(p, r);
            }
            brush.Dispose();
            p.Dispose();
        }

        public static void PrintCharacter(Graphics g, Color color, Rectangle r, Font f, string str, StringAlignment alignment)
        {
            // Saving and then resetting the transform means a rotation set by the caller does not
            // affect this text; Restore puts the caller's state back afterwards.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();
            StringFormat sf = new StringFormat();
            sf.Alignment = alignment ;

            SizeF size = g.MeasureString(str, f);

            // x is the rectangle's horizontal centre and acts as the anchor for the StringFormat
            // alignment, so Center centres the text on it while Near starts the text there. y
            // centres the text vertically using the height measured with f.
            int x = r.X + r.Width / 2;

            int y = r.Y + r.Height / 2 - (int)(size.Height/2);
            

            Font condensedFont = new Font("Helvetica LT Condensed", f.Size, FontStyle.Bold);
            
            Brush brush = new SolidBrush(color);
            // The text is drawn twice at the same point: first in the condensed bold font in the
            // given color, then in f in black on top.
            g.DrawString(str, condensedFont, brush, x, y, sf);

            
            g.DrawString(str, f, Brushes.Black, x, y, sf);
            condensedFont.Dispose();
            brush.Dispose();
                    
            g.Restore(state);        
        }

        /// <summary>
        /// Draws text inside the rectangle with a 2-pixel inset from the top. Near also moves the
        /// text 2 right and Far moves it 2 left, so right-aligned text ends 2 pixels before the
        /// rectangle's right edge.
        /// </summary>
        public static void PrintText(Graphics g, Color color, Rectangle r, Font f, string str,StringAlignment alignment,bool heighlight)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();
            
            int xpos = r.X;
            int ypos = r.Y;

            switch (alignment)
            {
                case StringAlignment.Center: 
                    ypos = ypos + 2;
                    break;
                case StringAlignment.Far:
                    xpos = xpos - 2;
                    ypos = ypos + 2;
                    break;
                case StringAlignment.Near:
                    xpos = xpos + 2;
                    ypos = ypos + 2;
                    break;
            }

            RectangleF rect = new RectangleF(xpos, ypos, r.Width, r.Height);
            StringFormat sf = new StringFormat();
            sf.Alignment = alignment;

            // Highlighting draws the first line in bold within a band as tall as that line. The
            // remainder still starts with its newline, so when drawn from the same top, its first
            // line is blank and the rest appears below the bold line. For example, "Title\nline2"
            // gives "Title" in bold and "\nline2" in the normal font.
            if (heighlight)
            {
                string highlightText = string.Empty;
                if (str.Contains("\n"))
                {
                    highlightText = str.Substring(0, str.IndexOf("\n"));
                    str = str.Substring(str.IndexOf("\n"));
                }
                else
                {
                    highlightText = str;
                    str = string.Empty;
                }

                Font boldFont = new Font(f.FontFamily.Name, f.Size, f.Style | FontStyle.Bold);
                SizeF h = g.MeasureString(highlightText, boldFont);                

                RectangleF hRect = new RectangleF(xpos, ypos, r.Width, h.Height);                                 
                g.DrawString(highlightText, boldFont, new SolidBrush(color), hRect, sf);
                rect = new RectangleF(xpos, ypos, r.Width, r.Height - h.Height) ;
            }

            g.DrawString(str, f, new SolidBrush(color), rect, sf);
            g.Restore(state);
        }

        /// <summary>
        /// Draws text rotated to read from bottom to top, centred in the rectangle.
        /// </summary>
        public static void CenterVertText(Graphics g, Color color, Rectangle r, Font f, string str)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();

            // r.Y * 2 + r.Height - (r.Y + r.Height) simplifies to r.Y, so tr has the same position
            // as r.
            int newY = r.Y * 2 + r.Height - (r.Y + r.Height);

            Rectangle tr = new Rectangle(r.X, newY, r.Width, r.Height);
            SizeF h = g.MeasureString(str, f);
            // After a 270-degree turn the text runs up the page and its line height runs to the
            // right, so the origin is moved half the height left and half the width down. For
            // r(0,0,65,200) and text measuring 40 x 12, x = 32 - 6 = 26 and y = 100 + 20 = 120, so
            // the text fills x 26-38 and y 80-120.
            int x = tr.X + tr.Width / 2 - (int)(h.Height/2) ;
            int y = tr.Y + tr.Height / 2 + (int)(h.Width/2) ; 

            g.TranslateTransform(x, y);             
            g.RotateTransform(ANGLE_270);
            g.DrawString(str, f, new SolidBrush(color), 0, 0);
            g.Restore(state);

        }

        /// <summary>
        /// Vertical version of PrintCharacter: the same centring as CenterVertText, then the
        /// condensed font in the given color with f drawn in black over it.
        /// </summary>
        public static void CenterVertCharacter(Graphics g, Color color, Rectangle r, Font f, string str)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();

            int newY = r.Y * 2 + r.Height - (r.Y + r.Height);

            Rectangle tr = new Rectangle(r.X, newY, r.Width, r.Height);
            SizeF h = g.MeasureString(str, f);

            int x = tr.X + tr.Width / 2 - (int)(h.Height/2);
            int y = tr.Y + tr.Height / 2 + (int)(h.Width/2);

            g.TranslateTransform(x, y);
            g.RotateTransform(ANGLE_270);
            Font condensedFont = new Font("Helvetica LT Condensed", f.Size, FontStyle.Bold);
            Brush brush = new SolidBrush(color);
            g.DrawString(str, condensedFont, brush, 0, 0);
            g.DrawString(str, f, Brushes.Black, 0, 0);
            condensedFont.Dispose();
            brush.Dispose();
            g.Restore(state);

        }

        /// <summary>
        /// Draws text upside down. tr starts half a height lower than r but is just as tall, so the
        /// rotation centre is r's horizontal centre on its bottom edge. A 180-degree turn maps (x,
        /// y) to (-x, -y).
        /// </summary>
        public static void MirrorText(Graphics g, Color color, Rectangle r, Font f, string str, StringAlignment alignment, int angle, bool heighlight)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();

            int x = r.X;
            int y = r.Y + r.Height / 2;

            Rectangle tr = new Rectangle(r.X, y, r.Width, r.Height);
            int centerXpos = tr.X + tr.Width / 2;
            int centerYpos = tr.Y + tr.Height / 2;

            int xpos = 0;
            int ypos = 0;
            switch (alignment)
            {                
                case StringAlignment.Center:                    
                    ypos = ypos + 2;
                    break;
                case StringAlignment.Far:
                    // In the rotated frame Near sits at -width / 2 + 2, which lands 2 pixels
                    // inside the right edge of the page, and Far lands 2 pixels inside the left
                    // edge. For r(0,0,100,40) and Near, the anchor falls at page point (98, 38)
                    // and the text extends up and to the left from there.
                    xpos = r.Width / 2 - 2;
                    ypos = ypos + 2;
                    break;
                case StringAlignment.Near:
                    xpos = -r.Width / 2 + 2;
                    ypos = ypos + 2;
                    break;
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = alignment;
            g.TranslateTransform(centerXpos, centerYpos);             
            g.RotateTransform(ANGLE_180);

            // The bold first line and the rest are drawn from the same point; the leading newline
            // kept on the rest pushes it one line further from the anchor, as in PrintText.
            if (heighlight)
            {
                string highlightText = string.Empty;
                if (str.Contains("\n"))
                {
                    highlightText = str.Substring(0, str.IndexOf("\n"));
                    str = str.Substring(str.IndexOf("\n"));
                }
                else
                {
                    highlightText = str;
                    str = string.Empty;
                }

                Font boldFont = new Font(f.FontFamily.Name, f.Size, f.Style | FontStyle.Bold);
                g.DrawString(highlightText, boldFont, new SolidBrush(color), xpos, ypos, sf);
            }

            g.DrawString(str, f, new SolidBrush(color), xpos, ypos, sf);
            g.Restore(state);
        }

        /// <summary>
        /// Draws a character upside down around the same centre as MirrorText, that is, r's
        /// horizontal centre on its bottom edge.
        /// </summary>
        public static void MirrorCharacter(Graphics g, Color color, Rectangle r, Font f, string str, StringAlignment alignment)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.ResetTransform();
            
            int y = r.Y + r.Height / 2;

            Rectangle tr = new Rectangle(r.X, y, r.Width, r.Height);

            SizeF h = g.MeasureString(str, f);
            int centerXpos = tr.X + tr.Width / 2;
            int centerYpos = tr.Y + tr.Height / 2;

            StringFormat sf = new StringFormat();
            sf.Alignment = alignment;
            g.TranslateTransform(centerXpos, centerYpos );
            g.RotateTransform(ANGLE_180);
            Font condensedFont = new Font("Helvetica LT Condensed", f.Size, FontStyle.Bold);
            Brush brush = new SolidBrush(color);
            // After the 180-degree turn, an offset of r.Height / 2 - textHeight / 2 moves the text
            // up the page and its height extends upward, so it ends up centred on r's vertical
            // middle. As in PrintCharacter, the colored condensed font is drawn first and black f
            // on top.
            g.DrawString(str, condensedFont, brush, 0, (r.Height / 2 - (int)h.Height/2), sf);
            g.DrawString(str, f, Brushes.Black, 0, (r.Height / 2 - (int)h.Height/2), sf);
            condensedFont.Dispose();
            brush.Dispose();
            g.Restore(state);               
        }
        /// <summary>
        /// Rotate an image with respect to the specified angle.
        /// </summary>
        /// <param name="image">Image to be rotated.</param>
        /// <param name="angle">Angle in degrees.</param>
        /// <returns>Returns the rotated image.</returns>
        public static Bitmap RotateImage(Image image, float angle)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            // Get width and height of supplied image
            double widthOfImage = image.Width;
            double heightOfImage = image.Height;

            // Get angle in radians
            double angleInRadian = angle * Math.PI / 180;

            // Make sure this is always a positive angle. 
            while (angleInRadian < 0d)
            {
                angleInRadian += (2 * Math.PI);
            }

            double cosWidth, sinWidth, cosHeight, sinHeight;
            // Between 90 and 180 degrees, and between 270 and 360, the roles of width and height
            // swap, so each projection is built from the other side. For 100 x 50 at 90 degrees,
            // cosWidth is 50, cosHeight is 100 and the sin terms are about 0, giving a 50 x 100
            // bitmap.
            if ((angleInRadian >= 0d && angleInRadian < Math.PI / 2d) || (angleInRadian >= Math.PI && angleInRadian < (Math.PI * 3d) / 2d))
            {
                // Rotate width
                cosWidth = Math.Abs(Math.Cos(angleInRadian)) * widthOfImage;
                sinWidth = Math.Abs(Math.Sin(angleInRadian)) * widthOfImage;

                // Rotate height
                cosHeight = Math.Abs(Math.Cos(angleInRadian)) * heightOfImage;
                sinHeight = Math.Abs(Math.Sin(angleInRadian)) * heightOfImage;
            }
            else
            {
                cosWidth = Math.Abs(Math.Sin(angleInRadian)) * heightOfImage;
                sinWidth = Math.Abs(Math.Cos(angleInRadian)) * heightOfImage;
                cosHeight = Math.Abs(Math.Sin(angleInRadian)) * widthOfImage;
                sinHeight = Math.Abs(Math.Cos(angleInRadian)) * widthOfImage;
            }

            // Get width and height in x-direction and combine the two
            double widthInX = cosWidth + sinHeight;
            double heightInY = sinWidth + cosHeight;

            // Calculate width and height of rotated rectangle as integers. Rounding first keeps
            // the residue of cos 90 and sin 180 from adding a pixel.
            int correctWidthX = (int)Math.Ceiling(Math.Round(widthInX, 6));
            int correctHeightY = (int)Math.Ceiling(Math.Round(heightInY, 6));

            // Create rotated rectangle object
            Bitmap rotatedImage = new Bitmap(correctWidthX, correctHeightY);

            // Setup rotated rectangle object
            using (Graphics g = Graphics.FromImage(rotatedImage))
            {                
                Point[] imagePoints;
                // DrawImage with three points maps the image's top-left, top-right and bottom-left
                // corners onto them, so each quadrant places the corners around the new bitmap. At
                // 30 degrees, 100 x 50 gives a 112 x 94 bitmap with corners at (25,0), (112,50)
                // and (0,43), a clockwise turn.
                if (angleInRadian >= 0d && angleInRadian < Math.PI / 2d)
                {
                    imagePoints = new Point[] {
					new Point((int) sinHeight, 0), 
					new Point(correctWidthX, (int) sinWidth), 
					new Point(0, (int) cosHeight) };
                }
                else if (angleInRadian >= Math.PI / 2d && angleInRadian < Math.PI)
                {
                    imagePoints = new Point[] {
					new Point(correctWidthX, (int) sinWidth), 
					new Point((int) cosWidth, correctHeightY), 
					new Point((int) sinHeight, 0) };
                }
                else if (angleInRadian >= Math.PI && angleInRadian < (Math.PI * 3d) / 2d)
                {
                    imagePoints = new Point[] {
					new Point((int) cosWidth, correctHeightY), 
					new Point(0, (int) cosHeight), 
					new Point(correctWidthX, (int) sinWidth) };
                }
                else
                {
                    imagePoints = new Point[] {
					new Point(0, (int) cosHeight), 
					new Point((int) sinHeight, 0), 
					new Point((int) cosWidth, correctHeightY) };
                }
                             

                g.DrawImage(image, imagePoints);
            }

            return rotatedImage;
        }

        /// <summary>
        /// Picks a print size from the column width and the text length. Text longer than 2
        /// characters gets 16 at width 7 and 20 at 12 or from 16 up; shorter text gets 18, 28, 34
        /// at widths 7, 12, 16 and 44 from 19 up. Other widths keep 10, so "AB" at width 24 gets 44
        /// and "ABC" gets 20.
        /// </summary>
        public static Font GetPrintFont(Font font, int columnWidth, string text) 
        {
            int size = MIN_IMAGE_WIDTH;

            if (text.Length > 2)
            {
                switch (columnWidth)
                {                    
                    case 7:
                        size = 16;
                        break;
                    case 12:
                        size = 20;
                        break;
                    default:
                        if (columnWidth >= 16)
                        {
                            size = 20;
                        }
                        break;
                }
            }
            else
            {
                switch (columnWidth)
                {
                     case 7:
                        size = 18;
                        break;
                    case 12:
                        size = 28;
                        break;
                    case 16:
                        size = 34;
                        break;
                    default:
                        if (columnWidth >= 19)
                        {
                            size = 44;
                        }
                        break;
                }
            }


            // Only underline and strikeout are carried over from the incoming font; bold and
            // italic are dropped, and the size is in points.
            FontStyle style = FontStyle.Regular;
            if (font.Underline)
            {
                style = style | FontStyle.Underline;
            }
            if (font.Strikeout)
            {
                style = style | FontStyle.Strikeout;
            }
            
            return new Font(new FontFamily("Helvetica Bold Condensed"), size, style);
        }

        /// <summary>
        /// Gray scale sets saturation to 0. Otherwise brightness 0, contrast 1, saturation 1 and
        /// gamma 1 give an identity matrix, so the image is copied unchanged.
        /// </summary>
        public static Image GetTransformedImage(Image resizedImage, bool useGrayScale)
        {
            float saturation = useGrayScale ? 0f : 1f;
            return GetTransformedImage(resizedImage, 0f, 1f, saturation, 1f);
        }

        public static Image GetTransformedImage(Image resizedImage, float brightness, float contrast, float saturation, float gamma)
        {
            // The image is redrawn through the color matrix and gamma into a new bitmap of the
            // same size. The caller owns the returned image, and the input is not disposed here.
            Bitmap output = new Bitmap(resizedImage.Width, resizedImage.Height);
            Rectangle destination = new Rectangle(0, 0, resizedImage.Width, resizedImage.Height);
            System.Drawing.Imaging.ImageAttributes cimgattr = new System.Drawing.Imaging.ImageAttributes();
            cimgattr.SetColorMatrix(CreateColorMatrix(brightness, contrast, saturation));

            cimgattr.SetGamma(gamma);

            Graphics g = Graphics.FromImage(output);
            g.DrawImage(resizedImage, destination, destination.X, destination.Y, destination.Width,
            destination.Height, GraphicsUnit.Pixel, cimgattr);
            g.Dispose();
            cimgattr.Dispose();
            return output;
        }

        /// <summary>
        /// Channel weights for the gray mix; they sum to exactly 1.0, so white stays white when
        /// saturation is 0.
        /// </summary>
        private const float LumR = 0.3086f;
        private const float LumG = 0.6094f;
        private const float LumB = 0.0820f;

        private static System.Drawing.Imaging.ColorMatrix CreateColorMatrix(float brightness, float contrast, float saturation)
        {
            // Brightness is clamped to -1..1, while contrast and saturation are only kept from
            // going below zero and have no upper limit.
            if (brightness < -1.0f)
            {
                brightness = -1.0f;
            }
            else if (brightness > 1.0f)
            {
                brightness = 1.0f;
            }

            if (contrast < 0.0f)
            {
                contrast = 0.0f;
            }

            if (saturation < 0.0f)
            {
                saturation = 0.0f;
            }

            // The offset (1 - contrast) * 0.5 keeps mid gray fixed when scaling: at contrast 0.5
            // each channel is halved and 0.25 is added, so 0.5 stays 0.5. Brightness is added to
            // the same offset.
            float bcoffset = (1.0f - contrast) * .5f + brightness;
            float Cr = (1.0f - saturation) * LumR * contrast;
            float Cg = (1.0f - saturation) * LumG * contrast;
            float Cb = (1.0f - saturation) * LumB * contrast;
            float Cr1, Cg1, Cb1;
            Cr1 = Cr + saturation * contrast;
            Cg1 = Cg + saturation * contrast;
            Cb1 = Cb + saturation * contrast;

            // ColorMatrix multiplies the row vector [r g b a 1], so output red = Cr1*r + Cg*g +
            // Cb*b + offset. At saturation 1 and contrast 1 this is plain r; at saturation 0 every
            // channel becomes 0.3086r + 0.6094g + 0.0820b.
            float[][] ptsArray ={
				new float[]{Cr1, Cr, Cr, 0, 0},
				new float[]{Cg, Cg1, Cg, 0, 0},					
				new float[]{Cb,Cb,Cb1, 0, 0},						
				new float[]{0, 0, 0, 1, 0},												
				new float[]{bcoffset, bcoffset,bcoffset, 0, 1}
			};
            return new System.Drawing.Imaging.ColorMatrix(ptsArray);

        }

        public static void PrintPageNumber(Graphics graphics, int printPageIndex)
        {
            Font f = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Draws "Page n" at the fixed point (11, 200) in whatever units and transform the
            // Graphics currently has.
            graphics.DrawString("Page " + printPageIndex.ToString(), f, new SolidBrush(Color.Black), new PointF(11, 200));            
        }

        //Label Print Methods
        public static int GetHorizantalPadding()
        {
            // Each setting reader returns the appSettings value when the key exists and a fixed
            // fallback otherwise; here the fallback is 5. A present but empty or non-numeric value
            // throws FormatException from Convert.ToInt32.
            if (ConfigurationManager.AppSettings["HorizantalPadding"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["HorizantalPadding"]);
            }
            return DEFAULT_PREVIEW_LABEL_PADDING;
        }
        
        public static int GetVerticalPadding()
        {
            if (ConfigurationManager.AppSettings["VerticalPadding"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["VerticalPadding"]);
            }
            return DEFAULT_PREVIEW_LABEL_PADDING;            
        }

        public static int GetLabelHeight()
        {
            // Falls back to 32 when the key is missing.
            if (ConfigurationManager.AppSettings["LabelHeight"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["LabelHeight"]);
            }
            return 32;
        }
        public static int GetFirstSectionWidth()
        {
            // The fallback is 214; DrawLine uses this width for the length of its line.
            if (ConfigurationManager.AppSettings["FirstSectionWidth"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["FirstSectionWidth"]);
            }
            return 214;
        }
        public static int GetSecondSectionWidth()
        {
            if (ConfigurationManager.AppSettings["SecondSectionWidth"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["SecondSectionWidth"]);
            }
            return 65;
        }
        public static int GetStartLeft()
        {
            // The fallbacks for StartLeft and StartTop are 214 and 65, the same numbers as the
            // first and second section width fallbacks.
            if (ConfigurationManager.AppSettings["StartLeft"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["StartLeft"]);
            }
            return 214;
        }
        public static int GetStartTop()
        {
            if (ConfigurationManager.AppSettings["StartTop"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["StartTop"]);
            }
            return 65;
        }
        public static int GetDefaultIndexWidth()
        {
            if (ConfigurationManager.AppSettings["DefaultIndexWidth"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["DefaultIndexWidth"]);
            }
            return INDEX_DEFAULT_WIDTH;
        }
        public static string GetIndexTitle()
        {
            // Called by the TOOLTIP_TITLETEXT initializer. The value is returned as written, so an
            // empty setting counts as present and gives an empty title.
            if (ConfigurationManager.AppSettings["IndexTitle"] != null)
            {
                return ConfigurationManager.AppSettings["IndexTitle"];
            }
            return "Title Text";
        }
        public static string GetColorTitle()
        {
            // Called by the TOOLTIP_COLOR initializer; "Color Flash" is used when the key is
            // missing.
            if (ConfigurationManager.AppSettings["ColorTitle"] != null)
            {
                return ConfigurationManager.AppSettings["ColorTitle"];
            }
            return "Color Flash";
        }
        public static int GetCenterBoxHeight()
        {
            // The fallback height is 2; DrawCenterBox takes its box size as arguments, so this
            // value only matters where a caller passes it in.
            if (ConfigurationManager.AppSettings["CenterBoxHeight"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["CenterBoxHeight"]);
            }
            return 2;
        }
        public static int GetCenterBoxWidth()
        {
            if (ConfigurationManager.AppSettings["CenterBoxWidth"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["CenterBoxWidth"]);
            }
            return 4;
        }
        public static int GetBorderWidth()
        {
            // Falls back to 4, a width in the same units as the Graphics that DrawBorder draws on.
            if (ConfigurationManager.AppSettings["BorderWidth"] != null)
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["BorderWidth"]);
            }
            return 4;
        }

        #endregion
    }
}
