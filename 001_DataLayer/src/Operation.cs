/*
 * Operation tied to a Category by id and reference, with a float UebStdFaktor that is 0 when
 * unset.
 */
namespace DataLayer
{
    public class Operation
    {
        public int OperationId { get; set; }
        public string Token { get; set; }
        public string Label { get; set; }
        public int CategoryId { get; set; }
        public Category Category { get; set; }
        public float UebStdFaktor { get; set; }
    }
}
