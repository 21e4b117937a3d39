/*
 * The program's log. Init sets up log4net to write to BildDokument.log in the work folder and to
 * the console; Log is the logger behind everything here. Events, messages and errors are also kept
 * in Messages and raised through OnNewMessage for the log window, while the debug calls go to the
 * log file only. The progress calls are handed on to MainForm's status strip through the progress
 * events. OpenAdmin and CloseAdmin mark in the log where the connection to the accounting system
 * opens and closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace BildDokument.Controllers
{
    public class LogController
    {
        public enum EventCode
        {
            General,
            Visma
        }

        static readonly LogController instance = new LogController();

        readonly List<string> messages = new List<string>();

        bool adminopen = false;

        public static LogController Instance
        {
            get { return instance; }
        }

        public static ILog Log { get; } = LogManager.GetLogger(typeof(LogController));

        /// <summary>
        /// Raised with each line that is added to Messages, on the thread that logged it.
        /// </summary>
        public event Action<string> OnNewMessage;
        public event Action<string> OnProgressStatus;
        public event Action<int> OnProgressEventBegin;
        public event Action<int> OnProgressEventStep;
        public event Action OnProgressEventClose;

        /// <summary>
        /// The lines shown so far, oldest first, each with its time.
        /// </summary>
        public string[] Messages
        {
            get { lock (messages) return messages.ToArray(); }
        }

        public static void Init()
        {
            var layout = new PatternLayout("%date %-5level - %message%newline%exception");
            layout.ActivateOptions();
            var file = new FileAppender
            {
                File = Path.Combine(Globals.Instance.GetCommonDataDir(), "BildDokument.log"),
                AppendToFile = true,
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout
            };
            file.ActivateOptions();
            var console = new ConsoleAppender { Layout = layout };
            console.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(Assembly.GetExecutingAssembly()), file, console);
        }

        void Show(string message)
        {
            string line = DateTime.Now.ToString("HH:mm:ss") + " " + message;
            lock (messages)
                messages.Add(line);
            OnNewMessage?.Invoke(line);
        }

        public void AddEvent(string message, EventCode code = EventCode.General)
        {
            if (code == EventCode.Visma)
                message = "Visma: " + message;
            Log.Info(message);
            Show(message);
        }

        public void AddEventDebug(string source, string message)
        {
            Log.Debug(source + ": " + message);
        }

        public void NewMessage(string message)
        {
            Log.Info(message);
            Show(message);
        }

        public void ItemError(string message, Exception ex = null)
        {
            Log.Error(message, ex);
            Show(message);
        }

        public void ItemDebug(string message, Exception ex = null)
        {
            Log.Debug(message, ex);
        }

        public void ProgressEventBegin(int count)
        {
            OnProgressEventBegin?.Invoke(count);
        }

        public void ProgressEventStep(int count)
        {
            OnProgressEventStep?.Invoke(count);
        }

        public void ProgressStatusEvent(string status)
        {
            OnProgressStatus?.Invoke(status);
        }

        public void ProgressEventStop()
        {
            OnProgressEventClose?.Invoke();
        }

        /// <summary>
        /// Globals.CheckAndConnectAdk calls this on every try, so only the first after a close is written.
        /// </summary>
        public void OpenAdmin()
        {
            if (adminopen)
                return;
            adminopen = true;
            AddEvent("Ansluter till företaget", EventCode.Visma);
        }

        public void CloseAdmin()
        {
            if (!adminopen)
                return;
            adminopen = false;
            AddEvent("Anslutningen till företaget stängd", EventCode.Visma);
        }
    }
}
