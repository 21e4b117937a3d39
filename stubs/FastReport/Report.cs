// Stand-in for the report engine FastReport (FastReport.dll; not rebuilt: plain working replacement with only the
// members the program calls).
//
// Template format (the plain form of an .frx file, XML):
//   <Report Title="Offert" LinesPerPage="60">
//     <Band DataSource="DocumentRows" Title="Rader" Fields="Row.Article_number;Row.Text;Antal=Row.Quantity1;Image">
//       <Band DataSource="SubItems" Fields="Row.Article_number;Row.Text"/>
//     </Band>
//   </Report>
// Title (optional) is the first line of the report. Each Band lays out the rows of the data source registered under
// DataSource, in template order; a nested Band takes its rows from a collection property of each parent row and is
// indented. Fields are dotted property paths on each row, separated by ';', optionally "Label=Path"; one line per row
// joins the non-empty values with " | ". A path that does not exist on a row (or cannot be read) prints nothing, so one
// band can serve rows of several kinds. An Image value prints as its own line "Bild: WxH". Band Title (optional) is a
// heading printed before the band's first row. Registered sources with no band are not printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Export;
using FastReport.Export.Pdf;

namespace FastReport
{
    public class PrintSettings
    {
        public string Printer { get; set; }
        public bool ShowDialog { get; set; } = true;
    }

    public class Report : IDisposable
    {
        private const int LineWidth = 100;
        private static readonly CultureInfo Sv = CultureInfo.GetCultureInfo("sv-SE");
        private readonly Dictionary<string, IEnumerable> data = new Dictionary<string, IEnumerable>();
        private string fileName;
        private XElement template;
        private List<string[]> pages;

        /// <summary>
        /// UseFileCache is stored but never read here. In FastReport it makes the engine keep
        /// prepared pages in a file cache.
        /// </summary>
        public bool UseFileCache { get; set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();

        internal string Title => (string)template?.Attribute("Title") ?? Path.GetFileNameWithoutExtension(fileName ?? "Rapport");

        public void Clear()
        {
            data.Clear();
            template = null;
            fileName = null;
            pages = null;
        }

        public void Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Utskriftsmallen finns inte: " + fileName, fileName);
            }

            template = XDocument.Load(fileName).Root;
            this.fileName = fileName;
            pages = null;
        }

        public void RegisterData(IEnumerable data, string name)
        {
            this.data[name] = data;
            pages = null;
        }

        /// <summary>
        /// Prepare always returns true here, even with no template loaded, when it yields one empty
        /// page. FastReport's Prepare returns false when the report could not be prepared.
        /// </summary>
        public bool Prepare()
        {
            var lines = new List<string>();
            if (template != null)
            {
                if (template.Attribute("Title") != null)
                {
                    lines.Add(Title);
                    lines.Add(string.Empty);
                }

                foreach (var band in template.Elements("Band"))
                {
                    data.TryGetValue((string)band.Attribute("DataSource") ?? string.Empty, out var rows);
                    LayBand(band, rows, string.Empty, lines);
                }
            }

            int perPage = (int?)template?.Attribute("LinesPerPage") ?? 60;
            pages = new List<string[]>();
            for (int i = 0; i < lines.Count || i == 0; i += perPage)
            {
                pages.Add(lines.Skip(i).Take(perPage).ToArray());
            }

            return true;
        }

        /// <summary>
        /// Design opens a read-only text window with the template path, each registered source's
        /// row count and the template XML, not FastReport's designer. Nothing can be edited, and
        /// the template file is never written.
        /// </summary>
        public void Design(bool modal)
        {
            var text = new StringBuilder("Mall: " + (fileName ?? "(ingen mall laddad)") + "\r\n\r\nDatakällor:\r\n");
            foreach (var source in data)
            {
                text.AppendFormat("  {0}: {1} rader\r\n", source.Key, source.Value?.Cast<object>().Count() ?? 0);
            }

            if (template != null)
            {
                text.Append("\r\nMall:\r\n" + template.ToString().Replace("\n", "\r\n"));
            }

            Dialogs.Show("Rapportdesigner - " + Title, text.ToString(), modal, null);
        }

