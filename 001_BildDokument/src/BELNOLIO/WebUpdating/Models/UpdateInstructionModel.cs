/*
 * What an update's Instructions.xml tells the unpacker: the files of the installation that an
 * update never overwrites.
 */
using System.Collections.Generic;


namespace BELNOLIO.WebUpdating.Models
{
    public class UpdateInstructionModel
    {
        public List<string> NeverOverwrites { get; set; } = new List<string>();
    }
}
