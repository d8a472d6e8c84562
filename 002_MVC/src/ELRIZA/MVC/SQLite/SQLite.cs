namespace ELRIZA.MVC.SQLite
{
    /// <summary>
    /// The code's names for sqlite-net (package sqlite-net-pcl). sqlite-net matches its attributes by exact
    /// type, so CreateTable makes every entity's ID the auto-incremented primary key itself.
    /// </summary>
    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(string path)
            : base(path)
        {
        }

        public global::SQLite.CreateTableResult CreateTable<T>()
        {
            return base.CreateTable<T>(global::SQLite.CreateFlags.ImplicitPK | global::SQLite.CreateFlags.AutoIncPK);
        }
    }

    public class PrimaryKeyAttribute : global::SQLite.PrimaryKeyAttribute
    {
    }

    public class AutoIncrementAttribute : global::SQLite.AutoIncrementAttribute
    {
    }
}
