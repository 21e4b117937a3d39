/*
 * Stand-in for the program's installer and for the remote-assistance client: the update server
 * stand-in (stubs/start-demo.sh) publishes it under both names. Started, it shows that it ran: it
 * writes <its own path>.ran and shows a message naming itself.
 */
using System;
using System.IO;
using System.Windows.Forms;

static class StandIn
{
    static void Main()
    {
        string exe = typeof(StandIn).Assembly.Location;
        File.WriteAllText(exe + ".ran", DateTime.Now.ToString("s"));
        MessageBox.Show(Path.GetFileName(exe) + " (stand-in) kördes.", "Stand-in");
    }
}
