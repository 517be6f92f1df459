namespace SollaDex.Data
{
    /// <summary>
    /// The defaults of one section column, which every new label copies.
    /// </summary>
    public class ColumnDefinitionEntity
    {
        public string Text { get; set; }
        public string TextEffect { get; set; }
        public int CharacterTypeID { get; set; }
        public string BrandID { get; set; }
        public string ContentText { get; set; }
    }
}
