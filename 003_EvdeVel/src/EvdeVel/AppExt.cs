/*
 * Logs raw SOAP traffic through a SoapExtension. The attribute on a proxy method selects
 * TraceExtension, whose ChainStream swaps the network stream for a memory buffer. The serialized
 * request is appended to Log_out.txt and then copied on to the network. The incoming response is
 * pulled into the buffer, appended to Log_in.txt between markers, and rewound for the
 * deserializer. Log paths are fixed constants; the initializer values returned are not used by
 * Initialize.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using System.IO;
using BELNOLIO.License;

namespace EvdeVel
{
	// Enables us to make a trace of soap communication when calling
	// some web services
	//
	[AttributeUsage(AttributeTargets.Method)]
	public class TraceExtensionAttribute : SoapExtensionAttribute
	{
		private int _priority = 0;

		public override Type ExtensionType
		{
			get { return typeof(TraceExtension); }
		}

		public override int Priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		/// <summary>
		/// Returned as the per-method initializer, which Initialize ignores.
		/// </summary>
		public string FileName { get; set; }
	}

	public class TraceExtension : SoapExtension
	{
		private Stream oldstream;
		private Stream newstream;

		public const string LogFile_Out = @"C:\Temp\Log_out.txt";
		public const string LogFile_In = @"C:\Temp\Log_in.txt";

		/// <summary>
		/// Every later stage must copy data between oldstream and newstream, since the framework
		/// reads and writes only the returned buffer.
		/// </summary>
		public override Stream ChainStream(Stream stream)
		{
			oldstream = stream;
			newstream = new MemoryStream();
			return newstream;
		}

		public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
		{
			var attr = (TraceExtensionAttribute)attribute;
			return attr.FileName;
		}

		public override object GetInitializer(Type serviceType)
		{
			return string.Format(@"C:\Temp\{0}.txt", serviceType.FullName);
		}

		public override void Initialize(object initializer)
		{
		}

		public override void ProcessMessage(SoapMessage message)
		{
			switch (message.Stage)
			{
				case SoapMessageStage.BeforeSerialize:
					break;

				case SoapMessageStage.AfterSerialize:
					WriteOutput(message);
					break;

				case SoapMessageStage.BeforeDeserialize:
					WriteInput(message);
					break;

				case SoapMessageStage.AfterDeserialize:
					break;

				default:
					// Any stage outside the four handled above throws.
					throw new Exception("invalid stage");
			}
		}

		public void WriteOutput(SoapMessage message)
		{
			// Rewinds the buffer so the whole serialized request is read from the start.
			newstream.Position = 0;
			FileStream fs = new FileStream(LogFile_Out, FileMode.OpenOrCreate, FileAccess.Write);
			StreamWriter w = new StreamWriter(fs);
			w.BaseStream.Seek(0, SeekOrigin.End);
			w.WriteLine(message.Url);
			w.Flush();
			Copy(newstream, fs);
			w.Close();
			newstream.Position = 0;
			// Without this copy the request would never reach the network stream.
			Copy(newstream, oldstream);
			w.Close();
		}

		public void WriteInput(SoapMessage message)
		{
			// The response must be moved from the network into the buffer before it can be logged.
			Copy(oldstream, newstream);
			FileStream fs = new FileStream(LogFile_In, FileMode.OpenOrCreate, FileAccess.Write);
			StreamWriter w = new StreamWriter(fs);
			w.BaseStream.Seek(0, SeekOrigin.End);
			w.WriteLine(message.Url);
			w.WriteLine("--- SOAP Data ---");
			w.Flush();
			newstream.Position = 0;
			Copy(newstream, fs);
			w.Flush();
			w.WriteLine("--- End ---");
			w.Close();
			// Rewound so the deserializer reads the response from its first byte.
			newstream.Position = 0;
		}

		/// <summary>
		/// WriteLine adds a trailing newline to every copy. The reader and writer are not disposed,
		/// so both underlying streams stay open.
		/// </summary>
		void Copy(Stream from, Stream to)
		{
			TextReader reader = new StreamReader(from);
			TextWriter writer = new StreamWriter(to);
			writer.WriteLine(reader.ReadToEnd());
			writer.Flush();
		}

	}
}
