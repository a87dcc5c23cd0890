/*
 * Pairs an EmployeeId with an AdditionalEditorId, and Employee holds a collection of these rows.
 */
namespace DataLayer
{
    public class AllowedToCaptureWorktimeFor
    {
        public int EmployeeId { get; set; }
        public int AdditionalEditorId { get; set; }
    }
}
