/*
 * Declares a class with no members; it only imports the MySQL client namespace.
 */
using MySql.Data.MySqlClient;

namespace Statistika.Classes
{
    class DBSelect
    {
    }
}
