namespace SollaDex.Data
{
    public enum Enum_SectionEffect
    {
        PlainText,
        MirrorText,
        MirrorCharacter,
        Blank
    }

    public enum Enum_CharacterType
    {
        Undefined = 0,
        GenaricCharacter = 1,
        MonthCode,
        YearCode,
        ColorCode,
        DallavikFarmingColor
    }

    /// <summary>
    /// Indexes into a text effect string split on '-', for example "255,255,255-false".
    /// </summary>
    public enum Enum_TitleTextEffect
    {
        BackgroundColor,
        MirrorEffects
    }

    /// <summary>
    /// Indexes into a character effect string split on '-'.
    /// </summary>
    public enum Enum_CharacterEffect
    {
    }

    public enum CompareResult
    {
        Greater = 1
    }
}
