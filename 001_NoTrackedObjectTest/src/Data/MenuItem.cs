namespace NoTrackedObject_Test.Data
{
    /// <summary>
    /// One entry of a ButtonContextMenu; picking an entry with a Url navigates there.
    /// </summary>
    public class MenuItem
    {
        public string? Id { get; set; }
        public string? Text { get; set; }
        public bool Separator { get; set; }
        public bool Disabled { get; set; }
        public bool Hidden { get; set; }
        public string? Url { get; set; }
    }
}
