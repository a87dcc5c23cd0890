/*
 * Plain holder tying a CompanyId and an Application string to an ActivationKey string.
 */
namespace DataLayer
{
    public class ActivationKeys
    {
        public int CompanyId { get; set; }
        public string Application { get; set; }
        public string ActivationKey { get; set; }
    }
}
