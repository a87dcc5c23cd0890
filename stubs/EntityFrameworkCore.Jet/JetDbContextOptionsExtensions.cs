// Stand-in for the EntityFrameworkCore.Jet package (the MS Access provider), which no package
// registry here serves. UseJet hands on to EF Core's SQLite provider on the database file that the
// connection string names ("Data Source=<file>", as for Access).
using Microsoft.EntityFrameworkCore;

namespace EntityFrameworkCore.Jet
{
    public static class JetDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder<TContext> UseJet<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder, string connectionString)
            where TContext : DbContext
        {
            SQLitePCL.Batteries_V2.Init();
            return optionsBuilder.UseSqlite(connectionString);
        }
    }
}
