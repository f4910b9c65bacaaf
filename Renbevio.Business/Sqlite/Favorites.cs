using Renbevio.Common;
using SQLite;

namespace Renbevio.Sqlite
{
    /// <summary>
    /// A favourite kept on the device: what it points at and of which kind.
    /// </summary>
    public class Favorites
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Identifier { get; set; }

        public FavoritesType type { get; set; }
    }
}
