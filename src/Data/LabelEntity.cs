namespace SollaDex.Data
{
    /// <summary>
    /// The label template: its height and the padding between sections and between label rows.
    /// </summary>
    public class LabelEntity
    {
        public int Height { get; set; }
        public int HorizantalPadding { get; set; }
        public int VerticalPadding { get; set; }
    }
}
