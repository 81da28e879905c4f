/*
 * Holds a nullable employee count that its constructor always sets.
 */
namespace PunchIn.Models
{
    public class TimeFlowLicense
    {
        public int? Employees { get; set; }
        public TimeFlowLicense(int employee)
        {
            Employees = employee;
        }
    }
}
