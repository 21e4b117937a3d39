/*
 * Keeps one instance each of the main window's two docked forms. A form that has been disposed is
 * created anew on the next request.
 */
namespace BildDokument
{
    public static class FormStorage
    {
        static FormApplication appform;
        static FormLogMessages logform;

        public static FormApplication AppForm
        {
            get
            {
                if (appform == null || appform.IsDisposed)
                    appform = new FormApplication();
                return appform;
            }
        }

        public static FormLogMessages LogForm
        {
            get
            {
                if (logform == null || logform.IsDisposed)
                    logform = new FormLogMessages();
                return logform;
            }
        }

        public static void DisposeForms()
        {
            appform?.Dispose();
            logform?.Dispose();
            appform = null;
            logform = null;
        }
    }
}
