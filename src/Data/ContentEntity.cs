namespace SollaDex.Data
{
    /// <summary>
    /// Content typed into a column, checked against its column type by Utlities.ValidateContent.
    /// </summary>
    public class ContentEntity
    {
        public int ColumnTypeID { get; set; }
        public string Content { get; set; }
    }
}
