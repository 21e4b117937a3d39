/*
 * Hosts the main window: it loads settings and license state, docks the log and application forms,
 * and works through a queue of command-line commands one at a time from a timer. New commands
 * raise ApplicationCommandLines.onNewCommand, which is marshalled to the UI thread and switches
 * the timer on. Each tick turns the timer off, dequeues one command, builds a job from the named
 * template, applies the output switches and runs it. The running flag keeps ticks from
 * overlapping, and a shutdown switch makes the form close once the queue is empty. The tray icon
 * walks an update through check, download and install, and each balloon click handler unhooks
 * itself and hooks the next step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

using WeifenLuo.WinFormsUI.Docking;

using   BildDokument;
using   BildDokument.Dialogs;
using   BildDokument.DataTypes;
using   BildDokument.Controllers;
using   BildDokument.Helpers;
using   BildDokument.Utils.Pipes;

using   BELNOLIO.Helpers;
using   BELNOLIO.License;
using   BELNOLIO.WebUpdating;

using System.Linq.Expressions;
using BildDokument.Properties;

namespace BildDokument
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Passed as the timeout argument to every ShowBalloonTip call in the update flow.
        /// </summary>
        static int BALLOON_TIP_TIMEOUT = 30;



        
        /// <summary>
        /// Backing field for Instance; it stays null until the first access.
        /// </summary>
        static MainForm instance = null;
        public static MainForm Instance
        {
            get
            {
                // The form is created on first access, and every later call returns that same
                // object.
                if (null == instance)
                    instance = new MainForm();
                return instance;
            }
        }


        /// <summary>
        /// Set once any dequeued command carries the Shutdown switch and never cleared here. From
        /// then on, an empty queue in Timer1_Tick closes the form and exits the application.
        /// </summary>
        bool shutdownonemptyqueue = false;


        /// <summary>
        /// True while Timer1_Tick is working on a command. A tick that finds it set returns at
        /// once, and Updatecount leaves the timer alone while it is set. The finally block in
        /// Timer1_Tick clears it even when the command fails.
        /// </summary>
        bool running = false;


        public MainForm()
        {
            InitializeComponent();
            dockPanel.Theme = new PlainTheme();
        }


        void OnRegistrationOK()
        {
            timer1.Enabled = false;
            FormStorage.AppForm.Enabled = true;
        }

        // called every time we have a new command for the system.
        void OnNewCommand()
        {
            // Invoke runs Updatecount on the thread that owns the form and blocks the caller until
            // it finishes, so the timer is only touched from that thread.
            this.Invoke(new System.Windows.Forms.MethodInvoker(Updatecount));
        }

        public void Updatecount()
        {
            // Turns the timer on only when no command is in progress, so the next tick picks up
            // the first queued command. The queue count is logged before anything is dequeued.
            if (Equals(running, false))
            {
                LogController.Instance.AddEventDebug("Got new action", ApplicationCommandLines.CommandQueue.Count.ToString());

                timer1.Enabled = true;
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            ApplicationController.ApplicationModel.Init();                   // must be first, so that all settings are loaded
            Globals.Instance.Load();

            Globals.Lizard.OnValidLicense += Globals.Instance.OnValidLicense;        

            FilesystemHelper.SetWorkFolder(Globals.Instance.GetCommonDataDir());
            FilesystemHelper.CreateProfileFileStructure();

            Text = $"{AssemblyInfo.Title} {AssemblyInfo.Version}";

            InitTrayIcon();
            // Layout is suspended while both forms are docked, so the window lays out once at
            // ResumeLayout. The log form is docked first, then the application form.
            SuspendLayout();
            ShowLogForm();
            

            ShowApplicationForm();

            ResumeLayout();

            // Commands added later through ApplicationCommandLines raise onNewCommand, which ends
            // in Updatecount switching the timer on.
            ApplicationCommandLines.onNewCommand += OnNewCommand;
            // Queues the arguments this process was started with, so a launch with switches is
            // handled like any later command.
            EnqueueStartParameters();


            // The timer starts only with a valid license; otherwise it stays off and the
            // application form is disabled.
            if (Globals.Lizard.Validate())
                timer1.Enabled = true;
            else
                FormStorage.AppForm.Enabled = false;


            // Progress events from LogController drive the status strip's label and progress bar.
            LogController.Instance.OnProgressStatus         += ProgressStatus;
            LogController.Instance.OnProgressEventStep      += Instance_OnProgressEventStep;
            LogController.Instance.OnProgressEventBegin     += Instance_OnProgressEventBegin;
            LogController.Instance.OnProgressEventClose     += Instance_OnProgressEventClose;

            // A check runs when the last one is older than midnight three days ago. Example: if
            // today is day 10, a check stamped on day 6 triggers one, while a check at any hour of
            // day 7 does not.
            if (Globals.Instance.Settings.LastWebUpdateCheck < DateTime.Today.AddDays(-3))
                CheckForUpdateclicked(this, new EventArgs());
        }


        private void InitTrayIcon()
        {
            // The tray icon reuses the form's icon and stays hidden until CheckForUpdateclicked
            // finds an update. The download and install items start disabled, are enabled as each
            // update step succeeds, and share their handlers with the balloon clicks.
            TrayIcon.Icon = Icon;            
            TrayIcon.Text = AssemblyInfo.Title;
            TrayIcon.Visible = false;
            TrayMenuCheckForUpdateItem.Click += CheckForUpdateclicked;
            TrayMenuDownloadItem.Click += AppUpdateBalloonClicked;
            TrayMenuInstallUpdateItem.Click += InstallUpdateBalloonclicked;
            TrayMenuCloseAppItem.Click += CloseAppClicked;
            TrayMenuCheckForUpdateItem.Enabled = true;
            TrayMenuDownloadItem.Enabled = false;
            TrayMenuInstallUpdateItem.Enabled = false;

        }

        void Instance_OnProgressEventClose()
        {
            this.toolStripProgressBar1.Visible = false;
        }

        void Instance_OnProgressEventBegin(int count)
        {
            // Resets the bar to the range 0..count with value 0 and shows it.
            // Instance_OnProgressEventStep then advances the bar, and
            // Instance_OnProgressEventClose hides it again.
            this.toolStripProgressBar1.Visible = true;
            this.toolStripProgressBar1.Minimum = 0;
            this.toolStripProgressBar1.Maximum = count;
            this.toolStripProgressBar1.Value = 0;

        }

        void Instance_OnProgressEventStep(int count)
        {
            // Advances by the given amount, not by the designer's Step of 1. Example: after
            // Begin(4), four calls of Step(1) fill the bar; Increment clamps at Maximum, so an
            // extra Step(3) leaves it full.
            this.toolStripProgressBar1.Increment(count);

        }
        public  void ProgressStatus(string status)
        {
            this.toolStripStatusLabel1.Text = status;
        }

        static void EnqueueStartParameters()
        {
            // Any failure in parsing or queuing is swallowed, so malformed start-up switches
            // simply produce no command.
            try
            {
                // The first element is the program's own path, so Length > 1 means at least one
                // switch was given. The whole array, path included, goes to Parse.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 1)
                    ApplicationCommandLines.Add(ApplicationCommandLines.Parse(args));
            }
            catch
            {
            }
        }
 
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Globals.CloseVismaConnection();
                using (Form frm = new FormSettings())
                {
                    // OK saves the settings; any other result calls Load instead of saving, so the
                    // settings are read back from storage.
                    if (DialogResult.OK == frm.ShowDialog())
                        Globals.Instance.Save();
                    else
                        Globals.Instance.Load();
                }
                try
                {
                    // Templates are reloaded whichever way the dialog closed. A failure here only
                    // goes to the debug log, while any other error in this handler is shown in a
                    // message box.
                    FormStorage.AppForm.ReloadTemplates();

                }
                catch (Exception ex)
                {
                    LogController.Log.Debug("ReloadTemplates", ex);

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void avslutaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same as the tray's close item: it sets DialogResult to OK and then closes, which
            // runs MainForm_FormClosed.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void displayLogWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLogForm();
        }
        private void ShowApplicationForm()
        {

            FormApplication form = FormStorage.AppForm;

            this.dockPanel.SuspendLayout(true);
            // Show(dockPanel) docks the form inside the panel, and suspending the panel's layout
            // around the call keeps it from re-laying out partway through.
            form.Show(dockPanel);
            dockPanel.ResumeLayout(true, true);
        }

        private void ShowLogForm()
        {
            FormLogMessages form = FormStorage.LogForm;

            this.dockPanel.SuspendLayout(true);
            form.Show(dockPanel);
            dockPanel.ResumeLayout(true, true);
        }
        private void omToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (Form frm = new AboutBox1())
                frm.ShowDialog();
        }


        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each teardown step has its own try, so a failure in one still lets the later ones
            // run. Only an error while stopping the pipe thread is logged.
            try
            {
                Globals.CloseVismaConnection();
            }
            catch
            {
            }
            try
            {
                FormStorage.DisposeForms();
                // Under Mono a tray icon left to its finalizer talks to a display already gone.
                TrayIcon.Dispose();
            }
            catch
            {
            }
            
            try
            {
                // close down the pipe thread in a friendly way
                PipeServer.KillPipeThread();
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MainForm_Closed", ex);
            }

            LogController.Instance.OnProgressStatus -= ProgressStatus;
        }

        private void registreraProgramvaraToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (FormRegisterSoftware frm = new FormRegisterSoftware())
            {
                // Hands the dialog the same Globals.Lizard object that MainForm_Load validated.
                frm.Lizzie = Globals.Lizard;

                frm.ShowDialog();
            }
        }
        private void Timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Guards against a tick arriving while one is in progress. The flag is set before
                // any other work, so such a tick returns at once.
                if (Equals(running, true)) return;
                running = true;   
                try
                {
                    // The timer is switched off for the whole tick. Each tick handles at most one
                    // command and switches the timer back on while more are queued; otherwise it
                    // runs again when Updatecount or MainForm_Load enables it.
                    timer1.Enabled = false;

                    if (ApplicationCommandLines.CommandQueue.Count == 0)
                    {
                        // An empty queue with the shutdown flag set closes the form and ends the
                        // message loop; without the flag the tick just ends.
                        if (shutdownonemptyqueue)
                        {
                            this.Close();
                            Application.Exit();
                        }
                        return;
                    }

                    ApplicationCommandLines cmd = ApplicationCommandLines.CommandQueue.Dequeue();


                    #region Switch On Commands
                    if (cmd.DisableGui)
                    {
                        // Applies to this command only, because the finally block sets DisableGui
                        // back to false.
                        ApplicationController.DisableGui = true;

                    }
                    #region Install
                    if (cmd.Install)
                    {
                        try
                        {
                            LogController.Instance.NewMessage("Installerar Visma Integrationsmeny / DynamicMenu.xml ");

                            // Builds one pair per template profile: the display name, and a
                            // command line with /action printnamed and /template set to the
                            // profile's name, with the %U, %R and %F tokens copied in unchanged.
                            // Any failure goes to the message log and the debug log and does not
                            // stop the rest of the command.
                            List<KeyValuePair<string, string>> menuentries = new List<KeyValuePair<string, string>>();

                            foreach (Profile pr in Globals.Instance.Settings.Templates)
                            {
                                menuentries.Add(new KeyValuePair<string, string>(
                                    pr.ProfileDisplayName,
                                    string.Format(@"/action printnamed /template {0:s} /id %U /register %R /vismapath %F", pr.ProfileName)));
                            }

                            // Each pair becomes an entry of the accounting system's menu, found
                            // again by its title, under a menu of the program's own.
                            foreach (var item in menuentries)
                                BELNOLIO.Adk.AdkUtils.InstallVismaIntegrationKey(AssemblyInfo.Title, AssemblyInfo.Title, Application.ExecutablePath, item.Value, item.Key, null, item.Key);
                        }
                        catch (Exception ex)
                        {
                            LogController.Instance.NewMessage("Misslyckades::" + ex.Message);

                            LogController.Log.Debug("Install failed", ex);
                        }

                    }
                    #endregion

                    // The flag only takes effect once the queue is empty, so the command that sets
                    // it still runs in full first.
                    if (cmd.Shutdown)
                        shutdownonemptyqueue = true;

                    // Only an empty string is replaced with the company path; a null VismaPath is
                    // left as it is.
                    if (cmd.VismaPath == string.Empty)
                        cmd.VismaPath = Globals.Instance.Settings.CompanyPath;
                    #endregion

                    #region If Running As is Just to Run a Template.
                    if (!string.IsNullOrEmpty(cmd.TemplateName))
                    {
                        // Creata a Job and Run it. You know for print!
                        Job job = null;
                        // The name is trimmed for the lookup but logged untrimmed below when no
                        // template matches. A null job ends the command without running anything.
                        job = ApplicationController.CreateJobFromName(cmd.TemplateName.Trim());

                        if (job == null)
                        {
                            LogController.Instance.NewMessage("Fann ingen mall med namnet: " + cmd.TemplateName);
                        }
                        else
                        {
                            job.CommandLineJob = true;

                            // The document number is converted to an int for order, booking and
                            // offer jobs, and article jobs get none. Null converts to 0, while
                            // text that is not a whole number throws; the catch below logs that as
                            // an error and the job is not run.
                            if (job is OrderJob)

                                (job as OrderJob).Ordernr = Convert.ToInt32(cmd.DocumentNumber);

                            else if (job is BookingJob)

                                (job as BookingJob).BookingNo = Convert.ToInt32(cmd.DocumentNumber);

                            else if (job is ArticleJob)
                            {

                            }

                            else if (job is OfferJob)
                                (job as OfferJob).Offerno = Convert.ToInt32(cmd.DocumentNumber);

                            job.Settings.Print = cmd.Print;
                            // Printer name, recipient and PDF file name replace the template's
                            // values only when given, so an omitted switch keeps what the template
                            // has.
                            if (!string.IsNullOrEmpty(cmd.PrinterName))
                                job.Settings.PrinterName = cmd.PrinterName;

                            job.Settings.Email = cmd.Email;
                            if (!string.IsNullOrEmpty(cmd.EmailRecipient))
                                job.Settings.EmailRecipient = cmd.EmailRecipient;

                            job.Settings.Pdf = cmd.Pdf;
                            if (!string.IsNullOrEmpty(cmd.PdfFilename))
                                job.Settings.PdfFilename = cmd.PdfFilename;

                            job.Settings.Preview = cmd.Preview;
                            // A command that asks for no output prints, as the accounting
                            // system's menu entries do.
                            job.Settings.Print = cmd.Print || !(cmd.Pdf || cmd.Email || cmd.Preview);

                            ApplicationController.RunJob(job);
                        }

                    #endregion

                    }
                    // Checked again after the command so the last one leads straight to exit.
                    // Example: a single queued command with a template and the shutdown switch is
                    // dequeued, sets the flag, runs its job, finds the queue empty here and closes
                    // the application.
                    if (ApplicationCommandLines.CommandQueue.Count == 0)
                    {
                        if (shutdownonemptyqueue)
                        {
                            this.Close();
                            Application.Exit();
                        }
                        return;
                    }
                    timer1.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Errors from one command go to the user-visible log, and the finally block
                    // still resets DisableGui and running.
                    LogController.Instance.ItemError("Ett fel uppstod: " + ex.Message);

                }
                finally
                {


                    ApplicationController.DisableGui = false;
                    running = false;


                }
            }

            catch (Exception ex)
            {
                // Catches anything the inner finally or the guard itself throws and writes it only
                // to the debug log.
                LogController.Log.Debug("Timer1_Tick()", ex);

            }
        }

        private void estToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer1.Interval = 1000;
            timer1.Enabled = true;

            Application.DoEvents();
        }



        private void HelpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (Form frm = new HelpCommandLines())
            {
                frm.ShowDialog();
            }
        }

        private void TestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(BildDokument.Properties.Settings.Default.StartDesigner.ToString());
        }

        private void VisaDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick is set in the designer, so Checked already holds the new state when
            // Click fires; that state is stored in the StartDesigner user setting.
            Settings.Default.StartDesigner = (sender as ToolStripMenuItem).Checked;
        }

        private void TestNestingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reachable only from the Debug menu, which the designer hides.
            TestClass.TestNesting();
        }



        /// <summary>
        /// Launch the remote assistance tool.
        /// </summary>
        private void getRemoteAssistanceMenuItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored in finally whether or not the launch throws, and a
                // failure is shown in an error box.
                Cursor.Current = Cursors.WaitCursor;

                RemoteAssistanceHelper.LaunchRemoteAssistanceApp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }



        private void CheckForUpdateclicked(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Returns true when a newer version is found; FoundVersion then holds that version
                // for the balloon text.
                bool res = UpdateController.Instance.SearchForUpdate(Defs.AppID, AssemblyInfo.ExeName);

                // Stamped after every search that returns, whether or not an update was found; a
                // search that throws leaves the old stamp.
                Globals.Instance.Settings.LastWebUpdateCheck = DateTime.Now;

                if (res)
                {
                    this.TrayIcon.Text = $"{AssemblyInfo.Title} - Uppdatering finns tillgänglig";
                    this.TrayMenuDownloadItem.Enabled = true;
                    TrayIcon.BalloonTipTitle = $"Uppdatering tillgänglig";
                    TrayIcon.BalloonTipText = $"Det finns en ny version, {UpdateController.Instance.FoundVersion}, tillgänglig.\n\nKlicka här för att hämta den.";
                    TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
                    // The tray icon starts hidden, so it is made visible here before the balloon
                    // can show. Clicking the balloon starts the download step.
                    TrayIcon.Visible = true;
                    // A balloon that timed out left its handler hooked: a second check must not hook it again.
                    TrayIcon.BalloonTipClicked -= AppUpdateBalloonClicked;
                    TrayIcon.BalloonTipClicked += AppUpdateBalloonClicked;
                    TrayIcon.ShowBalloonTip(BALLOON_TIP_TIMEOUT);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private void AppUpdateBalloonClicked(object sender, EventArgs e)
        {
            try
            {
                // Unhooks itself first so a later balloon click does not start the download again.
                // The same handler also serves the tray's download item.
                TrayIcon.BalloonTipClicked -= AppUpdateBalloonClicked;

                // first make sure we have a path to write to...
                var dir = UpdateController.Instance.GetWorkFolder(Defs.AppID, true);

                // Downloads into the work folder. Only after this returns does the tray switch to
                // the install step, where both the balloon click and the menu item lead to
                // InstallUpdateBalloonclicked.
                UpdateController.Instance.FetchUpdate(Defs.AppID, dir);

                TrayIcon.Text = $"{AssemblyInfo.Title} - Uppdatering hämtad och kan installeras";
                TrayIcon.Visible = true;
                TrayIcon.BalloonTipTitle = $"Uppdatering nedladdad";
                TrayIcon.BalloonTipText = $"Uppdateringen har hämtats och kan nu installeras.\n\nKlicka här för att installera uppdateringen.";
                TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
                TrayIcon.BalloonTipClicked -= InstallUpdateBalloonclicked;
                TrayIcon.BalloonTipClicked += InstallUpdateBalloonclicked;
                TrayIcon.ShowBalloonTip(BALLOON_TIP_TIMEOUT);
                TrayMenuInstallUpdateItem.Enabled = true;
            }
            catch (Exception ex)
            {
                // The failure is logged and shown to the user. The tray menu is left as it was, so
                // the download item can be clicked again.
                LogController.Instance.ItemError($"AppUpdateBalloonClicked(): {ex.Message}");
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InstallUpdateBalloonclicked(object sender, EventArgs e)
        {
            try
            {
                TrayIcon.BalloonTipClicked -= InstallUpdateBalloonclicked;

                // With no found files the user is warned and nothing is started.
                if (UpdateController.Instance.FoundFiles.Length == 0)
                {
                    MessageBox.Show("Det finns inga nedladdade filer så du måste hämta dem först.", "Varning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (var prc = new Process())
                {
                    // Only the first found file is started, through a ProcessStartInfo holding
                    // just its path. Disposing the Process object does not stop the program it
                    // launched.
                    var upfile = UpdateController.Instance.FoundFiles[0];

                    prc.StartInfo = new ProcessStartInfo(upfile);
                    prc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                    // start it...

                    prc.Start();
                }

                // Closing the main form right after the start runs the MainForm_FormClosed
                // teardown.
                Close();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError($"InstallUpdateBalloonclicked(): {ex.Message}", ex);
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DownloadUpdateClick(object sender, EventArgs e)
        {
            try
            {
                var dir = UpdateController.Instance.GetWorkFolder(Defs.AppID, true);

                UpdateController.Instance.FetchUpdate(Defs.AppID, dir);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void UpdateNowButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (UpdateController.Instance.FoundFiles.Length == 0)
                {
                    MessageBox.Show("Det finns inga nedladdade filer så du måste hämta dem först.", "Varning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (Process prc = new Process())
                {
                    var upfile = UpdateController.Instance.FoundFiles[0];

                    prc.StartInfo = new ProcessStartInfo(upfile);
                    prc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                    prc.Start();
                }

                Close();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message);
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CloseAppClicked(object sender, EventArgs e)
        {
            // Same as the Arkiv menu's Avsluta item.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void letaEfterUppdateringarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Help menu item shares the tray's update check, including its balloon and menu
            // state changes.
            CheckForUpdateclicked(sender, e);
        }

        private void visaSysteminformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors while opening the system information dialog are shown in a plain message
                // box.
                using (var dlg = new EnvInfoDialog())
                    dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

   

 


    }
}