        /// <summary>
        /// The prepared pages show as plain text, each with a "Sida n av m" header line, in a
        /// read-only window rather than FastReport's preview window.
        /// </summary>
        public void ShowPrepared(bool modal, Form owner)
        {
            Dialogs.Show("Förhandsgranskning - " + Title, string.Join("\r\n", PageTexts()), modal, owner);
        }

        /// <summary>
        /// The dialog here is a single text box for the printer name, not the Windows print dialog.
        /// The name is not checked against installed printers, and no print job is sent.
        /// </summary>
        public void PrintPrepared()
        {
            string printer = string.IsNullOrEmpty(PrintSettings.Printer) ? "Standardskrivare" : PrintSettings.Printer;
            if (PrintSettings.ShowDialog)
            {
                var values = new[] { printer };
                if (Dialogs.Ask("Skriv ut", new[] { "Skrivare:" }, values) != DialogResult.OK)
                {
                    return;
                }

                printer = values[0];
            }

            // A printer is a device: its stand-in is a spool folder named for the printer.
            var folder = Path.Combine(Path.GetTempPath(), "BildDokumentSpool", string.Concat(printer.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c)));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt"), string.Join("\r\n\f", PageTexts()));
        }

        /// <summary>
        /// Only PDFExport is accepted, and any other export throws NotSupportedException.
        /// FastReport takes any of its export classes.
        /// </summary>
        public void Export(ExportBase export, string fileName)
        {
            if (!(export is PDFExport pdf))
            {
                throw new NotSupportedException("Endast PDF-export finns: " + export?.GetType().Name);
            }

            if (pages == null)
            {
                Prepare();
            }

            // EmbeddingFonts: Helvetica is a standard PDF font, which is never embedded.
            PdfWriter.Write(pages, fileName, pdf.Compressed);
        }

        public void Dispose() { }

        private IEnumerable<string> PageTexts()
        {
            if (pages == null)
            {
                Prepare();
            }

            return pages.Select((p, i) => string.Format("--- Sida {0} av {1} ---\r\n", i + 1, pages.Count) + string.Join("\r\n", p));
        }

        private static void LayBand(XElement band, IEnumerable rows, string indent, List<string> lines)
        {
            if (rows == null)
            {
                return;
            }

            var fields = ((string)band.Attribute("Fields") ?? string.Empty).Split(';').Select(f => f.Trim()).Where(f => f.Length > 0).ToArray();
            int start = lines.Count;
            foreach (object row in rows)
            {
                if (lines.Count == start && band.Attribute("Title") != null)
                {
                    lines.Add(indent + (string)band.Attribute("Title"));
                }

                var cells = new List<string>();
                var images = new List<string>();
                foreach (var field in fields)
                {
                    int eq = field.IndexOf('=');
                    object value = Resolve(row, eq < 0 ? field : field.Substring(eq + 1).Trim());
                    if (value is Image image)
                    {
                        images.Add(indent + "  Bild: " + Format(Resolve(image, "Width")) + "x" + Format(Resolve(image, "Height")));
                        continue;
                    }

                    string text = Format(value);
                    if (text.Length > 0)
                    {
                        cells.Add(eq < 0 ? text : field.Substring(0, eq).Trim() + ": " + text);
                    }
                }

                if (cells.Count > 0)
                {
                    Wrap(indent + string.Join(" | ", cells), indent, lines);
                }

                lines.AddRange(images);
                foreach (var sub in band.Elements("Band"))
                {
                    LayBand(sub, Resolve(row, (string)sub.Attribute("DataSource") ?? string.Empty) as IEnumerable, indent + "    ", lines);
                }
            }

            if (lines.Count > start && indent.Length == 0)
            {
                lines.Add(string.Empty);
            }
        }

        private static object Resolve(object value, string path)
        {
            try
            {
                foreach (var name in path.Split('.'))
                {
                    if (value == null)
                    {
                        return null;
                    }

                    var type = value.GetType();
                    var property = type.GetProperties().FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                    var field = property == null ? type.GetField(name) : null;
                    value = property != null ? property.GetValue(value, null) : field?.GetValue(value);
                }

                return value;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case string s:
                    return s.Replace("\r\n", " ").Replace('\n', ' ').Trim();
                case DateTime d:
                    return d == default(DateTime) ? string.Empty : d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm");
                case bool b:
                    return b ? "Ja" : "Nej";
                case IFormattable f:
                    return f.ToString(null, Sv);
                case IEnumerable e:
                    return string.Join(", ", e.Cast<object>().Select(Format).Where(x => x.Length > 0));
                default:
                    return value.ToString();
            }
        }

        private static void Wrap(string text, string indent, List<string> lines)
        {
            while (text.Length > LineWidth)
            {
                int cut = text.LastIndexOf(" | ", LineWidth - 2);
                cut = cut > LineWidth / 2 ? cut : text.LastIndexOf(' ', LineWidth);
                cut = cut > indent.Length + 2 ? cut : LineWidth;
                lines.Add(text.Substring(0, cut));
                text = indent + "  " + text.Substring(cut).TrimStart(' ', '|');
            }

            lines.Add(text);
        }
    }

    // Minimal PDF 1.4 writer: one A4 page per prepared page, Helvetica in WinAnsiEncoding.
    internal static class PdfWriter
    {
        private const string Win1252High = "€\u0081‚ƒ„…†‡ˆ‰Š‹Œ\u008dŽ\u008f\u0090‘’“”•–—˜™š›œ\u009džŸ";

        internal static void Write(List<string[]> pages, string fileName, bool compressed)
        {
            var objects = new List<byte[]>
            {
                Ascii("<< /Type /Catalog /Pages 2 0 R >>"),
                Ascii("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + (2 * i)) + " 0 R")) + "] /Count " + pages.Count + " >>"),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>")
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + (2 * i)) + " 0 R >>"));
                var content = new StringBuilder("BT /F1 9 Tf 12 TL 40 812 Td\n");
                foreach (var line in pages[i])
                {
                    content.Append('(').Append(Escape(line)).Append(") '\n");
                }

                content.AppendFormat("ET BT /F1 8 Tf 40 30 Td (Sida {0} av {1}) Tj ET\n", i + 1, pages.Count);
                byte[] bytes = content.ToString().Select(ToWinAnsi).ToArray();
                string filter = compressed ? " /Filter /FlateDecode" : string.Empty;
                bytes = compressed ? Zlib(bytes) : bytes;
                objects.Add(Ascii("<< /Length " + bytes.Length + filter + " >>\nstream\n").Concat(bytes).Concat(Ascii("\nendstream")).ToArray());
            }

            using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                var offsets = new List<long>();
                file.Write(new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x31, 0x2E, 0x34, 0x0A, 0x25, 0xE2, 0xE3, 0xCF, 0xD3, 0x0A }, 0, 15);
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    var body = Ascii((i + 1) + " 0 obj\n").Concat(objects[i]).Concat(Ascii("\nendobj\n")).ToArray();
                    file.Write(body, 0, body.Length);
                }

                long xref = file.Position;
                var tail = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                offsets.ForEach(o => tail.Append(o.ToString("D10")).Append(" 00000 n \n"));
                tail.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                var bytes = Ascii(tail.ToString());
                file.Write(bytes, 0, bytes.Length);
            }
        }

        private static byte[] Ascii(string s) => Encoding.ASCII.GetBytes(s);

        private static string Escape(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        private static byte ToWinAnsi(char c)
        {
            int high = Win1252High.IndexOf(c);
            return c < 0x80 || (c >= 0xA0 && c <= 0xFF) ? (byte)c : high >= 0 ? (byte)(0x80 + high) : c == '\u2212' ? (byte)'-' : (byte)'?';
        }

        private static byte[] Zlib(byte[] data)
        {
            var output = new MemoryStream();
            output.WriteByte(0x78);
            output.WriteByte(0x9C);
            using (var deflate = new DeflateStream(output, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }

            uint a = 1, b = 0;
            foreach (byte x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }

            uint adler = (b << 16) | a;
            output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            return output.ToArray();
        }
    }

    // Plain windows for the preview, the designer and the small input dialogs.
    internal static class Dialogs
    {
        internal static void Show(string title, string text, bool modal, Form owner)
        {
            var form = new Form { Text = title, Width = 820, Height = 640, StartPosition = FormStartPosition.CenterScreen };
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = text };
            form.Controls.Add(box);
            form.Shown += (s, e) => box.Select(0, 0);
            if (modal)
            {
                using (form)
                {
                    form.ShowDialog(owner);
                }
            }
            else
            {
                form.Show(owner);
            }
        }

        internal static DialogResult Ask(string title, string[] labels, string[] values)
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(400, 50 + (labels.Length * 28)) })
            {
                var boxes = new TextBox[labels.Length];
                for (int i = 0; i < labels.Length; i++)
                {
                    form.Controls.Add(new Label { Text = labels[i], Left = 10, Top = 13 + (i * 28), Width = 80 });
                    form.Controls.Add(boxes[i] = new TextBox { Text = values[i] ?? string.Empty, Left = 95, Top = 10 + (i * 28), Width = 295 });
                }

                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 230, Top = form.ClientSize.Height - 34 };
                var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel, Left = 315, Top = ok.Top };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                var result = form.ShowDialog();
                for (int i = 0; i < labels.Length; i++)
                {
                    values[i] = boxes[i].Text;
                }

                return result;
            }
        }
    }
}

