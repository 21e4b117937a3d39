/*
 * Connects to the named pipe with the given name, waiting at most Timeout milliseconds. It then
 * writes each command-line argument of this process as its own line with a trailing space. Every
 * failure, including no server answering in time, reaches the caller, and Program treats that as
 * being the first instance.
 */
using System;
using System.IO;
using System.IO.Pipes;

namespace BildDokument.Utils.Pipes
{
    public class PipeClient
    {
        /// <summary>
        /// The connect wait in milliseconds, here one second.
        /// </summary>
        public static readonly int Timeout = 1000;

        public static void SendCommand(string pipe)
        {
            try
            {
                using (var pipeClientStream = new NamedPipeClientStream(pipe))
                {
                    try
                    {
                        pipeClientStream.Connect(Timeout);
                        var sw = new StreamWriter(pipeClientStream) { AutoFlush = true }; // AutoFlush = Do Flush on write

                        foreach (var arg in Environment.GetCommandLineArgs())
                        {
                            sw.WriteLine(arg + @" ");
                        }
                    }
                    finally
                    {
                        pipeClientStream.Close();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
