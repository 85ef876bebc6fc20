// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the base of the
// app's SQLite databases; a subclass opens its connection in InitializeConnection.
using SQLite;

namespace Framework.Portable.CP.SQLiteDB
{
    public abstract class SqLiteDbBase
    {
        protected SqLiteDbBase()
        {
            InitializeConnection();
        }

        public string DataBasePath { get; protected set; }

        public SQLiteConnection SqlConnection { get; protected set; }

        protected abstract void InitializeConnection();
    }
}
