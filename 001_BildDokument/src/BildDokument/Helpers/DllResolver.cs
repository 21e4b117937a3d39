/*
 * Resolves assemblies the runtime could not locate by itself. The handler reduces the requested
 * name to its simple name and compares it with the executing assembly's references. For the two
 * names it handles, a helper probes the configured directories, logs each directory and the
 * outcome, and loads the first matching .dll. Any other request returns null.
 */
using System;
using System.Reflection;
using BildDokument.Controllers;

namespace BildDokument.Helpers
{
    internal class DllResolver
    {
        //resolvers inte finna versionsklass (latebound), eftersom alla version inte innehåller visst adkwrapper.
        static public Assembly AdkNet4WrapperResolveEventHandler(object sender, ResolveEventArgs args)
        {
            var strTempAssmbPath = string.Empty;
            Assembly resultingAssembly = null;

            // Without a comma, the Substring calls below would get a length of -1 and throw, so
            // such names are declined with null.
            if (args.Name == null || args.Name.IndexOf(",") < 0)
                return null;
            
            // Only names this assembly itself references are considered; unreferenced requests
            // fall through to null.
            foreach (var referencedAssembly in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                //check: har efterfrågad Dll samma namn som en refererad assembly
                if (referencedAssembly.FullName.Substring(0, referencedAssembly.FullName.IndexOf(",")) == args.Name.Substring(0, args.Name.IndexOf(",")))
                {
                    // For example, "AdkNet4Wrapper, Culture=neutral" becomes "AdkNet4Wrapper".
                    var assemblyName = args.Name.Substring(0, args.Name.IndexOf(","));
                    if (assemblyName == "AdkNet4Wrapper")
                    {
                        GetAdkNet4Wrapper(ref strTempAssmbPath, assemblyName, out resultingAssembly);
                        // The first matching reference ends the search, whether or not the helper
                        // found the file.
                        break;
                    }
                    if (assemblyName == "Seagull.BarTender.Print")
                    {
                        GetBartenderDll(ref strTempAssmbPath, assemblyName, out resultingAssembly);
                        break;
                    }
                }
            }

            return resultingAssembly;
        }
        
        /// <summary>
        /// Probes ProgramPath, then AdkPath, then CommonFiles, and the first directory holding the
        /// file wins; strTempAssmbPath is left at the last path built.
        /// </summary>
        private static void GetAdkNet4Wrapper(ref string strTempAssmbPath, string dllname, out Assembly resultingAssembly)
        {
            //exe-filens katalog
            string progAssmbPath = Globals.Instance.Settings.ProgramPath;
            
            //katalog för adkfiler
            string adkAssmbPath = Globals.Instance.Settings.AdkPath;
            
            bool dllfound = false;
            
            foreach (string path in new string[] { progAssmbPath, adkAssmbPath, Globals.Instance.Settings.CommonFiles })
            {
                LogController.Instance.AddEvent("Letar i : "+path , LogController.EventCode.Visma);

                // Missing directories are skipped silently apart from the log line.
                if (System.IO.Directory.Exists(path))
                {
                    // The path is built with a literal backslash, so for example "C:\App" becomes
                    // "C:\App\AdkNet4Wrapper.dll".
                    strTempAssmbPath = path + "\\" + dllname + ".dll";
                    if (System.IO.File.Exists(strTempAssmbPath))
                    {
                        dllfound = true;
                        break;
                    }
                }
            }

            if (dllfound)
            {
                LogController.Instance.AddEvent("Laddar: " + strTempAssmbPath, LogController.EventCode.Visma);
                resultingAssembly = Assembly.LoadFrom(strTempAssmbPath);
            }
            else
            {
                LogController.Instance.AddEvent("Fann inte AdkNet4Wrapper.dll någonstans ", LogController.EventCode.Visma);
                // Null tells the runtime that resolution failed.
                resultingAssembly = null;
            }
         }


        /// <summary>
        /// Same probing as GetAdkNet4Wrapper, but only the program directory is searched.
        /// </summary>
        private static void GetBartenderDll(ref string strTempAssmbPath, string dllname, out Assembly resultingAssembly)
        {
            //exe-filens katalog
            string progAssmbPath = Globals.Instance.Settings.ProgramPath;

            bool dllfound = false;
            // Assigned up front because the not-found branch only logs, and an out parameter must
            // be set on every path.
            resultingAssembly = null;

            foreach (string path in new string[] { progAssmbPath })
            {
                LogController.Instance.AddEvent("Letar i : " + path, LogController.EventCode.Visma);

                if (System.IO.Directory.Exists(path))
                {
                    strTempAssmbPath = path + "\\" + dllname + ".dll";
                    if (System.IO.File.Exists(strTempAssmbPath))
                    {
                        dllfound = true;
                        break;
                    }
                }
            }

            if (dllfound)
            {
                LogController.Instance.AddEvent("Laddar: " + strTempAssmbPath, LogController.EventCode.Visma);
                resultingAssembly = Assembly.LoadFrom(strTempAssmbPath);
            }
            else
                LogController.Instance.AddEvent("Fann inte Seagull.Bartender.Print.dll någonstans ", LogController.EventCode.Visma);
        }
    }
}
