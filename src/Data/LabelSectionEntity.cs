namespace SollaDex.Data
{
    /// <summary>
    /// One section of the label template. SectionEffectID holds an Enum_SectionEffect value.
    /// </summary>
    public class LabelSectionEntity
    {
        public int Width { get; set; }
        public int SectionEffectID { get; set; }
    }
}
