// Stand-in for the SQLite part of the _belmeVia.K2 library (not in the repository, not served). K2_Base only
// makes and holds the handle; none of its members is called, so it has none.
namespace _belmeVia.K2.SQLite
{
    public class K2SQLiteDB
    {
    }
}
