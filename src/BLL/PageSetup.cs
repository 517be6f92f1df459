namespace SollaDex.BLL
{
    /// <summary>
    /// Print settings read by the drawing helpers in Utlities.
    /// </summary>
    public static class PageSetup
    {
        public static int LeftOffset = 0;
        public static bool PrintGuideLines = false;
    }
}
