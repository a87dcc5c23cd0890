#pragma warning disable 1591

#nullable disable

using Microsoft.EntityFrameworkCore;

namespace DataLayer
{
    /// <summary>
    /// The database context that is used in database first configuration scenario to query and save entity instances from/to the database on the fly
    /// </summary>
    public partial class TimeCaptureContext : DbContext
    {
        #region Properties...

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="Abrechnungssaetze"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of all customer specific hourly rates.
        /// </value>
        public virtual DbSet<Abrechnungssaetze> Abrechnungssaetze { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ActivationKeys"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of activation keys.
        /// </value>
        public virtual DbSet<ActivationKeys> ActivationKeys { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.DatabaseInfo"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// Provides technical information about database.
        /// </value>
        public virtual DbSet<DatabaseInfo> DatabaseInfo { get; set; }

        /// <summary>
        ///  Gets or sets the collection/set  of <see cref="DataLayer.ExterneKosten"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// Contains additional project costs.
        /// </value>
        public virtual DbSet<ExterneKosten> ExterneKosten { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Firmen"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of companies.
        /// </value>
        public virtual DbSet<Firmen> Firmen { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Trade"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of company specific trades.
        /// </value>
        public virtual DbSet<Trade> Trades { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Category"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of categories.
        /// </value>
        public virtual DbSet<Category> Categories { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ServicePhase"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of company specific service phases.
        /// </value>
        public virtual DbSet<ServicePhase> ServicePhases { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Employee"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of employees.
        /// </value>
        public virtual DbSet<Employee> Employees { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.MitarbeiterAdmins"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List that lists which employees are able to handle all the employees as an admin.
        /// </value>
        public virtual DbSet<MitarbeiterAdmins> MitarbeiterAdmins { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.AllowedToCaptureWorktimeFor"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of employees and the additional editors who may capture their work times.
        /// </value>
        public virtual DbSet<AllowedToCaptureWorktimeFor> EmployeeCaptureAllowances { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.MonthOfEmployee"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        ///List of monthly work time requirements of an employee.
        /// </value>
        public virtual DbSet<MonthOfEmployee> MonthOfEmployee { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.MitarbeiterStundensaetze"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of hourly wages of employees.
        /// </value>
        public virtual DbSet<MitarbeiterStundensaetze> MitarbeiterStundensaetze { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.MitarbeiterUeberstundenAngerechnet"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of overtimes that were used for accounting.
        /// </value>
        public virtual DbSet<MitarbeiterUeberstundenAngerechnet> MitarbeiterUeberstundenAngerechnet { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.MitarbeiterVerfuegbar"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of employees that were able to record working hours in a given company.
        /// </value>
        public virtual DbSet<MitarbeiterVerfuegbar> MitarbeiterVerfuegbar { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Project"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of company specific projects.
        /// </value>
        public virtual DbSet<Project> Projects { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ProjekteAdmins"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List that tells which employee can handle all the work time records of the given project.
        /// </value>
        public virtual DbSet<ProjekteAdmins> ProjekteAdmins { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.CanWorkOnProject"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of employees and the project they are allowed to book work times on.
        /// </value>
        /// <remarks>
        /// The budget will be limited for a given project and employee.
        /// </remarks>
        public virtual DbSet<CanWorkOnProject> CanWorkOnProjects { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ProjekteBudgets"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of budgets per service phase.
        /// </value>
        public virtual DbSet<ProjekteBudgets> ProjekteBudgets { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ProjectLevelOperation"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of project specific operations.
        /// </value>
        public virtual DbSet<ProjectLevelOperation> ProjectOperations { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.OperationDescription"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of category specific operation descriptions.
        /// </value>
        public virtual DbSet<OperationDescription> OperationDescriptions { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Hour"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of employees work times.
        /// </value>
        public virtual DbSet<Hour> Hours { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Operation"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of default operations.
        /// </value>
        /// <remarks>
        /// Until now only operations hardcoded to be used by the web based API: e.g.: Fahrzeit (drive to) or Urlaub (vacation).
        /// </remarks>
        public virtual DbSet<Operation> Operations { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.ProjectLevelOperationDescription"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of project specific operation descriptions.
        /// </value>
        public virtual DbSet<ProjectLevelOperationDescription> ProjectOperationDescriptions { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Day"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of work days.
        /// </value>
        public virtual DbSet<Day> Days { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Ueberstundenzeiten"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// Presumably historic list for overtime stuff.
        /// </value>
        public virtual DbSet<Ueberstundenzeiten> Ueberstundenzeiten { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.SubProject"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of company specific subprojects.
        /// </value>
        public virtual DbSet<SubProject> SubProjects { get; set; }

        /// <summary>
        /// Gets or sets the collection/set  of <see cref="DataLayer.Zuschlaege"/> instances that are accessible by querying the database
        /// </summary>
        /// <value>
        /// List of customer specific surcharges for work.
        /// </value>
        public virtual DbSet<Zuschlaege> Zuschlaege { get; set; }

        #endregion

        #region Construction...

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeCaptureContext"/> class using the specified options.
        /// </summary>
        /// <param name="options">The options for this context.</param>
        public TimeCaptureContext(DbContextOptions<TimeCaptureContext> options)
            : base(options)
        {

        }

        #endregion

        #region Methods...

        /// <summary>
        /// Configures the schema.
        /// </summary>
        /// <param name="modelBuilder">The model builder.</param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Each entity block maps a CLR type onto a table of an existing database. Types
            // without ToTable use EF Core's default table name, which is the DbSet property name.
            modelBuilder.Entity<Abrechnungssaetze>(entity =>
            {
                entity.HasKey(e => e.SatzId);

                // HasName gives the database index names. They matter only when the model creates
                // or compares schema. Queries are unaffected.
                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.MabId)
                    .HasName("mab_id");

                entity.HasIndex(e => e.ProjektId)
                    .HasName("ProjektID");

                entity.HasIndex(e => e.SatzId)
                    .HasName("SatzID");

                entity.HasIndex(e => e.TatId)
                    .HasName("TatID");

                // Properties without HasColumnName map to a column with the property's own name,
                // so renaming such a property changes the column it reads.
                entity.Property(e => e.SatzId).HasColumnName("SatzID");

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                entity.Property(e => e.Gueltigab)
                    .HasColumnName("gueltigab")
                    .HasDefaultValueSql("(N'=Date()')");

                entity.Property(e => e.MabId).HasColumnName("mab_id");

                entity.Property(e => e.ProjektId).HasColumnName("ProjektID");

                // The SQL Server money type keeps four decimal places, so a decimal with more
                // digits is rounded when stored.
                entity.Property(e => e.Satz).HasColumnType("money");

                entity.Property(e => e.Taaetigkeit).HasMaxLength(50);

                entity.Property(e => e.Taetigkeit)
                    .HasColumnName("taetigkeit")
                    .HasMaxLength(50);

                entity.Property(e => e.TatId).HasColumnName("TatID");
            });

            // One activation key per company and application.
            modelBuilder.Entity<ActivationKeys>(entity =>
            {
                // The key is composite in the order CompanyId, Application. Find and key lookups
                // must pass the values in this order.
                entity.HasKey(e => new { e.CompanyId, e.Application });

                entity.Property(e => e.CompanyId).HasColumnName("companyId");

                entity.Property(e => e.Application)
                    .HasColumnName("application")
                    .HasMaxLength(50);

                entity.Property(e => e.ActivationKey).HasMaxLength(50);
            });

            // DatabaseInfo is a table of string key and value pairs.
            modelBuilder.Entity<DatabaseInfo>(entity =>
            {
                entity.HasKey(e => e.Key);

                // The key is never generated, so callers must set Key before Add. A second row
                // with the same key fails on save.
                entity.Property(e => e.Key)
                   .HasMaxLength(25)
                   .ValueGeneratedNever();

                entity.Property(e => e.Value).HasMaxLength(50);
            });

            // ExterneKosten has no HasKey call, so EF Core finds its key by naming convention on
            // the entity class.
            modelBuilder.Entity<ExterneKosten>(entity =>
            {
                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.LphId)
                    .HasName("lph_id");

                entity.HasIndex(e => e.PrjId)
                    .HasName("prj_id");

                // Invoice numbers are indexed but not unique, so two costs can share one ReNummer.
                entity.HasIndex(e => e.ReNummer)
                    .HasName("ReNummer");

                entity.HasIndex(e => e.UprId)
                    .HasName("upr_id");

                entity.Property(e => e.Empfaenger).HasMaxLength(255);

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                entity.Property(e => e.LphId).HasColumnName("lph_id");

                entity.Property(e => e.PrjId).HasColumnName("prj_id");

                // Both amounts are money columns, rounded to four decimal places.
                entity.Property(e => e.ReBetrag).HasColumnType("money");

                entity.Property(e => e.ReNummer).HasMaxLength(25);

                entity.Property(e => e.UprId).HasColumnName("upr_id");

                entity.Property(e => e.ZahlBetrag).HasColumnType("money");
            });

            // Firmen is keyed by fa_id, which most tables carry as their company reference.
            modelBuilder.Entity<Firmen>(entity =>
            {
                entity.HasKey(e => e.FaId);

                // This index, like the other unique indexes on key columns below, duplicates the
                // primary key. It is mapped so the model carries the index names used by the
                // database.
                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id")
                    .IsUnique();

                // The activation code is indexed but not unique.
                entity.HasIndex(e => e.Freischaltcode)
                    .HasName("freischaltcode");

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                // A new company gets 30 here when AnzeigeTage is left at its CLR default.
                entity.Property(e => e.AnzeigeTage)
                    .HasColumnName("anzeigeTage")
                    .HasDefaultValueSql("((30))");

                // BudgetGrenze falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.BudgetGrenze).HasDefaultValueSql("((0))");

                // The company name is required and holds up to 100 characters.
                entity.Property(e => e.Firmenname)
                    .HasColumnName("firmenname")
                    .HasMaxLength(100)
                    .IsRequired();

                // FlgEinsch falls back to 0 on insert.
                entity.Property(e => e.FlgEinsch)
                    .HasColumnName("flgEinsch")
                    .HasDefaultValueSql("((0))");

                // A new company saved with FlgLogin at its CLR default gets the database default
                // instead, because EF Core omits the column from the INSERT.
                entity.Property(e => e.FlgLogin)
                    .HasColumnName("flgLogin")
                    .HasDefaultValueSql("((1))");

                // FlgMinuten gets the database default when left at its CLR default on insert.
                entity.Property(e => e.FlgMinuten)
                    .HasColumnName("flgMinuten")
                    .HasDefaultValueSql("((1))");

                // FlgTage gets the database default when left at its CLR default on insert.
                entity.Property(e => e.FlgTage)
                    .HasColumnName("flgTage")
                    .HasDefaultValueSql("((1))");

                // FlgUhrzeiten falls back to 0 on insert.
                entity.Property(e => e.FlgUhrzeiten)
                    .HasColumnName("flgUhrzeiten")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.Freischaltcode)
                    .HasColumnName("freischaltcode")
                    .HasMaxLength(50);

                // This column has the money type with a database default.
                entity.Property(e => e.KmPausch)
                    .HasColumnName("kmPausch")
                    .HasColumnType("money")
                    .HasDefaultValueSql("((0))");

                // A new company gets 15 here when RundeMinuten is left at its CLR default.
                entity.Property(e => e.RundeMinuten)
                    .HasColumnName("rundeMinuten")
                    .HasDefaultValueSql("((15))");
            });

            // Trade maps to Gewerke, keyed by gew_id.
            modelBuilder.Entity<Trade>(entity =>
            {
                entity.ToTable("Gewerke");

                entity.HasKey(e => e.TradeId);

                entity.HasIndex(e => e.TradeId)
                    .HasName("gew_id")
                    .IsUnique();

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id");

                entity.Property(e => e.TradeId).HasColumnName("gew_id");

                // Required strings can't be null on save, and the 50 character limit is checked by
                // the database.
                entity.Property(e => e.Label)
                    .HasColumnName("gewerk")
                    .HasMaxLength(50)
                    .IsRequired();

                entity.Property(e => e.CategoryId).HasColumnName("kat_id");

                // Kuerzel holds at most 4 characters and is required.
                entity.Property(e => e.Token)
                    .HasColumnName("kuerzel")
                    .HasMaxLength(4)
                    .IsRequired();
            });

            // Category maps to Kategorien, keyed by kat_id and indexed by company.
            modelBuilder.Entity<Category>(entity =>
            {
                entity.ToTable("Kategorien");

                entity.HasKey(e => e.CategoryId);

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id")
                    .IsUnique();

                entity.Property(e => e.CategoryId).HasColumnName("kat_id");

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                entity.Property(e => e.Label)
                    .HasColumnName("kategorie")
                    .HasMaxLength(50)
                    .IsRequired();
            });

            // ServicePhase maps to Leistungsphasen, keyed by lph_id.
            modelBuilder.Entity<ServicePhase>(entity =>
            {
                entity.ToTable("Leistungsphasen");

                entity.HasKey(e => e.ServicePhaseId);

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id");

                entity.HasIndex(e => e.ServicePhaseId)
                    .HasName("lph_id")
                    .IsUnique();

                entity.Property(e => e.ServicePhaseId).HasColumnName("lph_id");

                // Budgetanteil falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.Budgetanteil)
                    .HasColumnName("budgetanteil")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.CategoryId).HasColumnName("kat_id");

                entity.Property(e => e.Label)
                    .HasColumnName("phase")
                    .HasMaxLength(50)
                    .IsRequired();

                // The phase number maps to phasenr, without a length or column type.
                entity.Property(e => e.PhaseNumber).HasColumnName("phasenr");
            });

            // Employee maps to Mitarbeiter, keyed by mab_id, which is referenced as mab_id by
            // several other tables.
            modelBuilder.Entity<Employee>(entity =>
            {
                entity.ToTable("Mitarbeiter");

                entity.HasKey(e => e.EmployeeId);

                entity.HasIndex(e => e.Admin)
                    .HasName("admin");

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                // The login is unique across all employees, so saving a second employee with an
                // existing login fails on save.
                entity.HasIndex(e => e.Login)
                    .HasName("login")
                    .IsUnique();

                entity.HasIndex(e => e.EmployeeId)
                    .HasName("mab_id")
                    .IsUnique();

                entity.Property(e => e.EmployeeId).HasColumnName("mab_id");

                entity.Property(e => e.Admin).HasColumnName("admin");

                // With a SQL default set, EF Core leaves the column out of the INSERT when the
                // property still holds its CLR default. The database value then applies, so a new
                // row can't be stored with the CLR default through a plain Add.
                entity.Property(e => e.Active)
                    .IsRequired()
                    .HasColumnName("aktiv")
                    .HasDefaultValueSql("((1))");

                // A new employee gets 8 here when WorkHoursPerDay is left at its CLR default.
                entity.Property(e => e.WorkHoursPerDay)
                    .HasColumnName("arbstd")
                    .HasDefaultValueSql("((8))");

                // A new employee's ArbstdOffen falls back to 0 on insert.
                entity.Property(e => e.ArbstdOffen)
                    .HasColumnName("arbstdOffen")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                // GroupLeader falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.GroupLeader)
                    .HasColumnName("groupLeader")
                    .HasDefaultValueSql("((0))");

                // The employee token is required and limited to 4 characters.
                entity.Property(e => e.Kuerzel)
                    .HasColumnName("kuerzel")
                    .HasMaxLength(4)
                    .IsRequired();

                entity.Property(e => e.Country)
                    .HasColumnName("land")
                    .HasMaxLength(100);

                // The login is required and holds at most 20 characters.
                entity.Property(e => e.Login)
                    .HasColumnName("login")
                    .HasMaxLength(20)
                    .IsRequired();

                entity.Property(e => e.LastName)
                    .HasColumnName("nachname")
                    .HasMaxLength(30)
                    .IsRequired();

                // The password column is required and holds at most 20 characters.
                entity.Property(e => e.Pass)
                    .HasColumnName("pass")
                    .HasMaxLength(20)
                    .IsRequired();

                entity.Property(e => e.Region)
                    .HasColumnName("region")
                    .HasMaxLength(100);

                // This column holds at most 10 characters. Its default text is stored by the
                // database when the property is left null.
                entity.Property(e => e.TmparbstdOffen)
                    .HasColumnName("TMParbstdOffen")
                    .HasMaxLength(10)
                    .HasDefaultValueSql("(N'0:00')");

                // This column holds at most 8 characters. It falls back to the database text
                // default when the property is null on insert.
                entity.Property(e => e.TmpstundenPauschal)
                    .HasColumnName("TMPStundenPauschal")
                    .HasMaxLength(8)
                    .HasDefaultValueSql("(N'0:00')");

                // When left null, this column gets its text default from the database.
                entity.Property(e => e.UebStdMod)
                    .HasMaxLength(50)
                    .HasDefaultValueSql("(N'Monat')");

                // Uebstdpauschal falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.Uebstdpauschal)
                    .HasColumnName("uebstdpauschal")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.FirstName)
                    .HasColumnName("vorname")
                    .HasMaxLength(30)
                    .IsRequired();
            });

            modelBuilder.Entity<MitarbeiterAdmins>(entity =>
            {
                entity.ToTable("Mitarbeiter_Admins");

                // With a composite key, the same pair of employee and admin can appear only once.
                // Adding it twice fails on save.
                entity.HasKey(e => new { e.MabId, e.Admin });

                entity.HasIndex(e => e.Admin)
                    .HasName("admin");

                entity.HasIndex(e => e.MabId)
                    .HasName("mab_id");

                entity.Property(e => e.MabId).HasColumnName("mab_id");

                entity.Property(e => e.Admin).HasColumnName("admin");
            });

            modelBuilder.Entity<AllowedToCaptureWorktimeFor>(entity =>
            {
                entity.ToTable("Mitarbeiter_Bearbeiter");

                // One row per pair of EmployeeId and AdditionalEditorId. Find takes the values in
                // this order.
                entity.HasKey(e => new { e.EmployeeId, e.AdditionalEditorId });

                entity.Property(e => e.EmployeeId).HasColumnName("mab_id");

                entity.Property(e => e.AdditionalEditorId).HasColumnName("bearbeiter");
            });

            // One row per employee and month.
            modelBuilder.Entity<MonthOfEmployee>(entity =>
            {
                entity.ToTable("Mitarbeiter_Monate");

                entity.HasKey(e => new { e.EmployeeId, e.Month });

                entity.HasIndex(e => e.EmployeeId)
                    .HasName("mab_id");

                entity.HasIndex(e => e.Month)
                    .HasName("monat");

                entity.Property(e => e.EmployeeId).HasColumnName("mab_id");

                entity.Property(e => e.Month).HasColumnName("monat");

                entity.Property(e => e.WorkHoursPerDay).HasColumnName("arbstunden");

                entity.Property(e => e.WorkingDays).HasColumnName("arbtage");

                entity.Property(e => e.WorkedHours).HasColumnName("geleistet");

                entity.Property(e => e.HoursToWork).HasColumnName("gesamt");

                // Urltage becomes 0 in the database when left at its CLR default.
                entity.Property(e => e.Urltage)
                    .HasColumnName("urltage")
                    .HasDefaultValueSql("((0))");
            });

            // A rate applies from GueltigAb onward. The index is named monat in the database.
            modelBuilder.Entity<MitarbeiterStundensaetze>(entity =>
            {
                entity.ToTable("Mitarbeiter_Stundensaetze");

                // One rate per employee and start date. A second rate for the same employee needs
                // a different GueltigAb.
                entity.HasKey(e => new { e.MabId, e.GueltigAb });

                entity.HasIndex(e => e.GueltigAb)
                    .HasName("monat");

                entity.HasIndex(e => e.MabId)
                    .HasName("mab_id");

                entity.Property(e => e.MabId).HasColumnName("mab_id");

                entity.Property(e => e.GueltigAb).HasColumnName("gueltig_ab");

                entity.Property(e => e.Funktion).HasMaxLength(255);

                // All cost parts of a rate are money values.
                entity.Property(e => e.Gemeinkosten).HasColumnType("money");

                entity.Property(e => e.Lohnkosten).HasColumnType("money");

                // These two cost parts fall back to 0 on insert when left at their CLR default.
                entity.Property(e => e.Lohnnebenkosten)
                    .HasColumnType("money")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.WagnisGewinn)
                    .HasColumnName("Wagnis_Gewinn")
                    .HasColumnType("money")
                    .HasDefaultValueSql("((0))");
            });

            modelBuilder.Entity<MitarbeiterUeberstundenAngerechnet>(entity =>
            {
                entity.ToTable("Mitarbeiter_Ueberstunden_Angerechnet");

                // UebstId is the key and maps to uebst_id.
                entity.HasKey(e => e.UebstId);

                entity.HasIndex(e => e.MabId)
                    .HasName("mab_id");

                entity.HasIndex(e => e.UebstId)
                    .HasName("uebst_id");

                entity.Property(e => e.UebstId).HasColumnName("uebst_id");

                // Bemerkung holds at most 50 characters.
                entity.Property(e => e.Bemerkung).HasMaxLength(50);

                // The employee id falls back to 0 when left at its CLR default, so a row added
                // without MabId belongs to no employee.
                entity.Property(e => e.MabId)
                    .HasColumnName("mab_id")
                    .HasDefaultValueSql("((0))");
            });

            modelBuilder.Entity<MitarbeiterVerfuegbar>(entity =>
            {
                entity.ToTable("Mitarbeiter_verfuegbar");

                // An employee can be listed once per company.
                entity.HasKey(e => new { e.MabId, e.FaId });

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.MabId)
                    .HasName("mab_id");

                entity.Property(e => e.MabId).HasColumnName("mab_id");

                entity.Property(e => e.FaId).HasColumnName("fa_id");
            });

            modelBuilder.Entity<Project>(entity =>
            {
                // Project maps to Projekte, keyed by prj_id.
                entity.ToTable("Projekte");

                entity.HasKey(e => e.ProjectId);

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id");

                entity.HasIndex(e => e.Number)
                    .HasName("nummer");

                entity.HasIndex(e => e.ProjectId)
                    .HasName("prj_id")
                    .IsUnique();

                // Each of the Std ids on a project has its own index.
                entity.HasIndex(e => e.StdCraftId)
                    .HasName("StdCraftId");

                entity.HasIndex(e => e.StdOperationId)
                    .HasName("StdOperationId");

                entity.HasIndex(e => e.StdServicePeriodId)
                    .HasName("StdServicePeriodId");

                entity.HasIndex(e => e.StdSubProjectId)
                    .HasName("StdSubProjectId");

                entity.Property(e => e.ProjectId).HasColumnName("prj_id");

                entity.Property(e => e.Abgesch).HasColumnName("abgesch");

                // Label is required and maps to the besch column.
                entity.Property(e => e.Label)
                    .HasColumnName("besch")
                    .HasMaxLength(255)
                    .IsRequired();

                // All budget columns of a project use money, with four decimal places.
                entity.Property(e => e.ExternalCostBudget).HasColumnType("money");

                entity.Property(e => e.FaId).HasColumnName("fa_id");

                // The category id falls back to 0 on insert when unset.
                entity.Property(e => e.CategoryId)
                    .HasColumnName("kat_id")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.Kbudget)
                    .HasColumnName("kbudget")
                    .HasColumnType("money");

                entity.Property(e => e.Kst)
                    .HasColumnName("KST")
                    .HasMaxLength(10);

                // The project token holds up to 10 characters, more than the 4 of trades or
                // employees.
                entity.Property(e => e.Token)
                    .HasColumnName("kuerzel")
                    .HasMaxLength(10);

                entity.Property(e => e.Number)
                    .HasColumnName("nummer")
                    .HasMaxLength(25);

                entity.Property(e => e.ProjectBudget).HasColumnType("money");

                // SAPNr holds at most 20 characters.
                entity.Property(e => e.Sapnr)
                    .HasColumnName("SAPNr")
                    .HasMaxLength(20);
            });

            modelBuilder.Entity<ProjekteAdmins>(entity =>
            {
                entity.ToTable("Projekte_Admins");

                // A project can list the same admin only once.
                entity.HasKey(e => new { e.PrjId, e.Admin });

                entity.HasIndex(e => e.Admin)
                    .HasName("admin");

                entity.HasIndex(e => e.PrjId)
                    .HasName("prj_id");

                entity.Property(e => e.PrjId).HasColumnName("prj_id");

                entity.Property(e => e.Admin).HasColumnName("admin");
            });

            modelBuilder.Entity<CanWorkOnProject>(entity =>
            {
                entity.HasKey(e => new { e.ProjectId, e.EmployeeId });

                entity.ToTable("Projekte_Bearbeiter");

                entity.HasIndex(e => e.EmployeeId)
                    .HasName("bearbeiter");

                entity.HasIndex(e => e.ProjectId)
                    .HasName("prj_id");

                entity.Property(e => e.ProjectId).HasColumnName("prj_id");

                entity.Property(e => e.EmployeeId).HasColumnName("bearbeiter");

                entity.Property(e => e.Budget).HasColumnName("budget");

                // This budget per project and employee is a money value, while Budget above is
                // mapped without a column type.
                entity.Property(e => e.Kbudget)
                    .HasColumnName("kbudget")
                    .HasColumnType("money");
            });

            // Projekte_Budgets has one budget row for each service phase of a project.
            modelBuilder.Entity<ProjekteBudgets>(entity =>
            {
                entity.ToTable("Projekte_Budgets");

                // One budget row per project and service phase, in key order PrjId, LphId.
                entity.HasKey(e => new { e.PrjId, e.LphId });

                entity.HasIndex(e => e.LphId )
                    .HasName("lph_id");

                entity.HasIndex(e => e.PrjId )
                    .HasName("prj_id");

                entity.Property(e => e.PrjId ).HasColumnName("prj_id");

                entity.Property(e => e.LphId ).HasColumnName("lph_id");

                // This is the money budget for one project and service phase.
                entity.Property(e => e.Kbudget)
                    .HasColumnName("kbudget")
                    .HasColumnType("money");
            });

            modelBuilder.Entity<ProjectLevelOperation>(entity =>
            {
                // ProjectLevelOperationId maps to prt_id, and its unique index below repeats the
                // key.
                entity.HasKey(e => e.ProjectLevelOperationId);

                entity.ToTable("Projekte_Taetigkeiten");

                entity.HasIndex(e => e.ProjectId)
                    .HasName("prj_id");

                entity.HasIndex(e => e.ProjectLevelOperationId)
                    .HasName("prt_id")
                    .IsUnique();

                entity.Property(e => e.ProjectLevelOperationId).HasColumnName("prt_id");

                entity.Property(e => e.ProjectId).HasColumnName("prj_id");

                // The description is required, with up to 100 characters.
                entity.Property(e => e.Description)
                    .HasColumnName("taetigkeit")
                    .HasMaxLength(100)
                    .IsRequired();
            });

            modelBuilder.Entity<OperationDescription>(entity =>
            {
                // OperationDescription lives in stdTaetigkeitsbesch and is keyed by stt_id.
                entity.HasKey(e => e.OperationDescriptionId);

                 entity.ToTable("stdTaetigkeitsbesch");

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id");

                entity.HasIndex(e => e.OperationDescriptionId)
                    .HasName("stt_id")
                    .IsUnique();

                entity.Property(e => e.OperationDescriptionId).HasColumnName("stt_id");

                entity.Property(e => e.CategoryId).HasColumnName("kat_id");

                // The description is required, with up to 200 characters.
                entity.Property(e => e.Description)
                    .HasColumnName("stdBesch")
                    .HasMaxLength(200)
                    .IsRequired();
            });

            // Hour maps to Stunden, keyed by std_id, with one row per time entry of a day.
            modelBuilder.Entity<Hour>(entity =>
            {
                entity.ToTable("Stunden");

                entity.HasKey(e => e.HourId);

                // Hours are indexed by begin, break and every foreign id, so filters on these
                // columns can use an index.
                entity.HasIndex(e => e.Begin)
                    .HasName("beginn");

                entity.HasIndex(e => e.TradeId)
                    .HasName("gew_id");

                entity.HasIndex(e => e.ServicePhaseId)
                    .HasName("lph_id");

                entity.HasIndex(e => e.Break)
                    .HasName("pause");

                entity.HasIndex(e => e.ProjectId)
                    .HasName("prj_id");

                entity.HasIndex(e => e.HourId)
                    .HasName("std_id")
                    .IsUnique();

                entity.HasIndex(e => e.DayId)
                    .HasName("tag_id");

                entity.HasIndex(e => e.OperationId)
                    .HasName("ttk_id");

                entity.HasIndex(e => e.SubProjectId)
                    .HasName("upr_id");

                entity.Property(e => e.HourId).HasColumnName("std_id");

                entity.Property(e => e.Abgerechnet).HasColumnName("abgerechnet");

                // A new hour saved with Abrechnungssatz at its CLR default is stored with the
                // database default of 0.
                entity.Property(e => e.Abrechnungssatz)
                    .HasColumnType("money")
                    .HasDefaultValueSql("((0))");

                // Angerechnet falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.Angerechnet)
                    .HasColumnName("angerechnet")
                    .HasDefaultValueSql("((0))");

                // Begin and End map to beginn and ende, while Duration is stored in its own
                // column.
                entity.Property(e => e.Begin).HasColumnName("beginn");

                // The comment is optional and holds up to 100 characters.
                entity.Property(e => e.Comment)
                    .HasColumnName("bemerkung")
                    .HasMaxLength(100);

                entity.Property(e => e.BemerkungIntern).HasColumnName("Bemerkung_intern");

                // When Description is null on insert, the database stores its default text.
                entity.Property(e => e.Description)
                    .HasColumnName("besch")
                    .HasMaxLength(200)
                    .HasDefaultValueSql("(N'')");

                entity.Property(e => e.Duration).HasColumnName("dauer");

                entity.Property(e => e.End).HasColumnName("ende");

                entity.Property(e => e.Destination)
                    .HasColumnName("fahrziel")
                    .HasMaxLength(100);

                // Foreign ids on an hour fall back to 0 in the database when left at their CLR
                // default. Rows with 0 here have no matching key in the related tables.
                entity.Property(e => e.TradeId)
                    .HasColumnName("gew_id")
                    .HasDefaultValueSql("((0))");

                // Kilometer falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.Kilometer)
                    .HasColumnName("kilometer")
                    .HasDefaultValueSql("((0))");

                // The service phase id falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.ServicePhaseId)
                    .HasColumnName("lph_id")
                    .HasDefaultValueSql("((0))");

                // The same default rule applies here. A new hour record saved with Break at its
                // CLR default is stored with the database default.
                entity.Property(e => e.Break)
                    .HasColumnName("pause")
                    .HasDefaultValueSql("((1))");

                entity.Property(e => e.Position)
                    .HasColumnName("position")
                    .HasMaxLength(6);

                // The project id falls back to 0 when left at its CLR default on insert.
                entity.Property(e => e.ProjectId)
                    .HasColumnName("prj_id")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.Rechnung).HasColumnName("rechnung");

                // DayId links an hour to the day's generated tag_id.
                entity.Property(e => e.DayId).HasColumnName("tag_id");

                entity.Property(e => e.Tmpabgerechnet)
                    .HasColumnName ("tmpabgerechnet")
                    .HasMaxLength(5);

                // The default "00:00" is 5 characters long, which is the limit of the other tmp
                // time columns.
                entity.Property(e => e.Tmpangerechnet)
                    .HasColumnName("tmpangerechnet")
                    .HasMaxLength(50)
                    .HasDefaultValueSql("(N'00:00')");

                // Five characters is the most this column holds. A longer string is rejected by
                // the database on save.
                entity.Property(e => e.Tmpbeginn)
                    .HasColumnName("tmpbeginn")
                    .HasMaxLength(5);

                entity.Property(e => e.Tmpdauer)
                    .HasColumnName("tmpdauer")
                    .HasMaxLength(5);

                entity.Property(e => e.Tmpende)
                    .HasColumnName("tmpende")
                    .HasMaxLength(5);

                // The operation id falls back to 0 when left unset on insert.
                entity.Property(e => e.OperationId)
                    .HasColumnName("ttk_id")
                    .HasDefaultValueSql("((0))");

                // UebStdAngerechnet falls back to 0 on insert when left at its CLR default.
                entity.Property(e => e.UebStdAngerechnet).HasDefaultValueSql("((0))");

                // The sub-project id falls back to 0 when left unset on insert.
                entity.Property(e => e.SubProjectId)
                    .HasColumnName("upr_id")
                    .HasDefaultValueSql("((0))");
            });

            // Operation maps to Taetigkeiten, keyed by ttk_id.
            modelBuilder.Entity<Operation>(entity =>
            {
                entity.ToTable("Taetigkeiten");

                entity.HasKey(e => e.OperationId);

                entity.HasIndex(e => e.CategoryId)
                    .HasName("kat_id");

                entity.HasIndex(e => e.OperationId)
                    .HasName("ttk_id")
                    .IsUnique();

                entity.Property(e => e.OperationId).HasColumnName("ttk_id");

                entity.Property(e => e.CategoryId).HasColumnName("kat_id");

                // The operation token is required and holds at most 2 characters.
                entity.Property(e => e.Token)
                    .HasColumnName("kuerzel")
                    .HasMaxLength(2)
                    .IsRequired();

                entity.Property(e => e.Label)
                    .HasColumnName("taetigkeit")
                    .HasMaxLength(50)
                    .IsRequired();

                // A new operation whose UebStdFaktor still holds its CLR default is stored with
                // the database default.
                entity.Property(e => e.UebStdFaktor)
                  .HasDefaultValueSql("((1))");
            });

            modelBuilder.Entity<ProjectLevelOperationDescription>(entity =>
            {
                entity.ToTable("Taetigkeitsbeschreibungen");

                // The key maps to tkb_id.
                entity.HasKey(e => e.ProjectLevelOperationDescriptionId);

                entity.HasIndex(e => e.Description)
                   .HasName("Taetigkeitsbeschreibungenbesch");

                entity.HasIndex(e => e.ProjectId)
                   .HasName("prj_id");

                entity.HasIndex(e => e.ProjectLevelOperationDescriptionId)
                   .HasName("tkb_id")
                   .IsUnique();

                entity.Property(e => e.ProjectLevelOperationDescriptionId).HasColumnName("tkb_id");

                // The description is required and indexed by the Taetigkeitsbeschreibungenbesch
                // index.
                entity.Property(e => e.Description)
                    .HasColumnName("besch")
                    .HasMaxLength(200)
                    .IsRequired();

                entity.Property(e => e.ProjectId).HasColumnName("prj_id");
            });

            // Day maps to Tage, and its key property Id maps to tag_id.
            modelBuilder.Entity<Day>(entity =>
            {
                entity.ToTable("Tage");

                entity.HasKey(e => e.Id );

                // Days are indexed by date and by employee, which fits queries that look up an
                // employee's day.
                entity.HasIndex(e => e.Date)
                    .HasName("datum");

                entity.HasIndex(e => e.EmployeeId)
                    .HasName("mab_id");

                entity.HasIndex(e => e.Id)
                    .HasName("tag_id")
                    .IsUnique();

                entity.Property(e => e.EmployeeId).HasColumnName("mab_id");

                entity.Property(e => e.Date).HasColumnName("datum");

                // The day's begin and end map to beginn and ende, the same column names that Hour
                // uses for its own times.
                entity.Property(e => e.TotalBegin).HasColumnName("beginn");

                entity.Property(e => e.Comment)
                    .HasColumnName("bemerkung")
                    .HasMaxLength(100);

                // Work, break and total durations are stored in separate columns and are not
                // computed by this mapping.
                entity.Property(e => e.WorkDuration).HasColumnName("stunden");

                entity.Property(e => e.TotalEnd).HasColumnName("ende");

                entity.Property(e => e.BreakDuration).HasColumnName("pausen");

                entity.Property(e => e.TotalDuration).HasColumnName("dauer");

                // The database generates tag_id on insert. EF Core reads it back after
                // SaveChanges, and that value becomes the DayId that Hour rows point at.
                entity.Property(e => e.Id)
                    .HasColumnName("tag_id")
                    .ValueGeneratedOnAdd();

                // These text columns hold at most five characters each.
                entity.Property(e => e.Tmpbeginn)
                    .HasColumnName("tmpbeginn")
                    .HasMaxLength(5);

                entity.Property(e => e.Tmpende)
                    .HasColumnName("tmpende")
                    .HasMaxLength(5);

                // Vacation maps to the urlaub column.
                entity.Property(e => e.Vacation).HasColumnName("urlaub");
            });

            modelBuilder.Entity<Ueberstundenzeiten>(entity =>
            {
                // SatzId is the key of this table and maps to satz_id.
                entity.HasKey(e => e.SatzId);

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.SatzId)
                    .HasName("satz_id");

                // Von and Bis are stored next to the text columns vontmp and bistmp, each up to 50
                // characters.
                entity.Property(e => e.SatzId).HasColumnName("satz_id");

                entity.Property(e => e.Bis).HasColumnName("bis");

                entity.Property(e => e.Bistmp)
                    .HasColumnName("bistmp")
                    .HasMaxLength(50);

                // When left at its CLR default, the company id becomes 0 in the database.
                entity.Property(e => e.FaId)
                    .HasColumnName("fa_id")
                    .HasDefaultValueSql("((0))");

                // A new row whose Faktor is at its CLR default is stored with the database
                // default.
                entity.Property(e => e.Faktor)
                    .HasColumnName("faktor")
                    .HasDefaultValueSql("((1))");

                entity.Property(e => e.Gueltigab).HasColumnName("gueltigab");

                entity.Property(e => e.Von).HasColumnName("von");

                entity.Property(e => e.Vontmp)
                    .HasColumnName("vontmp")
                    .HasMaxLength(50);
            });

            // SubProject maps to Unterprojekte and belongs to a project through prj_id.
            modelBuilder.Entity<SubProject>(entity =>
            {
                entity.HasKey(e => e.SubProjectId);

                entity.ToTable("Unterprojekte");

                entity.HasIndex(e => e.ProjectId)
                    .HasName("prj_id");

                entity.HasIndex(e => e.SubProjectId)
                    .HasName("upr_id")
                    .IsUnique();

                entity.Property(e => e.SubProjectId).HasColumnName("upr_id");

                entity.Property(e => e.ProjectId).HasColumnName("prj_id");

                // The sub-project name is required and holds up to 100 characters.
                entity.Property(e => e.Beschreibung)
                    .HasColumnName("unterprojekt")
                    .HasMaxLength(100)
                    .IsRequired();
            });

            modelBuilder.Entity<Zuschlaege>(entity =>
            {
                // SzId is the key and maps to sz_id.
                entity.HasKey(e => e.SzId);

                entity.HasIndex(e => e.FaId)
                    .HasName("fa_id");

                entity.HasIndex(e => e.SzId)
                    .HasName("sz_id");

                entity.Property(e => e.SzId).HasColumnName("sz_id");

                // When left at its CLR default, the company id becomes 0 in the database.
                entity.Property(e => e.FaId)
                    .HasColumnName("fa_id")
                    .HasDefaultValueSql("((0))");

                entity.Property(e => e.Gueltigab).HasColumnName("gueltigab");

                // Zuart holds at most 50 characters.
                entity.Property(e => e.Zuart)
                    .HasColumnName("zuart")
                    .HasMaxLength(50);

                // A new surcharge left at its CLR default is stored as 0.
                entity.Property(e => e.Zuschlag)
                    .HasColumnName("zuschlag")
                    .HasDefaultValueSql("((0))");
            });
        }

        /// <summary>
        /// By overriding this method, one could implement validation logic here.
        /// </summary>
        /// <param name="optionsBuilder">The options builder.</param>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // No provider or connection is configured here, so the options passed to the
            // constructor must already hold both. Otherwise the first query throws.
            if (optionsBuilder.IsConfigured)
            {

            }
        }

        #endregion
    }
}

#pragma warning restore 1591