namespace FastReport.Export
{
    public abstract class ExportBase
    {
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        public bool EmbeddingFonts { get; set; }
        public bool Compressed { get; set; }
    }
}

namespace FastReport.Export.Email
{
    public class EmailSettings
    {
        public string Address { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public string Name { get; set; }
        public bool EnableSSL { get; set; }
    }

    public class EmailExport
    {
        public EmailSettings Account { get; } = new EmailSettings();
        public string Address { get; set; }
        public string Subject { get; set; }
        public string MessageBody { get; set; }
        public ExportBase Export { get; set; }

        public DialogResult ShowDialog()
        {
            var values = new[] { Address, Subject };
            var result = Dialogs.Ask("Skicka e-post", new[] { "Till:", "Ämne:" }, values);
            if (result == DialogResult.OK)
            {
                Address = values[0];
                Subject = values[1];
            }

            return result;
        }

        /// <summary>
        /// Whatever Export is set to, the report is written to a temporary PDF file, read back into
        /// memory and deleted before sending. A non-PDF Export throws from Report.Export before any
        /// mail is built.
        /// </summary>
        public void SendEmail(Report report)
        {
            string file = Path.Combine(Path.GetTempPath(), "BildDokument-" + Guid.NewGuid().ToString("N") + ".pdf");
            report.Export(Export ?? new PDFExport(), file);
            byte[] pdf = File.ReadAllBytes(file);
            File.Delete(file);

            string host = Account.Host ?? string.Empty;
            int colon = host.LastIndexOf(':');
            // This EmailSettings has no port property, so the port comes from a ":" suffix of
            // Host: "smtp.example:587" gives host "smtp.example" and port 587, and no colon gives
            // port 25. A suffix that is not a number makes int.Parse throw FormatException.
            int port = colon > 0 ? int.Parse(host.Substring(colon + 1)) : 25;
            using (var client = new SmtpClient(colon > 0 ? host.Substring(0, colon) : host, port) { EnableSsl = Account.EnableSSL })
            using (var message = new MailMessage { From = new MailAddress(Account.Address, Account.Name), Subject = Subject ?? string.Empty, Body = MessageBody ?? string.Empty })
            {
                if (!string.IsNullOrEmpty(Account.UserName))
                {
                    client.Credentials = new NetworkCredential(Account.UserName, Account.Password);
                }

                message.To.Add((Address ?? string.Empty).Replace(';', ','));
                message.Attachments.Add(new Attachment(new MemoryStream(pdf), report.Title + ".pdf", "application/pdf"));
                client.Send(message);
            }
        }
    }
}
