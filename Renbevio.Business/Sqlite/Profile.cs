using SQLite;

namespace Renbevio.Sqlite
{
    /// <summary>
    /// The rider's profile kept on the device: who logged in, and whether they still are.
    /// </summary>
    public class Profile
    {
        [PrimaryKey]
        public string Login { get; set; }

        public bool Logged { get; set; }
    }
}
