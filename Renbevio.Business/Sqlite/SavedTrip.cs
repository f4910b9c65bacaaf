using SQLite;

namespace Renbevio.Sqlite
{
    /// <summary>
    /// A planned trip kept on the device: the itinerary as JSON, and when it was saved.
    /// </summary>
    public class SavedTrip
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }

        public string Key { get; set; }

        public string DateSaved { get; set; }

        public string HourSaved { get; set; }
    }
}
