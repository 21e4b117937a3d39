/*
 * Runs a background thread that keeps opening a named pipe server, waits for one client at a time,
 * and reads its lines as arguments. Each parsed result is queued through ApplicationCommandLines.
 * PipeName and StartNewPipes must be set before StartPipe, and the loop continues while
 * StartNewPipes is true. KillPipeThread clears the flag, connects once to release a waiting
 * server, closes the stream and aborts the thread.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using BildDokument.Controllers;
using BildDokument.Helpers;

namespace BildDokument.Utils.Pipes
{
    public class PipeServer
    {
        /// <summary>
        /// Assigned by StartPipe, so StopPipe and KillPipeThread need StartPipe to have run first.
        /// </summary>
        public static Thread ServerThread = null;

        /// <summary>
        /// Limits how many pipe creations may fail in a row. The count resets whenever a stream is
        /// created.
        /// </summary>
        private static readonly int Maxpipeconnectioncount = 3;
        private static PipeServer instance;
        private static bool startnewpipes = true;
        private static string pipename = "STD";

        /// <summary>
        /// Static, so KillPipeThread can close the stream that the server thread is using.
        /// </summary>
        private static NamedPipeServerStream pipeserverstream = null;

        public static string PipeName
        {
            get { return pipename; }
            set { pipename = value; }
        }
        public static bool StartNewPipes { get { return startnewpipes; } set { startnewpipes = value; } }
        public static void ThreadStartServer()
        {
            var count = 0;
            try
            {

                // The flag is checked only between connections, so clearing it does not by itself
                // end a blocked WaitForConnection.
                while (Equals(StartNewPipes, true))
                {
                    // Each failure increments count before the next pass. After four failures in a
                    // row count is 4, which is more than 3, so the throw ends the thread through
                    // the outer catch.
                    if (count > Maxpipeconnectioncount)
                    {
                        throw new Exception(@"Too many pipe start errors");
                    }
                    try
                    {
                        using ( pipeserverstream = new NamedPipeServerStream(pipename))
                        {
                            count = 0;
                            var sr = new StreamReader(pipeserverstream);
                            pipeserverstream.WaitForConnection();
                            string temp;
                            // Keeps at most 30 arguments. Later lines are still read and then
                            // dropped, so the client can finish writing.
                            var args = new string[30];
                            var index = 0;
                            // ReadLine returns null once the client closes its end, which
                            // PipeClient does after its last argument.
                            while ((temp = sr.ReadLine()) != null)
                            {
                                if (index < 30)
                                {
                                    // PipeClient ends each argument with a space.
                                    args[index] = temp.TrimEnd();
                                    index++;
                                }
                            }

                            if (index > 0)
                            {
                                // Shrinks the array to the received count; for example, three
                                // lines give an array of length 3.
                                Array.Resize(ref args, index);


                                var result = ApplicationCommandLines.Parse(args);
                                // A null parse result means nothing is queued for this connection.
                                if (result != null)
                                {
                                    ApplicationCommandLines.Add(result); // Args added to queue
                                }

                            }
                        }

                        try
                        {
                            if (pipeserverstream.IsConnected)
                            {
                                pipeserverstream.Disconnect();
                            }
                        }
                        catch (Exception ex)
                        {
                            LogController.Instance.AddEventDebug("ThreadStartServer2", ex.Message);
                        }

                    }
                    catch (Exception ex)
                    {
                        count++;
                        LogController.Instance.AddEventDebug("ThreadStartServer3", ex.Message);
                        // Each failed attempt pauses three seconds before the next one.
                        Thread.Sleep(3000);
                    }


                }
            }
            catch (Exception ex)
            {
                LogController.Instance.AddEventDebug("ThreadStartServer4", ex.Message);
            }
        }

        public static void KillPipeThread()
        {

            try
            {
                StartNewPipes = false;
                // This connection completes the server's WaitForConnection. The thread then reads
                // no lines, queues nothing, and exits the loop because the flag is false.
                using (var pipeClientStream = new NamedPipeClientStream(PipeName))
                {
                    pipeClientStream.Connect(500);
                    pipeClientStream.Close();

                }
                if (!Equals(null, pipeserverstream))
                {
                    pipeserverstream.Close();
                    pipeserverstream.Dispose();
                }

                // Any exception, such as no server answering within 500 ms, skips the remaining
                // steps and is ignored.
                ServerThread.Abort();
            }
            catch
            {
            }
        }


        public static PipeServer Instance { get { return instance; } }
        /// <summary>
        /// Only sets Instance; the server thread works entirely on static fields.
        /// </summary>
        private static void CreatePipe()
        {
            instance = new PipeServer();
        }

        public static void StartPipe()
        {
            try
            {
                CreatePipe();
                // Do not fail here
                ServerThread = new Thread(ThreadStartServer);
                ServerThread.Name = "PipeThread";
                ServerThread.Start();
            }
            catch (Exception ex)
            {
                LogController.Instance.AddEventDebug("StartPipe", ex.Message);
            }

        }
        public static void StopPipe()
        {
            ServerThread.Abort();
        }

    }
}
