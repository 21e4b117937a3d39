/*
 * Lets the runtime find assemblies that are not beside the program: DllResolver looks for the
 * accounting system's ADK wrapper (and the label printer library) in the program, ADK and common
 * files folders.
 */
using System;

namespace BildDokument.Helpers
{
    public static class AssemblyLocator
    {
        /// <summary>
        /// Called first in Program.Main, before any type of those assemblies is needed.
        /// </summary>
        public static void Init()
        {
            AppDomain.CurrentDomain.AssemblyResolve += DllResolver.AdkNet4WrapperResolveEventHandler;
        }
    }
}
