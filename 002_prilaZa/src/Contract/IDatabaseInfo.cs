/*
 * Single-method contract that hands back a DBInfo describing the database.
 */
namespace prilaZa.Contract
{
    public interface IDatabaseInfo
    {
        DBInfo GetInfo();
    }
}
