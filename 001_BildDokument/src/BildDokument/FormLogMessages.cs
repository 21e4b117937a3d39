/*
 * The log window, docked at the bottom of the main window: it lists LogController's messages,
 * those logged before it was opened first, and keeps the newest in view. Closing it only hides it,
 * so Fönster > Loggfönster shows it again with its lines.
 */
using System.Windows.Forms;
using BildDokument.Controllers;
using WeifenLuo.WinFormsUI.Docking;

namespace BildDokument
{
    public class FormLogMessages : DockContent
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };

        public FormLogMessages()
        {
            Text = "Logg";
            ShowHint = DockState.DockBottom;
            DockAreas = DockAreas.DockBottom | DockAreas.DockTop | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.Float;
            HideOnClose = true;
            Controls.Add(list);
            list.Items.AddRange(LogController.Instance.Messages);
            LogController.Instance.OnNewMessage += OnNewMessage;
            Disposed += (s, e) => LogController.Instance.OnNewMessage -= OnNewMessage;
        }

        /// <summary>
        /// Messages from other threads (the pipe server) are passed to the window's thread.
        /// </summary>
        void OnNewMessage(string line)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new System.Action<string>(OnNewMessage), line);
                return;
            }
            list.TopIndex = list.Items.Add(line);
        }
    }
}
