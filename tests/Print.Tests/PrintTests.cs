/*
 * Checks the PrintDataTable outcomes that need no receipt data: the test page text, refused calls,
 * a logged printer failure, and the preview dialog's settings.
 */
using System.Windows.Forms;
using Xunit;
using static Print.Tests.Receipt;

namespace Print.Tests
{
    public class PrintTests
    {
        [Fact]
        public void TestPagePrintsTitleAndColumnHeads()
        {
            string text = PrintText("test", Data(""));
            Assert.Contains("测试单", text);
            Assert.Contains("菜品名称", text);
        }

        [Fact]
        public void EmptyPrinterNameAndUnknownActionAreRefused()
        {
            PrintFunction print = new PrintFunction();
            // With printName unset, the call returns false.
            Assert.False(print.PrintDataTable("test", Data(""), Rows(), 2, Rows()));
            print.printName = "PDF";
            // A printer name with an unknown action name also returns false.
            Assert.False(print.PrintDataTable("nosuchreceipt", Data(""), Rows(), 2, Rows()));
        }

        [Fact]
        public void MissingPrinterFailsAndIsLogged()
        {
            string before = Log();
            PrintFunction print = new PrintFunction();
            print.printName = "NoSuchPrinter";
            Assert.False(print.PrintDataTable("test", Data(""), Rows(), 2, Rows()));
            // Only the text appended since the call is searched, so older log entries cannot
            // satisfy the check.
            Assert.Contains("打印", Log().Substring(before.Length));
        }

        [Fact]
        public void PreviewShowsTheReceiptAtZoomOne()
        {
            PrintPreviewDialog shown = null;
            double zoom = 0;
            string printer = null;
            // A Windows Forms timer ticks only while this thread pumps messages, so its handler
            // runs while the preview dialog is open inside the call below. It records the dialog's
            // zoom and printer, then closes the dialog so that the call can return.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    PrintPreviewDialog dialog = form as PrintPreviewDialog;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        shown = dialog;
                        zoom = dialog.PrintPreviewControl.Zoom;
                        printer = dialog.Document.PrinterSettings.PrinterName;
                        dialog.Close();
                        return;
                    }
                }
            };
            timer.Start();
            PrintFunction print = new PrintFunction();
            print.printName = "PDF";
            // Action 3 returns true once the preview has been closed.
            Assert.True(print.PrintDataTable("test", Data(""), Rows(), 3, Rows()));
            timer.Dispose();
            Assert.NotNull(shown);
            Assert.Equal(1.0, zoom);
            Assert.Equal("PDF", printer);
        }
    }
}
