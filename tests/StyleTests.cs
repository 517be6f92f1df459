/*
 * Checks the Utlities conversions between style strings and drawing values. Fonts are
 * hyphen-separated name, style and size; colours are comma-separated RGB; title effects are a
 * colour part and a flag part split on SEPERATOR_CHAR. It also covers alignment, effect-name,
 * character-type and width lookups. The three tests cover well-formed input, fallbacks for missing
 * or unknown parts, and the exceptions malformed strings raise.
 */
using System;
using System.Drawing;
using SollaDex.Data;
using Xunit;

namespace SollaDex.Tests
{
    public class StyleTests
    {
        [Fact]
        public void StyleStringsTurnIntoFontsColoursEffectsAndAlignments()
        {
            // The default style string is "Microsoft Sans Serif-Bold-10". Passing true with 14
            // parses back to a 14-point Bold and Underline font.
            Assert.Equal("Microsoft Sans Serif-Bold-10", Utlities.GetFontStyle(false));
            Font font = Utlities.GetFont(Utlities.GetFontStyle(true, 14));
            Assert.Equal(14f, font.Size);
            Assert.Equal(FontStyle.Bold | FontStyle.Underline, font.Style);

            Assert.Equal("255,165,0", Utlities.GetColor(Color.Orange));
            Assert.Equal(Color.Orange.ToArgb(), Utlities.GetColor("255,165,0").ToArgb());

            // "10,20,30-TRUE" splits into a colour part and a flag part: the first feeds
            // BackgroundColor and the second MirrorEffects.
            string[] effect = "10,20,30-TRUE".Split(Utlities.SEPERATOR_CHAR);
            Assert.Equal(Color.FromArgb(10, 20, 30), Utlities.GetTitleColor(effect, Enum_TitleTextEffect.BackgroundColor));
            Assert.True(Utlities.GetTitleTextEffect(effect, Enum_TitleTextEffect.MirrorEffects));
            Assert.True(Utlities.IsMirrorLabel("10,20,30-TRUE"));
            // The flag is read without regard to case, since "true" and "TRUE" both give true.
            Assert.True(Utlities.GetCharacterEffect(new[] { "true" }, (Enum_CharacterEffect)0));
            // "Centre" maps to TopCenter, and MiddleRight maps to the Far string alignment.
            Assert.Equal(ContentAlignment.TopCenter, Utlities.GetTitleTextAlignment(new[] { "0,0,0", "Centre" }, Enum_TitleTextEffect.MirrorEffects));
            Assert.Equal(StringAlignment.Far, Utlities.GetStringAlignment(ContentAlignment.MiddleRight));
            Assert.Equal(ContentAlignment.TopRight, Utlities.GetMirrorTitleTextAlignment(ContentAlignment.TopLeft));

            Assert.Equal(Enum_SectionEffect.MirrorCharacter, Utlities.GetColumnEffectId("Mirror Character"));
            Assert.Equal(Utlities.TOOLTIP_YEAR, Utlities.GetCharacterType(Enum_CharacterType.YearCode));
            Assert.Equal("Month", Utlities.GetCharacterTypeName(Enum_CharacterType.MonthCode));
            // GetWidth strips the "mm" unit and keeps the number as text.
            Assert.Equal("24", Utlities.GetWidth("24mm"));
            Assert.Equal(Utlities.MIN_COLUMN_WIDTH, Utlities.GetDefaultMinWidth("Barcode"));
        }

        [Fact]
        public void MissingOrUnknownPartsFallBack()
        {
            // With no size part, the font falls back to 8 points and a Regular style. An unknown
            // style word beside Italic is ignored.
            Font font = Utlities.GetFont("Arial-Bold");
            Assert.Equal(8f, font.Size);
            Assert.Equal(FontStyle.Regular, font.Style);
            Assert.Equal(FontStyle.Italic, Utlities.GetFont("Arial-Italic,Shadow-9").Style);

            string[] colourOnly = new[] { "1,2,3" };
            // An empty array gives Black, while a colour-only array gives White for the
            // MirrorEffects slot.
            Assert.Equal(Color.Black.ToArgb(), Utlities.GetTitleColor(new string[0], Enum_TitleTextEffect.BackgroundColor).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Utlities.GetTitleColor(colourOnly, Enum_TitleTextEffect.MirrorEffects).ToArgb());
            Assert.False(Utlities.GetTitleTextEffect(colourOnly, Enum_TitleTextEffect.MirrorEffects));
            Assert.False(Utlities.GetCharacterEffect(new string[0], (Enum_CharacterEffect)0));
            Assert.False(Utlities.IsMirrorLabel("1,2,3"));
            // IsMirrorLabel returns false for a flag it does not accept, such as "yes", instead of
            // throwing.
            Assert.False(Utlities.IsMirrorLabel("1,2,3-yes"));
            // An unknown alignment word, or no alignment part at all, falls back to TopLeft.
            Assert.Equal(ContentAlignment.TopLeft, Utlities.GetTitleTextAlignment(new[] { "0,0,0", "Middle" }, Enum_TitleTextEffect.MirrorEffects));
            Assert.Equal(ContentAlignment.TopLeft, Utlities.GetTitleTextAlignment(colourOnly, Enum_TitleTextEffect.MirrorEffects));

            // An unknown effect name maps to Blank and gets a minimum width of 1. ColorCode has a
            // tooltip but no type name.
            Assert.Equal(Enum_SectionEffect.Blank, Utlities.GetColumnEffectId("Shadow"));
            Assert.Equal(Utlities.TOOLTIP_COLOR, Utlities.GetCharacterType(Enum_CharacterType.ColorCode));
            Assert.Equal(string.Empty, Utlities.GetCharacterType(Enum_CharacterType.Undefined));
            Assert.Equal(string.Empty, Utlities.GetCharacterTypeName(Enum_CharacterType.ColorCode));
            Assert.Equal(1, Utlities.GetDefaultMinWidth("Shadow"));
        }

        [Fact]
        public void MalformedStyleStringsThrow()
        {
            // A non-numeric size throws FormatException, two colour parts throw
            // IndexOutOfRangeException, and 300 is outside Color.FromArgb's 0 to 255 range. Unlike
            // IsMirrorLabel, GetTitleTextEffect throws FormatException on an unknown flag.
            Assert.Throws<FormatException>(() => Utlities.GetFont("Arial-Bold-big"));
            Assert.Throws<IndexOutOfRangeException>(() => Utlities.GetColor("1,2"));
            Assert.Throws<ArgumentException>(() => Utlities.GetColor("1,2,300"));
            Assert.Throws<FormatException>(() => Utlities.GetTitleTextEffect(new[] { "0,0,0", "maybe" }, Enum_TitleTextEffect.MirrorEffects));
            Assert.Throws<NullReferenceException>(() => Utlities.GetColumnEffectId(null));
        }
    }
}
