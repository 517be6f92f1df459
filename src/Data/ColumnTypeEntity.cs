/*
 * Carries one column type's minimum content width, filled by DataSourceManager.GetColumnType.
 */
namespace SollaDex.Data
{
    public class ColumnTypeEntity
    {
        public int MinContentWidth { get; set; }
    }
}
