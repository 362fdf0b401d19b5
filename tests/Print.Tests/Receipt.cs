using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

// The tests share the printer's output folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Print.Tests
{
    /// <summary>
    /// Prints through PrintDataTable on the PDF queue (stubs/receipt-printer.sh) and reads the
    /// printed PDF back with pdftotext.
    /// </summary>
    static class Receipt
    {
        const string Folder = "/tmp/receipts";

        /// <summary>
        /// "key=value;key=value" as one record.
        /// </summary>
        public static Dictionary<string, object> Data(string pairs)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            foreach (string pair in pairs.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                data[pair.Substring(0, i).Trim()] = pair.Substring(i + 1);
            }
            return data;
        }

        public static List<Dictionary<string, object>> Rows(params string[] rows)
        {
            return rows.Select(Data).ToList();
        }

        /// <summary>
        /// Prints with act 2 and returns the new PDF's path.
        /// </summary>
        public static string PrintPdf(string action, Dictionary<string, object> info,
            List<Dictionary<string, object>> list = null, List<Dictionary<string, object>> list2 = null, int top = 0)
        {
            string[] before = Directory.GetFiles(Folder, "*.pdf");
            ClearLeftoverJobs();
            PrintFunction print = new PrintFunction();
            print.printName = "PDF";
            print.Top = top;
            Assert.True(print.PrintDataTable(action, info, list ?? Rows(), 2, list2 ?? Rows()));
            for (int i = 0; i < 600; i++)
            {
                string[] now = Directory.GetFiles(Folder, "*.pdf").Except(before).ToArray();
                if (now.Length > 0 && Run("lpstat", "-o PDF").Trim() == "")
                {
                    return now.OrderBy(File.GetLastWriteTimeUtc).Last();
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF in " + Folder);
        }

        /// <summary>
        /// Mono keeps each print job's graphics handle in PrintingServicesUnix.doc_info until the
        /// job ends. A page handler that throws never ends its job, and once its handle is freed a
        /// later job can get the same one and fail with "Item has already been added".
        /// </summary>
        public static void ClearLeftoverJobs()
        {
            ((Hashtable)typeof(PrintDocument).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                .GetField("doc_info", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>
        /// Prints with act 2 and returns the printed text, laid out as on the page.
        /// </summary>
        public static string PrintText(string action, Dictionary<string, object> info,
            List<Dictionary<string, object>> list = null, List<Dictionary<string, object>> list2 = null, int top = 0)
        {
            return Run("pdftotext", "-layout \"" + PrintPdf(action, info, list, list2, top) + "\" -");
        }

        public static string Run(string file, string args)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Everything Log.WriteSysLog has written beside the running program.
        /// </summary>
        public static string Log()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            return Directory.Exists(path)
                ? string.Concat(Directory.GetFiles(path).OrderBy(f => f).Select(File.ReadAllText)) : "";
        }

        /// <summary>
        /// The text of the line that holds the given text, with its spacing squeezed.
        /// </summary>
        public static string Line(string text, string part)
        {
            string line = text.Split('\n').FirstOrDefault(l => l.Contains(part));
            Assert.True(line != null, "no line with " + part + " in:\n" + text);
            return string.Join(" ", line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
