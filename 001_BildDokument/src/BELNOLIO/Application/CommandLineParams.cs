/*
 * Turns a command-line argument array into one settings object holding an optional path, a
 * document number, a register number and three switches. Parse walks the array once from index 1,
 * takes a value token after each of /vismapath, /register and /id, sets a switch for /shutdown,
 * /nogui or /install, and skips every other token. Equals and GetHashCode let two parsed results
 * be compared by value, and ToString writes the three value options back in flag form.
 */
using System;
using System.Text;

namespace BELNOLIO.Application
{
    public class CommandLineParams
    {
        private string vismapath;
        private string documentnumber;
        private int register;
        private bool shutdown;
        private bool install;
        private bool nogui;

        public bool DisableGui
        {
            get
            {
                return nogui;
            }
            set
            {
                nogui = value;
            }
        }

        /// <summary>
        /// The defaults mean "not given": empty strings for the two text values, -1 for the
        /// register number and every switch off.
        /// </summary>
        public CommandLineParams()
        {
            vismapath = String.Empty;
            DocumentNumber = string.Empty;
            Register = -1;
            shutdown = false;
            nogui = false;
            install = false;
        }

        public string VismaPath
        {
            get
            {
                return vismapath;
            }
            set
            {
                vismapath = value;
            }

        }

        public bool Install
        {
            get
            {
                return install;
            }
            set
            {
                install = value;
            }

        }

        public bool Shutdown
        {
            get
            {
                return shutdown;
            }
            set
            {
                shutdown = value;
            }
        }

        public string DocumentNumber
        {
            get
            {
                return documentnumber;
            }
            set
            {
                documentnumber = value;
            }
        }

        public int Register
        {
            get
            {
                return register;
            }
            set
            {
                register = value;
            }
        }

        /// <summary>
        /// Returns null when args is null or holds exactly one element, while an empty array skips
        /// the loop and returns a default instance. Element 0 is never examined. A missing value
        /// after /vismapath, /register or /id throws, and a repeated option overwrites the earlier
        /// value.
        /// </summary>
        public static CommandLineParams Parse(string[] args)
        {
            if (args == null)
            {
                return null;
            }

            if (args.Length == 1)
            {
                return null;
            }

            CommandLineParams ret = new CommandLineParams();

            for (int i = 1; i < args.Length; i++)
            {
                // Visma path syntax
                if (args[i].Trim() == "/vismapath")
                {
                    i++;
                    if (i < args.Length)
                    {
                        // The path may arrive split over several tokens, and every following token
                        // that does not start with '/' is joined on with one space. Example:
                        // {prog, /vismapath, C:\Program, Files, /id, 7} yields VismaPath
                        // "C:\Program Files" and DocumentNumber "7".
                        if (!args[i].StartsWith("/"))
                        {
                            StringBuilder strbuilder = new StringBuilder(args[i].Trim());
                            i++;
                            for (; i < args.Length; i++)
                            {
                                if (!args[i].StartsWith("/"))
                                {
                                    strbuilder.Append(" ");
                                    strbuilder.Append(args[i].Trim());
                                }
                                else
                                {
                                    // Steps back one so that the for loop's own increment lands on
                                    // this flag and it is parsed as an option.
                                    i--;
                                    break;
                                }

                            }
                            ret.VismaPath = strbuilder.ToString();
                        }
                        else
                        {
                            throw new Exception("Felaktig parameterhantering");
                        }
                    }
                    else
                    {
                        throw new Exception("Felaktigt anrop /vismapath null");
                    }
                }
                // Register syntax
                else if (args[i].Trim() == "/register")
                {
                    i++;
                    if (i < args.Length)
                    {
                        // A non-numeric value such as "abc" is not an error: the register falls
                        // back to -1 and parsing goes on.
                        try
                        {
                            ret.Register = Int32.Parse(args[i].Trim());
                        }
                        catch (FormatException)
                        {
                            ret.register = -1;
                        }
                    }
                    else
                    {
                        throw new Exception("Felaktigt anrop /registerpath null");
                    }
                }
                // Document number syntax
                else if (args[i].Trim() == "/id")
                {
                    i++;
                    if (i < args.Length)
                    {
                        ret.DocumentNumber = args[i].Trim();
                    }
                    else
                    {
                        throw new Exception("Felaktigt anrop /id null");
                    }
                }
                else
                {
                    // Each of these three checks matches one exact token and sets one switch; a
                    // token matching none of them is ignored.
                    if (args[i].Trim() == "/shutdown")
                    {
                        ret.shutdown = true;
                    }

                    if (args[i].Trim() == "/nogui")
                    {
                        ret.nogui = true;
                    }
                    if (args[i].Trim() == "/install")
                    {
                        ret.install = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Only the three value options are written, so two instances that differ only in their
        /// switches print the same text.
        /// </summary>
        public override string ToString()
        {
            return
                string.Format(
                    "/VismaPath {0:s} /id {1:s} /Register {2:d} ",
                    VismaPath,
                    DocumentNumber,
                    Register);
        }

        /// <summary>
        /// Compares all six values. Any other type, and null, goes to object.Equals, which returns
        /// false for them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj.GetType() == typeof(CommandLineParams))
            {
                var other = (CommandLineParams)obj;
                return Register == other.Register && VismaPath == other.VismaPath && DocumentNumber == other.DocumentNumber
                    && DisableGui == other.DisableGui && Install == other.Install && Shutdown == other.Shutdown;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Hashes only the register, path and document number. Equal instances always agree on
        /// these three, so the hash stays consistent with Equals even though the switches are left
        /// out.
        /// </summary>
        public override int GetHashCode()
        {
            return
                string.Format(
                    "{0:d}:{1:s}:{2:s}",
                    this.Register,
                    this.VismaPath,
                    this.DocumentNumber).GetHashCode();
        }
    }
}
