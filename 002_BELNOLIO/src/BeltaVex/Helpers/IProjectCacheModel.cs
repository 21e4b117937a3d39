/*
 * Lets a project cache model be filled from a Project or a DataRow.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface IProjectCacheModel 
    {
        void CreateFrom(Project model);
        void CreateFrom(DataRow model);
    }
}
