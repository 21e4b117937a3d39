/*
 * Plain data for one folder entry: name, in-use flag, type and an integer priority.
 */
namespace BildDokument.DataTypes
{
    public class FolderPriorityItem
    {
        public string Name { get; set; }
        public bool InUse { get; set; }
        public FolderItemType Type { get; set; }
        public int Priority { get; set; }
    }
}
