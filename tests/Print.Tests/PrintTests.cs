using System.Collections.Generic;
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
            Assert.False(print.PrintDataTable("test", Data(""), Rows(), 2, Rows()));
            print.printName = "PDF";
            Assert.False(print.PrintDataTable("nosuchreceipt", Data(""), Rows(), 2, Rows()));
        }

        [Fact]
        public void MissingPrinterFailsAndIsLogged()
        {
            string before = Log();
            PrintFunction print = new PrintFunction();
            print.printName = "NoSuchPrinter";
            Assert.False(print.PrintDataTable("test", Data(""), Rows(), 2, Rows()));
            Assert.Contains("打印", Log().Substring(before.Length));
        }
    }
}
