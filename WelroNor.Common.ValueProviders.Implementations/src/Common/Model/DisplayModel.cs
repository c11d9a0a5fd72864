namespace WelroNor.Common.Model
{
    /// <summary>An id and the name shown for it.</summary>
    public class DisplayModel
    {
        public DisplayModel() : this(string.Empty, string.Empty)
        {
        }

        public DisplayModel(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>A new "none" entry; its id never equals an element's unique id.</summary>
        public static DisplayModel GetNone()
        {
            return new DisplayModel("-1", "-- None --");
        }
    }
}
