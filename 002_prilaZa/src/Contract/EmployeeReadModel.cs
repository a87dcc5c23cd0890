/*
 * Flat employee read models: a short form with a display name and daily hours, and a fuller record
 * with company, country and region.
 */
namespace prilaZa.Contract
{
    public class EmployeeNameReadModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A float, so fractional daily hours such as 7.5 fit.
        /// </summary>
        public float WorkHoursPerDay { get; set; }
    }

    public class EmployeeReadModel
    {
        public int Id { get; set; }

        public int CompanyId { get; set; }
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Country { get; set; }

        public string Region { get; set; }
    }
}
