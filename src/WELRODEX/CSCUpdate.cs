/*
 * Empty class: a parameterless constructor and no fields or methods.
 */
namespace WELRODEX
{
    public class CSCUpdate
    {
        public CSCUpdate()
        {
        }
    }
}
