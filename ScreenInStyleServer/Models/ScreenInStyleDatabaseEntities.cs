/*
 * Database-first Entity Framework context on the ScreenInStyleDatabaseEntities connection string,
 * exposing folders, groups, computers and monitors as queryable sets.
 */
namespace ScreenInStyleServer.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class ScreenInStyleDatabaseEntities : DbContext
    {
        public ScreenInStyleDatabaseEntities()
            : base("name=ScreenInStyleDatabaseEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First model building, so the model must come from the
            // mapping named in the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Folder> Folders { get; set; }
        public virtual DbSet<Group> Groups { get; set; }
        public virtual DbSet<Computer> Computers { get; set; }
        public virtual DbSet<Monitor> Monitors { get; set; }
    }
}
