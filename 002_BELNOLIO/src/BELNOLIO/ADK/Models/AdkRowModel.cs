/*
 * Wraps one row of a table by handing the table and a row pointer to AdkHelper.
 */
namespace BELNOLIO.Adk.Models
{
    public class AdkRowModel : AdkHelper
    {
        public AdkRowModel(AdkTables table, int rowpointer) : base(table, rowpointer)
        {
        }
    }
}
