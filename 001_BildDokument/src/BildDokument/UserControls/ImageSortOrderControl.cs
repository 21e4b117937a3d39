/*
 * Edits the settings' ImagePriority: the image sources in the order they are searched, each with
 * its in-use tick. Upp and Ned move the selected source; the list order is the search order and
 * each source's Priority is set to its place.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BildDokument.DataTypes;

namespace BildDokument
{
    public class ImageSortOrderControl : UserControl
    {
        readonly CheckedListBox list = new CheckedListBox { Location = new Point(0, 0), Size = new Size(380, 150), CheckOnClick = true, IntegralHeight = false };
        BindingList<FolderPriorityItem> items;
        bool filling = false;

        public ImageSortOrderControl()
        {
            var up = new Button { Text = "Upp", Location = new Point(390, 0) };
            var down = new Button { Text = "Ned", Location = new Point(390, 30) };
            up.Click += (s, e) => MoveItem(-1);
            down.Click += (s, e) => MoveItem(1);
            list.ItemCheck += (s, e) => { if (!filling) items[e.Index].InUse = e.NewValue == CheckState.Checked; };
            Controls.AddRange(new Control[] { list, up, down });
        }

        public StdAppSettings DataSource
        {
            set
            {
                items = value?.ImagePriority;
                Fill();
            }
        }

        void Fill()
        {
            filling = true;
            list.Items.Clear();
            if (items != null)
                foreach (var item in items)
                    list.Items.Add(item.Name, item.InUse);
            filling = false;
        }

        void MoveItem(int step)
        {
            int from = list.SelectedIndex, to = from + step;
            if (items == null || from < 0 || to < 0 || to >= items.Count)
                return;
            var item = items[from];
            items.RemoveAt(from);
            items.Insert(to, item);
            for (int i = 0; i < items.Count; i++)
                items[i].Priority = i;
            Fill();
            list.SelectedIndex = to;
        }
    }
}
