/*
 * Turns the program's start arguments into an ApplicationCommandLines object and keeps a shared
 * queue of such objects for the application to work through. Parse first lets the base
 * CommandLineParams parse the same array and copies its values in. It then scans the arguments
 * again for /email, /print, /pdf, /preview and /template, taking an optional value after each. Add
 * puts a parsed command into the static CommandQueue and then calls the static onNewCommand
 * delegate, so a listener always finds the new item already queued. GetHelpText builds the usage
 * text shown by the help dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BildDokument.Helpers
{
    class ApplicationCommandLines : BELNOLIO.Application.CommandLineParams
    {
        /// <summary>
        /// Parse maps only Email, Print, Pdf, Preview and SelectTemplate to switches. Unknown is
        /// -1, PrintNamedTemplate is 0, and the rest count up from 1 in declaration order.
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// Not set
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Print a named template.
            /// </summary>
            PrintNamedTemplate = 0,
            /// <summary>
            /// User should selected a template as parameter
            /// </summary>
            SelectTemplate,
            /// <summary>
            /// Show the selected template in the browser.
            /// </summary>
            Preview,
            /// <summary>
            /// Print selected template to the default printer
            /// </summary>
            Print,
            /// <summary>
            /// Open an email with a selected template as attachement
            /// </summary>
            Email,
            /// <summary>
            /// Open a pdf file.
            /// </summary>
            Pdf
        }



        /// <summary>
        /// Takes no arguments, so a handler must read the new command from CommandQueue itself.
        /// </summary>
        public delegate void OnNewCommand();


        /// <summary>
        /// Jump in recipient of message to be sent when running report
        /// </summary>
        public string EmailRecipient { get; set; }
        public bool Email { get; set; }
        /// <summary>
        /// Automatically prints report
        /// </summary>
        public bool Print { get; set; }
        /// <summary>
        /// Jump in printername as parameter when printing
        /// </summary>
        public string PrinterName { get; set; }
        /// <summary>
        /// Set by /pdf. PdfFilename stays empty when the next argument is another switch or there
        /// is none.
        /// </summary>
        public bool Pdf { get; set; }
        /// <summary>
        /// Jump in Filename when creating PDF
        /// </summary>
        public string PdfFilename { get; set; }
        /// <summary>
        /// Jump in Preview when opening report in previewmode
        /// </summary>
        public bool Preview { get; set; }
        /// <summary>
        /// Backing field so Parse can set the template while callers can only read it. It stays
        /// empty until a /template switch with a following value is seen.
        /// </summary>
        string templatename = String.Empty;
        public string TemplateName { get { return templatename; } }


        public ApplicationCommandLines()
        {
            this.EmailRecipient = String.Empty;
            this.Email = false;
            this.Pdf = false;
            this.PdfFilename = String.Empty;
            this.PrinterName = String.Empty;
            this.Print = false;
            this.Preview = false;

        }
        /// <summary>
        /// Copies the values the base parser produced, then resets this class's own switches to off
        /// and empty so Parse starts from a known state.
        /// </summary>
        public ApplicationCommandLines(BELNOLIO.Application.CommandLineParams bse)
        {
            this.DocumentNumber = bse.DocumentNumber;
            this.Register = bse.Register;
            this.DisableGui = bse.DisableGui;
            this.Shutdown = bse.Shutdown;
            this.VismaPath = bse.VismaPath;
            this.Install = bse.Install;
            this.EmailRecipient = String.Empty;
            this.Email = false;
            this.Pdf = false;
            this.PdfFilename = String.Empty;
            this.PrinterName = String.Empty;
            this.Print = false;
            this.Preview = false;

        }


        public static ApplicationCommandLines Parse(string[] args)
        {
            // The base parse runs on the full array first. The loop below reads the same arguments
            // again for the switches this class adds.
            // A lone program path, as a second start without arguments sends, parses to nothing.
            BELNOLIO.Application.CommandLineParams bse = BELNOLIO.Application.CommandLineParams.Parse(args);
            if (bse == null)
                return null;
            ApplicationCommandLines res = new ApplicationCommandLines(bse);

            // Keys must match exactly after trimming, so /Email in another letter case is not
            // found here. Only /template has a case-insensitive fallback below.
            Dictionary<string, ActionType> hshSwitches = new Dictionary<string, ActionType>();
            hshSwitches.Add("/email", ActionType.Email);
            hshSwitches.Add("/print", ActionType.Print);
            hshSwitches.Add("/pdf", ActionType.Pdf);
            hshSwitches.Add("/preview", ActionType.Preview);
            hshSwitches.Add("/template", ActionType.SelectTemplate);



            //
            // Loop through all arguments entered.
            //
            for (int i = 1; i < args.Length; i++)
            {
                

                // The loop starts at index 1, so args[0] is never looked up as a switch. Arguments
                // that are neither switches nor consumed values are skipped without error.
                if (hshSwitches.ContainsKey(args[i].Trim()))
                {
                    // Do the action and incriment argument counter if more parameters exist.

                    ActionType actionType = hshSwitches[args[i].Trim()];

                    switch (actionType)
                    {
                        case ActionType.SelectTemplate:
                            // Takes the next argument as the template name whatever it looks like,
                            // even one starting with a slash.
                            if (args.Length > i + 1)
                            {
                                res.templatename = args[i + 1];
                                i++;
                            }
                            break;
                        case ActionType.Email:
                            res.Email = true;
                            // A following argument that starts with / is the next switch, and
                            // continue leaves i unchanged so the loop visits it. For example
                            // /email a@b /print P1 gives recipient a@b and printer P1, while
                            // /email /print leaves the recipient empty.
                            if (args.Length > i + 1) // Check if there is a recipient value supplied.
                            { if (args[i + 1].StartsWith("/")) { continue; } i++; res.EmailRecipient = args[i]; }
                            break;
                        case ActionType.Pdf:
                            res.Pdf = true;
                            if (args.Length > i + 1) // Check if there is a filename value supplied.
                            { if (args[i + 1].StartsWith("/")) { continue; } i++; res.PdfFilename = args[i]; }
                            break;
                        case ActionType.Preview:
                            res.Preview = true;
                            break;
                        case ActionType.Print:
                            res.Print = true;
                            // Same value rule as /email: without a printer name, PrinterName stays
                            // empty.
                            if (args.Length > i + 1) // Check if there is a printer name value supplied.
                            { if (args[i + 1].StartsWith("/")) { continue; } i++; res.PrinterName = args[i]; }
                            break;
                        default:
                            throw new NotImplementedException("Parse not implemented for " + actionType.ToString());



                    }

                }

                // Runs after the switch block, when i may already point at a consumed value. It
                // handles /template in any letter case, which the exact-key lookup above misses.
                if(args[i].Trim().ToLower() == "/action")
                {
                }
                else if(args[i].Trim().ToLower() == "/template")
                {
                    try
                    {
                        // When /template is the last argument, args[i + 1] is out of range and the
                        // catch leaves the template name unchanged.
                        res.templatename = args[i + 1];
                        i++;
                    }
                    catch { }
                }
            }

            return res;
        }

        /// <summary>
        /// Each switch name is padded to 50 characters so the descriptions line up in a column. The
        /// alignment only holds in a fixed-width font such as the help dialog's.
        /// </summary>
        public static string GetHelpText()
        {
            StringBuilder ret = new StringBuilder();

            ret.AppendLine("Usage: BildDokument.exe [/param [<value>]]");
            ret.AppendLine("Params:");
            ret.Append(GetPaddedString("/nogui"));
            ret.AppendLine("| Starts application invisible.");
            ret.Append(GetPaddedString("/shutdown"));
            ret.AppendLine("| Shuts down application when the command queue is empty.");
            ret.Append(GetPaddedString("/action <doktype>"));
            ret.AppendLine(GetPaddedString("types: "));
            ret.AppendLine(GetPaddedString("     /print <printer>"));
            ret.AppendLine(GetPaddedString("     /pdf <filename> "));
            ret.AppendLine(GetPaddedString("     /email <recipient@example.com> "));
            ret.AppendLine(GetPaddedString("     /preview "));
            ret.AppendLine(GetPaddedString("     /template <templatename>"));
            ret.Append(GetPaddedString("/template"));
            ret.AppendLine("| name of template to print");
            ret.Append(GetPaddedString("/install "));
            ret.AppendLine("| Installs the DynamicMenu items.");

            return ret.ToString();
        }

        private static string GetPaddedString(string tmp)
        {
            return tmp.PadRight(50);
        }

        /// <summary>
        /// Shared by every instance and created on the first read of CommandQueue, so callers never
        /// see it null.
        /// </summary>
        static Queue<ApplicationCommandLines> commandQueue;
        /// <summary>
        /// Contains all the commands sent from the dynamicMenu to the application.
        /// </summary>
        public static Queue<ApplicationCommandLines> CommandQueue
        {
            get 
            {
                if (commandQueue == null)
                    commandQueue = new Queue<ApplicationCommandLines>();

                return ApplicationCommandLines.commandQueue; 
            }
        }

        /// <summary>
        /// Public field that a listener assigns. When it is null, Add only queues the command.
        /// </summary>
        public static OnNewCommand onNewCommand;
        public static void Add(ApplicationCommandLines item)
        {
            // Enqueue comes before the callback so the handler can dequeue the item it is told
            // about.
            ApplicationCommandLines.CommandQueue.Enqueue(item);

            if (onNewCommand != null)
                onNewCommand();
        }
    }
}
