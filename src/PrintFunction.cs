/*
 * Draws point-of-sale slips, such as single-dish and whole-order kitchen tickets, a serving
 * checklist, bills, member and top-up receipts, storage slips, table moves, and shift and day-end
 * summaries, onto one printer page with GDI+ calls, or shows them in a maximised preview. The
 * caller sets printName, and optionally Left, Top and the public fonts, then calls PrintDataTable
 * with an action key, a record dictionary and two row lists. PrintDataTable stores the data in
 * fields and attaches one PrintPage handler chosen by the key. For the bill and day-end layouts it
 * first runs a height pass that replays the handler's row advances, so it can lengthen the paper.
 * Every handler moves a y cursor down from Top, one row at a time, and shares the width array, the
 * two row-gap fields, leftWidth and the fonts with the height passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace Print
{
    /// <summary>
    /// Holds per-call state in fields rather than passing it to the handlers, because PrintPage
    /// handlers only receive the sender and event args. One PrintDataTable call must therefore
    /// finish before another starts on the same instance, or the second call's data would replace
    /// the first one's data while it is still being drawn.
    /// </summary>
    public class PrintFunction
    {
        /// <summary>
        /// Must be non-empty or PrintDataTable returns false before it creates any output. The
        /// value is copied into PrinterSettings.PrinterName, and a name the system cannot resolve
        /// shows up as InvalidPrinterException, which the first catch block in PrintDataTable logs.
        /// </summary>
        public string printName = string.Empty;
       /// <summary>
       /// Starting y for every layout, and also the starting value of both height passes, so the
       /// height they return is an absolute bottom edge that already includes this top offset.
       /// </summary>
       public int Top
       {
           get
           {
               return top;
           }
           set
           {
               this.top = value;
           }
       }
        /// <summary>
        /// x origin of every left-aligned label and the start of every dashed rule. Centred text
        /// and right-aligned text are positioned from pWidth instead, so changing Left does not
        /// move them.
        /// </summary>
        public int Left
       {
           get
           {
               return left;
           }
           set
           {
               this.left = value;
           }
       }
        private int left = 0;
        private int top = 0;
        /// <summary>
        /// Single-record data that the handlers read by key, for example store_name or order_money.
        /// A key missing from the dictionary throws KeyNotFoundException inside the handler, and
        /// PrintDataTable turns that into a logged false.
        /// </summary>
        private Dictionary<string, object> printedInfo;
        /// <summary>
        /// Row data. The ticket and bill layouts take their header fields from index 0, so they
        /// need at least one row. The day-end layout uses it instead for category summary rows, and
        /// it may be empty there.
        /// </summary>
        private List<Dictionary<string, object>> printedList;
        /// <summary>
        /// Payment-type rows that are read only for their paytype_name. Entry i is paired with the
        /// numbered record keys ending in i+1, so entry 0 labels the keys ending in _1.
        /// </summary>
        private List<Dictionary<string, object>> printedList2;
        /// <summary>
        /// Bottom edge of the printer's default page bounds, in hundredths of an inch. The result
        /// of a height pass is compared against it to decide whether to switch to a longer custom
        /// paper.
        /// </summary>
        private int pheight;
        /// <summary>
        /// Right edge of the default page bounds. It serves as the full printable width for
        /// centring ((pWidth - textWidth) / 2) and right alignment (pWidth - textWidth), and it is
        /// also the width of any custom paper.
        /// </summary>
        private int pWidth;
        /// <summary>
        /// Column widths that each handler rewrites at its start. Three-column layouts set only the
        /// first three entries, and the four-column layouts set all four. Both of the common
        /// schemes add up to the same 275 units: 180+50+45 and 140+35+60+40.
        /// </summary>
        private int[] width;
        /// <summary>
        /// 打印或预览
        /// </summary>
        /// <param name="action">只是编号</param>
        /// <param name="info">打印内容</param>
        /// <param name="list">打印内容1</param>
        /// <param name="act">2打印，3预览</param>
        /// <param name="list2">支付方式列表</param>
        /// <returns></returns>
        public bool PrintDataTable(string action, Dictionary<string, object> info, List<Dictionary<string, object>> list, int act, List<Dictionary<string, object>> list2)
        {
            // A new document for each call. None of the handlers sets ev.HasMorePages, which
            // defaults to false, so each document produces exactly one page, however long the
            // content runs.
            PrintDocument Document = new PrintDocument();

            try
            {
                // StandardPrintController sends pages to the printer without the progress dialog
                // that PrintDocument's default controller shows.
                Document.PrintController = new StandardPrintController();
                //设置打印机名
                if (printName != string.Empty)
                {
                    Document.PrinterSettings.PrinterName = printName;
                }
                else
                {
                    return false;
                }
                // These assignments must come before the height passes and before Print or the
                // preview, because all of those read the fields and not the parameters.
                printedInfo = info;
                printedList = list;
                printedList2 = list2;
                // A fresh four-entry array on each call, so a column width that one layout leaves
                // unset reads as 0 rather than as a value from an earlier call.
                width = new int[4];
                // Bounds are taken from the printer's default page settings, so the layout width
                // follows the paper loaded in that printer.
                pheight = Document.PrinterSettings.DefaultPageSettings.Bounds.Bottom;
                pWidth = Document.PrinterSettings.DefaultPageSettings.Bounds.Right;
                // Stays 0 for every action that has no height pass, so the paper-size check below
                // never fires for those actions and they print on the default paper.
                int height = 0;
                // Case-sensitive exact match on the action key. Each branch attaches exactly one
                // handler, and an unknown key returns false before anything is printed or
                // previewed.
                if (action == "test")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintTest);//测试单
                }
                else if (action == "goodslist")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintGoodsList);//划菜单
                }
                else if (action == "goodsone")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintGoodsOne);//打印一条菜品
                }
                else if (action == "goodszong")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintGoodsZong);//打印整单菜品
                }
                else if (action == "sell2")
                {
                    // Walks the same rows as Document_PrintSell2 without drawing, to predict where
                    // its final y ends. It relies on the data fields assigned just above.
                    height = Height_PrintSell2();
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintSell2);//打印结账小票
                }
                else if (action == "areamove")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintAreaMove);//打印包厢信息
                }
                else if (action == "sell")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintSell);//打印充值抵扣小票
                }
                else if (action == "money")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintMoney);//打印储值小票
                }
                else if (action == "jiesuan")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintJiesuan);//打印结算小票
                }
                else if (action == "rijie")
                {
                    // Predicts the bottom of the day-end layout. The prediction counts fixed rows
                    // plus the conditional payment and category rows that Document_PrintRijie
                    // draws.
                    height = Height_PrintRijie();
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintRijie);//日结(门店)
                }
                else if (action == "rijiemember")
                {
                    // This day-end variant has no height pass, so it always prints on the default
                    // paper length, and anything below pheight is cut off.
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintRijieMember);//日结(门店)
                }
                else if (action == "orderjxc")
                {
                    Document.PrintPage += new PrintPageEventHandler(Document_PrintOrderjxc);//打印进销存小票
                }
                else
                {
                    return false;
                }
                // Only lengthens the paper, never shortens it. For example, with pheight 1100 and
                // a predicted height of 1450, the document switches to custom paper of size pWidth
                // by 1450 hundredths of an inch, while shorter content keeps the printer's own
                // paper.
                if (height > pheight)
                {
                    PaperSize paperSize = new PaperSize("custompapersize", pWidth, height);//纸张的设置
                    Document.DefaultPageSettings.PaperSize = paperSize;//将上面所设的纸张应用到pd中
                }
                // Only 2 sends the job to the printer. Every other value of act, not just 3, opens
                // the preview.
                if (act == 2)
                {
                    // Print raises PrintPage synchronously on this thread. An exception thrown
                    // inside a handler, such as a missing key or an empty printedList, comes out
                    // of this call and lands in the catch blocks below.
                    Document.Print();//打印
                }
                else
                {
                    // The preview dialog renders the page through the same PrintPage handler, so
                    // preview and paper show the same layout. Zoom 1.0 shows it at actual size,
                    // and ShowDialog blocks until the user closes the window.
                    PrintPreviewDialog pre = new PrintPreviewDialog();
                    pre.Document = Document;
                    pre.PrintPreviewControl.Zoom = 1.0;
                    pre.WindowState = FormWindowState.Maximized;
                    pre.ShowDialog();//预览打印 
                    // Only the dialog is disposed here. The document itself is disposed in the
                    // finally block.
                    pre.Dispose();
                }
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                // Must stay ahead of the general catch, because C# rejects a general catch placed
                // before a more specific one. The exception text is appended to the log message.
                Log.WriteSysLog("没有安装打印机" + ex.ToString());
                return false;
            }
            catch (System.Exception ex)
            {
                // Any other failure, including a KeyNotFoundException, a NullReferenceException
                // from ToString on a null value, or a parse error from Convert, becomes a logged
                // false. The caller gets no detail beyond false.
                Log.WriteSysLog("打印错误" + ex.ToString());
                return false;
            }
            finally
            {
                // Runs on the early returns and on exceptions too, not only after a print or preview.
                Document.Dispose();
            }
            // Reached only after Print returned or the preview closed. It confirms the job was
            // handed to the printer, not that paper came out.
            return true;
        }

        /// <summary>
        /// 测试单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintTest(object sender, PrintPageEventArgs ev)
        {
            // Every handler sets both gaps at its start, because the fields are shared and the
            // previous layout may have left them at 2.
            rowOfDownDistance = 4;
            rowOfUpDistance = 4;

            // A fixed sample ticket that reads none of the data fields, so the info and list
            // arguments may be null for the "test" key.
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            // Gives the three header columns and the rule length width_all = 180+50+45 = 275.
            width[0] = 180;
            width[1] = 50;
            width[2] = 45;
            int width_all = width[0] + width[1] + width[2];
            // Centres the title. For example, with pWidth 280 and a measured width of 100, x
            // becomes (280-100)/2 = 90. Convert.ToInt16 rounds the float measurement to the
            // nearest whole unit.
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("测试单", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("测试单", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            // The same title is drawn a second time in the subtitle font on the next row.
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("测试单", prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(  "测试单", prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            // The dashed rule runs from Left to the absolute x position width_all, so a larger
            // Left shortens the rule rather than shifting it.
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance;//加行距
            x = left;
            // The header labels sit at offsets 0, 180 and 230 from Left, following the width
            // array.
            ev.Graphics.DrawString("菜品名称", prtTextFont3, Brushes.Black,x, y);
                x += width[0];
                ev.Graphics.DrawString("数量", prtTextFont3, Brushes.Black, x, y);
                x += width[1];
                ev.Graphics.DrawString("下单", prtTextFont3, Brushes.Black,  x, y);
                x += width[2];
             y += rowOfUpDistance + (int)prtTextFont3.Height + rowOfDownDistance;//加行距
          
            ev.Graphics.DrawLine(penDashDot,left , y, width_all, y);
            y += rowOfUpDistance;//加行距
            x = left;
            ev.Graphics.DrawString( "打印时间:" + DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss"), prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            // Right-aligns the footer text so that it ends at pWidth.
            x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
            ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距
            penDashDot.Dispose();
        }
        /// <summary>
        /// 打印单个菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintGoodsOne(object sender, PrintPageEventArgs ev)
        {
            // Kitchen ticket for one order line. Every field comes from printedInfo, and each key
            // read below must be present.
            rowOfDownDistance = 4;
            rowOfUpDistance = 4;

            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            // Estimated number of wrapped lines, reused for the dish name and then for the memo.
            short heightt = 1;
            width[0] = 180;
            width[1] = 50;
            width[2] = 45;
            int width_all = width[0] + width[1] + width[2];
            // Convert.ToDecimal turns a null value into 0. A negative quantity marks a returned
            // dish and changes the name text, the banner and which memo is printed.
            decimal num = Convert.ToDecimal(printedInfo["ordergoods_numbe"]);
            // Builds name×quantity+unit, for example "X×2" followed by the unit text.
            string goodsName = printedInfo["goods_name"].ToString().Trim() + "×" + num.ToString()
                + printedInfo["goods_danwei"].ToString();
            // For returns, 退 replaces × and the quantity is shown positive. For example, num -1
            // gives name 退 1 and the unit.
            if (num < 0)
            {
                goodsName = printedInfo["goods_name"].ToString().Trim() + "退" + (-num).ToString()
               + printedInfo["goods_danwei"].ToString();
            }
            // The group name is printed in parentheses under the rule, and only when it is
            // non-empty.
            string memoGroup = printedInfo["goods_namegroup"].ToString() != "" ? "(" + printedInfo["goods_namegroup"].ToString() + ")" : "";
            string memoZ = printedInfo["ordergoods_memoz"].ToString() != "" ? printedInfo["ordergoods_memoz"].ToString() : "";
            string memoStr1 = printedInfo["ordergoods_memo1"].ToString() != "" ? printedInfo["ordergoods_memo1"].ToString() : "";
            string memoStr2 = printedInfo["ordergoods_memo2"].ToString() != "" ? printedInfo["ordergoods_memo2"].ToString() : "";
            // Joins the whole-order memo and the line memo with a comma. Memos "A" and "B" give
            // "A,B", and with an empty first memo the result is just "B". memoStr2 is left out of
            // this join.
            string memo = memoZ;
            if (memoStr1 != "")
            {
                if (memo == "")
                {
                    memo = memoStr1;
                }
                else
                {
                    memo = memo + "," + memoStr1;
                }
            }
            // The stored value is parsed as text with the current culture, and then eight hours
            // are added. Every stored timestamp printed in this class gets the same eight-hour
            // shift.
            DateTime dt = Convert.ToDateTime(printedInfo["ordergoods_adddate"].ToString());
            dt = dt.AddHours(8);
            string adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            string workName = printedInfo["work_name"].ToString();
            // Area name with its category in parentheses, plus a suffix when ordergoods_isadd is
            // 1. Convert.ToInt16 reads a null value as 0, which means no suffix.
            string area = printedInfo["area_name"].ToString() + "(" + printedInfo["areacate_name"].ToString() + ")" + (Convert.ToInt16(printedInfo["ordergoods_isadd"]) == 1 ? "(加菜)" : "");
            // These checks only catch a null value. A key missing from printedInfo still throws
            // before the comparison is reached.
            string person = printedInfo["person_name"] == null ? "" : printedInfo["person_name"].ToString();
            string user = printedInfo["login_name"] == null ? "" : printedInfo["login_name"].ToString();
            // A non-empty loginchild_name replaces login_name as the ordering user shown on the
            // ticket.
            if (printedInfo["loginchild_name"] != null && printedInfo["loginchild_name"].ToString() != "")
            {
                user = printedInfo["loginchild_name"].ToString();
            }
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(workName, prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString(workName, prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            // Only one banner is printed. A return takes priority, then ordergoods_statuwork equal
            // to 1, then ordergoods_statuworknow equal to 1. With none of these, no banner row is
            // drawn.
            if (num < 0)
            {
                x = left;
                ev.Graphics.DrawString("----退菜----", prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            }
            else if (Convert.ToInt16(printedInfo["ordergoods_statuwork"]) == 1)
            {
                x = left;
                ev.Graphics.DrawString("----等叫----", prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            }
            else if (Convert.ToInt16(printedInfo["ordergoods_statuworknow"]) == 1)
            {
                x = left;
                ev.Graphics.DrawString("----叫起----", prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            }
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(area, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(area, prtTitle2Font, Brushes.Black, x, y);
           y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = left;
            // PadRight pads the user name with full-width spaces to eight characters so the tab
            // stop before the seat count falls in the same place for short names. Longer names are
            // not cut.
            ev.Graphics.DrawString("点单员:" + user.PadRight(8, '　') + "\t用餐人数:" + printedInfo["area_seatsure"].ToString()
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            if (memoGroup != "")
            {
                x = left;
                ev.Graphics.DrawString(memoGroup, prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }
            // Ten extra units of space above the dish name, matched by another ten below it.
            y += 10;
            // The line count is estimated from characters, not measured: 11 characters per line in
            // the subtitle font. A 15-character name gives ceil(15/11) = 2. If the font or the
            // width changes, the divisor must change with it.
            heightt = (short)Math.Ceiling((double)goodsName.Length / 11);//打印行数
            // A one-line name is centred. A longer name is wrapped inside a rectangle as wide as
            // width_all, starting at Left.
            if (heightt == 1)//goods_name
            {
                x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(goodsName, prtTitle2Font).Width)) / 2;
                ev.Graphics.DrawString(goodsName, prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height * heightt + rowOfDownDistance;//加行距
            }
            else
            {
                x = left;
                br = new RectangleF(x, y, width_all, y + (int)prtTitle2Font.Height * heightt);
                ev.Graphics.DrawString(goodsName, prtTitle2Font, Brushes.Black, br);
                y += rowOfUpDistance + (int)prtTitle2Font.Height * heightt + rowOfDownDistance;//加行距
            }
            y += 10;
            // The taste key must exist. An empty value skips the row.
            if (printedInfo["ordergoods_kouwei"].ToString() != "")//口味
            {
                x = left;
                ev.Graphics.DrawString(printedInfo["ordergoods_kouwei"].ToString(), prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }
            //备注
            if (num < 0)
            {
                // A return prints only memoStr2, and a normal line prints only the joined memo.
                // The two memo sources never appear on the same ticket.
                if (memoStr2 != "")
                {
                    // Memo text wraps at an estimated 15 characters per line in the body font.
                    heightt = (short)Math.Ceiling((double)memoStr2.Length / 15);//打印行数
                    x = left;
                    br = new RectangleF(x, y, width_all, y + (int)prtTextFont2.Height * heightt);
                    ev.Graphics.DrawString(memoStr2, prtTextFont2, Brushes.Black, br);
                    y += rowOfUpDistance + (int)prtTextFont2.Height * heightt + rowOfDownDistance;//加行距
                }

            }
            else
            {
                if (memo != "")
                {
                    heightt = (short)Math.Ceiling((double)memo.Length / 15);//打印行数
                    x = left;
                    br = new RectangleF(x, y, width_all, y + (int)prtTextFont2.Height * heightt);
                    ev.Graphics.DrawString(memo, prtTextFont2, Brushes.Black, br);
                    y += rowOfUpDistance + (int)prtTextFont2.Height * heightt + rowOfDownDistance;//加行距
                }

            }
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            // Shows the order time from the data, shifted as above, next to the current clock time
            // of the printing machine.
            ev.Graphics.DrawString("下单时间:" + adddate , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("　" + "                 -", prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            penDashDot.Dispose();
        }


        /// <summary>
        /// 整单菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintGoodsZong(object sender, PrintPageEventArgs ev)
        {
            // Kitchen ticket for a whole order: one header taken from printedList[0], then one row
            // per entry in printedList.
            rowOfDownDistance = 4;
            rowOfUpDistance = 4;
            int x = left;
            int y = top;
            int i;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            string goodsName, goodsDanwei; decimal goodsNum;
            short heightt = 1;
            // The name column is widened to 230 and the middle column is set to 0, so the quantity
            // starts right after the name column. width_all is still 275.
            width[0] = 230;
            width[1] = 0;
            width[2] = 45;
            int width_all = width[0] + width[1] + width[2];
            string adddate, workName, area, seat, person;
            // Reading index 0 of an empty printedList throws ArgumentOutOfRangeException, which
            // PrintDataTable reports as false.
            DateTime dt = Convert.ToDateTime(printedList[0]["ordergoods_adddate"].ToString());
            dt = dt.AddHours(8);
            adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            workName = printedList[0]["work_name"].ToString();
            // The add-on suffix and the call banners below come from the first row only, even
            // though other rows may carry different flags.
            area = printedList[0]["area_name"].ToString() + "(" + printedList[0]["areacate_name"].ToString() + ")"
                + (Convert.ToInt16(printedList[0]["ordergoods_isadd"]) == 1 ? "(加菜)" : "");
            seat = printedList[0]["area_seatsure"].ToString();
            person = printedList[0]["person_name"] == null ? "" : printedList[0]["person_name"].ToString();
            string user = printedList[0]["login_name"] == null ? "" : printedList[0]["login_name"].ToString();
            if (printedList[0]["loginchild_name"] != null && printedList[0]["loginchild_name"].ToString() != "")
            {
                user = printedList[0]["loginchild_name"].ToString();
            }
            string memoZ = printedList[0]["ordergoods_memoz"].ToString() != "" ? printedList[0]["ordergoods_memoz"].ToString() : "";
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(workName, prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString(workName, prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            // This ticket has no return banner. Only the two call flags from the first row are
            // checked, with statuwork taking priority.
            if (Convert.ToInt16(printedList[0]["ordergoods_statuwork"]) == 1)
            {
                x = left;
                ev.Graphics.DrawString("----等叫----", prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            }
            else if (Convert.ToInt16(printedList[0]["ordergoods_statuworknow"]) == 1)
            {
                x = left;
                ev.Graphics.DrawString("----叫起----", prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            }
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(area, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(area, prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("点单员:" + user.PadRight(8, '　') + "\t用餐人数:" + seat
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            // The whole-order memo gets a label prefix and wraps at an estimated 20 characters per
            // line, prefix included.
            if (memoZ != "")
            {
                memoZ = "整单备注:" + memoZ;
                heightt = (short)Math.Ceiling((double)memoZ.Length / 20);//打印行数
                x = left;
                br = new RectangleF(x, y, width_all, y + (int)prtTextFont2.Height * heightt);
                ev.Graphics.DrawString(memoZ, prtTextFont2, Brushes.Black, br);
                y += rowOfUpDistance + (int)prtTextFont2.Height * heightt + rowOfDownDistance;//加行距
            }

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            // Every row prints, whatever its flags, in list order. The quantity is drawn beside
            // the first line of a wrapped name.
            for (i = 0; i < printedList.Count; i++)
            {
                string kouwei = printedList[i]["ordergoods_kouwei"].ToString().Trim();//口味
                // A taste value is appended in parentheses, so it also counts toward the
                // 10-character line estimate. For example, a 23-character result gives 3 lines.
                goodsName = printedList[i]["goods_name"].ToString().Trim() + (kouwei != "" ? "(" + kouwei + ")" : "");
                goodsNum = Convert.ToDecimal(printedList[i]["ordergoods_numbe"]);
                goodsDanwei = printedList[i]["goods_danwei"].ToString().Trim();
                heightt = (short)Math.Ceiling((double)goodsName.Length / 10);//打印行数
                x = left;
                br = new RectangleF(x, y, x + width[0], y + (int)prtTitle2Font.Height * heightt);
                ev.Graphics.DrawString(goodsName, prtTitle2Font, Brushes.Black, br);
                x += width[0];
                // G0 format on the decimal quantity, followed by the unit text.
                ev.Graphics.DrawString(goodsNum.ToString("G0") + goodsDanwei, prtTitle2Font, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTitle2Font.Height * heightt + rowOfDownDistance;//加行距
                // The per-line memo row appears only when ordergoods_memo1 is non-empty. Its line
                // count uses the memo's own length at 20 characters per line.
                if (printedList[i]["ordergoods_memo1"].ToString() != "") {
                    heightt = (short)Math.Ceiling((double)printedList[i]["ordergoods_memo1"].ToString().Length / 20);//打印行数
                    x = left;
                    br = new RectangleF(x, y, width_all, y + (int)prtTextFont2.Height * heightt);
                    ev.Graphics.DrawString("备注:" + printedList[i]["ordergoods_memo1"].ToString(), prtTextFont2, Brushes.Black, br);
                    y += rowOfUpDistance + (int)prtTextFont2.Height * heightt + rowOfDownDistance;//加行距
                }
            }//end for
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("下单时间:" + adddate , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            penDashDot.Dispose();
        }

        /// <summary>
        /// 打印划菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintGoodsList(object sender, PrintPageEventArgs ev)
        {
            // Serving checklist for a whole order. Store details come from printedInfo and the
            // order lines from printedList.
            rowOfDownDistance = 4;
            rowOfUpDistance = 4;
            int x = left;
            int y = top;
            int i;
            Pen penDashDot=new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            string goodsName,goodsDanwei;short isgroup;decimal goodsNum,goodsNumBack;
            short heightSmall=1;
            width[0] = 180;
            width[1] = 50;
            width[2] = 45;
            int width_all = width[0] + width[1] + width[2];

            // All four store keys are required, and any of them being null throws at ToString.
            string company = printedInfo["company_pinpai"].ToString().Trim();
            string store = printedInfo["store_name"].ToString().Trim();
            string address = printedInfo["store_address"].ToString().Trim();
            string tel = printedInfo["store_tel"].ToString().Trim();

            string area = printedList[0]["area_name"].ToString().Trim() + "(" + printedList[0]["areacate_name"].ToString().Trim() + ")";
            string sttime,seat,person,user;

            // Table opening time from the first row, shown as hours and minutes only.
            DateTime dt = Convert.ToDateTime(printedList[0]["ordergoods_opendate"].ToString());
            dt = dt.AddHours(8);
            sttime = dt.ToString("HH时mm分");
            seat = printedList[0]["area_seatsure"].ToString();
            person = printedList[0]["person_name"] == null ? "" : printedList[0]["person_name"].ToString();
            user = printedList[0]["login_name"] == null ? "" : printedList[0]["login_name"].ToString();
            if (printedList[0]["loginchild_name"] != null && printedList[0]["loginchild_name"].ToString() != "")
            {
                user = printedList[0]["loginchild_name"].ToString();
            }
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("划菜单", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("划菜单", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(area, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(area, prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = left;
            // Store name padded with full-width spaces to eight characters, then a tab and the
            // seat count.
            ev.Graphics.DrawString(store.PadRight(8, '　') + "\t人数:" + seat
                , prtTextFont2, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            // Opening time followed by the ordering user, with the same loginchild_name override
            // as the other tickets.
            ev.Graphics.DrawString("开台时间:" + sttime + "\t点单员:" + user
                , prtTextFont2, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("菜品名称", prtTextFont3, Brushes.Black, x, y);
            x += width[0];
            ev.Graphics.DrawString("数量", prtTextFont3, Brushes.Black, x, y);
            x += width[1];
            ev.Graphics.DrawString("下单", prtTextFont3, Brushes.Black, x, y);
            x += width[2];
            y += rowOfUpDistance + (int)prtTextFont3.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            for (i = 0; i < printedList.Count; i++)
            {
               // Rows flagged 2 are skipped here. They print only inside the nested scan, under
               // the row flagged 1 whose ordergoods_id equals their ordergoods_groupid. A row
               // flagged 2 with no such parent never prints.
               isgroup = Convert.ToInt16(printedList[i]["ordergoods_isgroup"]);
               if (isgroup != 2)
               {
                   string kouwei = printedList[i]["ordergoods_kouwei"].ToString().Trim();
                   goodsName = printedList[i]["goods_name"].ToString().Trim();
                   goodsNum = Convert.ToDecimal(printedList[i]["ordergoods_numbe"]);
                   goodsNumBack = Convert.ToDecimal(printedList[i]["ordergoods_numbeback"]);
                   goodsDanwei = printedList[i]["goods_danwei"].ToString().Trim();
                   dt = Convert.ToDateTime(printedList[i]["ordergoods_adddate"].ToString());
                   dt = dt.AddHours(8);
                   string goodsadddate = dt.ToString("HH:mm");
                   // Main rows wrap at an estimated 11 characters inside the 180-wide first
                   // column, while quantity and time sit on the first line.
                   heightSmall = (short)Math.Ceiling((double)goodsName.Length / 11);//打印行数
                   x = left;
                   br = new RectangleF(x, y,x+ width[0], y + (int)prtTextFont.Height * heightSmall);
                   ev.Graphics.DrawString(goodsName, prtTextFont, Brushes.Black, br);
                   x += width[0];
                   ev.Graphics.DrawString(goodsNum.ToString("G0") + goodsDanwei, prtTextFont, Brushes.Black, x, y);
                   x += width[1];
                   // The per-line order time is shown as HH:mm after the same eight-hour shift.
                   ev.Graphics.DrawString(goodsadddate, prtTextFont, Brushes.Black, x, y);
                   x += width[2];
                   y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
                  
                   // For each parent, the whole list is scanned again, so the work grows with the
                   // square of the row count. Ids are compared as strings, and children print in
                   // list order.
                   if(isgroup==1){
                   for(int j=0;j<printedList.Count;j++){
                       if (printedList[j]["ordergoods_groupid"].ToString() == printedList[i]["ordergoods_id"].ToString())
                       {
                           kouwei = printedList[j]["ordergoods_kouwei"].ToString().Trim();
                           goodsName = printedList[j]["goods_name"].ToString().Trim();
                           goodsNum = Convert.ToDecimal(printedList[j]["ordergoods_numbe"]);
                           goodsDanwei = printedList[j]["goods_danwei"].ToString().Trim();
                           // The estimate of 13 characters per line in the small font is taken
                           // before the two-space indent is added. Child quantities use the
                           // regular body font.
                           heightSmall = (short)Math.Ceiling((double)goodsName.Length / 13);//打印行数
                           goodsName = "  " + goodsName;
                           x = left;
                           br = new RectangleF(x, y, x + width[0], y + (int)prtTextSmallFont.Height * heightSmall);
                           ev.Graphics.DrawString(goodsName, prtTextSmallFont, Brushes.Black, br);
                           x += width[0];
                           ev.Graphics.DrawString(goodsNum.ToString("G0") + goodsDanwei, prtTextFont, Brushes.Black, x, y);
                           x += width[1];
                           x += width[2];
                           y += rowOfUpDistance + (int)prtTextSmallFont.Height * heightSmall + rowOfDownDistance;//加行距
                       }
                   }
                   }//end if
                   // A returned part adds a second row below the line (and below its children).
                   // The main row still shows the full ordered quantity. For example, 3 ordered
                   // and 1 returned prints 3 on the main row, then a 退-prefixed row showing -1.
                   if (goodsNumBack > 0)
                   {
                       goodsName = printedList[i]["goods_name"].ToString().Trim();
                       // The 9-character estimate is taken before the three-character prefix is
                       // added.
                       heightSmall = (short)Math.Ceiling((double)goodsName.Length / 9);//打印行数
                       goodsName = "[退]" + goodsName;
                       x = left;
                       br = new RectangleF(x, y, x + width[0], y + (int)prtTextFont.Height * heightSmall);
                       ev.Graphics.DrawString(goodsName, prtTextFont, Brushes.Black, br);
                       x += width[0];
                       // The negative quantity is drawn rowOfUpDistance units lower than the name
                       // on the same row.
                       ev.Graphics.DrawString("-" + goodsNumBack.ToString("G0") + goodsDanwei, prtTextFont,
                           Brushes.Black,  x, y + rowOfUpDistance);//退菜不统计整单
                       x += width[1];
                       x += width[2];
                       y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
                   }
               }
              

            }//end for
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            // The whole-order memo is read from the first row and printed once at the foot, at an
            // estimated 14 characters per line.
            string memoZ = printedList[0]["ordergoods_memoz"].ToString().Trim();
            if (memoZ != "")
            {
                x = left;
                heightSmall = (short)Math.Ceiling((double)memoZ.Length / 14);//打印行数
                br = new RectangleF(x, y, x + width_all, y + (int)prtTextFont.Height * heightSmall);
                ev.Graphics.DrawString(memoZ, prtTextFont, Brushes.Black, br);
                y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
            }
            // The welcome line is centred and includes company_pinpai.
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("欢迎光临" + company, prtTextFont2).Width)) / 2;
            ev.Graphics.DrawString("欢迎光临" + company, prtTextFont2, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
           // The address wraps at an estimated 18 characters per line, with the prefix counted. A
           // 30-character line gives 2 rows.
           heightSmall = (short)Math.Ceiling((double)("地址:" + address).Length / 18);//打印行数
          x = left;
          br = new RectangleF(x, y,x+width_all, y + (int)prtTextFont2.Height * heightSmall);
          ev.Graphics.DrawString("地址:" + address, prtTextFont2, Brushes.Black, br);
           y += rowOfUpDistance + (int)prtTextFont2.Height * heightSmall + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("电话:" + tel , prtTextFont2, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
            ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距
            penDashDot.Dispose();
        }

        /// <summary>
        /// 打印结账小票2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintSell2(object sender, PrintPageEventArgs ev)
        {

            // Bill layout, using tighter 2-unit gaps. Its row advances are replayed one for one by
            // Height_PrintSell2, which has already set the paper length.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            int i;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            short isgroup;string goodsName, goodsDanwei; decimal goodsNum, goodsNumBack, goodsPrice, goodsPricesure;
             short heightSmall =1;
             // Four columns: name, quantity, amount and list price, adding up to 275.
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2]+width[3];

            string company = printedInfo["company_pinpai"].ToString().Trim();
            string store = printedInfo["store_name"].ToString().Trim();
            string address = printedInfo["store_address"].ToString().Trim();
            string tel = printedInfo["store_tel"].ToString().Trim();
            string storecode = printedInfo["store_id"].ToString().Trim();
            string area = printedList[0]["area_name"].ToString().Trim() + "(" + printedList[0]["areacate_name"].ToString().Trim() + ")";
            // Seat count here comes from ordergoods_seat, while the kitchen tickets use
            // area_seatsure.
            string seat = printedList[0]["ordergoods_seat"].ToString();

            string adddate,opendate, person, user;
            short statu;
            decimal moneyZ, moneyF,moneyY;


            DateTime dt = Convert.ToDateTime(printedList[0]["ordergoods_opendate"].ToString());
            dt = dt.AddHours(8);
            opendate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            // The settlement time comes from the order record in printedInfo, not from the lines.
            dt = Convert.ToDateTime(printedInfo["order_adddate"].ToString());
            dt = dt.AddHours(8);
            adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            person = printedList[0]["person_name"] == null ? "" : printedList[0]["person_name"].ToString();
            user = printedList[0]["login_name"] == null ? "" : printedList[0]["login_name"].ToString();
            if (printedList[0]["loginchild_name"] != null && printedList[0]["loginchild_name"].ToString() != "")
            {
                user = printedList[0]["loginchild_name"].ToString();
            }
            string title = "结算单";
            // order_statu chooses the title: 1 and 0 each have their own title, and any other
            // value, including 2, keeps the default. A null value converts to 0.
            statu = Convert.ToInt16(printedInfo["order_statu"]);
            if (statu == 1)
            {
                title = "预结单";
            }else if (statu == 0)
            {
                title = "挂账单";
            }
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(title, prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString(title, prtTitleFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(area, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(area, prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = left;
           ev.Graphics.DrawString(store, prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString(("人数:" + seat).PadRight(8, '　') + "\t点单员:" + user
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("菜品名称", prtTextFont3, Brushes.Black, x, y);
            x += width[0];
                ev.Graphics.DrawString("数量", prtTextFont3, Brushes.Black, x, y);
                x += width[1];
                ev.Graphics.DrawString("金额", prtTextFont3, Brushes.Black,  x, y);
                x += width[2];
                ev.Graphics.DrawString("原价", prtTextFont3, Brushes.Black, x, y);
                x += width[3];
            y += rowOfUpDistance + (int)prtTextFont3.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            // The three sums are accumulated over the lines: moneyZ is the list-price total, and
            // moneyY and moneyF split the charged total by the goods_jiushui flag.
            moneyZ = 0;
            moneyF = 0;
            moneyY = 0;
            for (i = 0; i < printedList.Count; i++)
            {
               isgroup = Convert.ToInt16(printedList[i]["ordergoods_isgroup"]);
               // Rows flagged 2 are left out of all three sums and are drawn only as children of
               // their parent.
               if (isgroup != 2)
               {
                   goodsName = printedList[i]["goods_name"].ToString().Trim();
                   goodsDanwei = printedList[i]["goods_danwei"].ToString().Trim();
                   goodsNum = Convert.ToDecimal(printedList[i]["ordergoods_numbe"]);
                   goodsNumBack = Convert.ToDecimal(printedList[i]["ordergoods_numbeback"]);
                   goodsPrice = Convert.ToDecimal(printedList[i]["ordergoods_price"]);
                   goodsPricesure = Convert.ToDecimal(printedList[i]["ordergoods_pricesure"]);
                   short statuu = Convert.ToInt16(printedList[i]["ordergoods_statu"]);
                   // Adds list price times the quantity net of returns for every status, gifts
                   // included. For example, price 30 with 2 ordered and 1 returned adds 30.
                   moneyZ += goodsPrice * goodsNum - goodsPrice * goodsNumBack;
                   // Only status values below 3 enter the split. goods_jiushui 0 goes to moneyY
                   // and any other value to moneyF, both at the charged price net of returns.
                   // Price 25 with a net quantity of 1 adds 25.
                   if (statuu < 3)
                   {
                       if (Convert.ToInt16(printedList[i]["goods_jiushui"]) == 0)
                       {
                           moneyY += goodsPricesure * goodsNum - goodsPricesure * goodsNumBack;
                       }
                       else {
                           moneyF += goodsPricesure * goodsNum - goodsPricesure * goodsNumBack;
                       }
                   }
                   string shul = "";
                   // Picks one tag, first match wins: a positive special price, then a positive
                   // member price with the member flag set to 1, then a charged price below list.
                   // Status 3 then overrides whatever was picked.
                   if (Convert.ToDecimal(printedList[i]["ordergoods_pricetj"]) > 0)
                   {
                       shul = "特";
                   }
                   else if (Convert.ToDecimal(printedList[i]["ordergoods_pricemember"]) > 0 &&
                       Convert.ToInt16(printedList[i]["ordergoods_ispricemember"]) == 1)
                   {
                       shul = "会";
                   }
                   else if (goodsPricesure < goodsPrice)
                   {
                       shul = "惠";
                   }
                   if (statuu == 3)
                   {
                       shul = "赠";
                   }
                   // Names wrap at an estimated 9 characters inside the 140-wide first column.
                   heightSmall = (short)Math.Ceiling((double)goodsName.Length / 9);//打印行数
                   x = left;
                   br = new RectangleF(x, y, x + width[0], y + (int)prtTextFont.Height * heightSmall);
                   ev.Graphics.DrawString(goodsName, prtTextFont, Brushes.Black, br);
                   x += width[0];
                   ev.Graphics.DrawString(goodsNum.ToString("G0") + goodsDanwei, prtTextFont, Brushes.Black, x, y);
                   x += width[1];
                   // The amount column is the charged price times the ordered quantity, not netted
                   // for returns, at one decimal place, followed by the tag. Price 25 with 2
                   // ordered prints 50.0 plus the tag.
                   ev.Graphics.DrawString((goodsPricesure * goodsNum).ToString("F1")
                       + shul	,
		prtTextFont, Brushes.Black,  x, y);
                   x += width[2];
                   // The list-price column is list price times the ordered quantity, also at one
                   // decimal place.
                   ev.Graphics.DrawString((goodsPrice * goodsNum).ToString("F1"), prtTextFont, Brushes.Black, x, y);
                   x += width[3];
                   y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距

                   // Child rows show only name and quantity and add nothing to the sums.
                   if (isgroup == 1)
                   {
                       for (int j = 0; j < printedList.Count; j++)
                       {
                           if (printedList[j]["ordergoods_groupid"].ToString() == printedList[i]["ordergoods_id"].ToString())
                           {
                               goodsName = printedList[j]["goods_name"].ToString().Trim();
                               goodsDanwei = printedList[j]["goods_danwei"].ToString().Trim();
                               goodsNum = Convert.ToDecimal(printedList[j]["ordergoods_numbe"]);
                               heightSmall = (short)Math.Ceiling((double)goodsName.Length / 10);//打印行数
                               goodsName = "  " + goodsName;
                               x = left;
                               br = new RectangleF(x, y, x + width[0], y + (int)prtTextSmallFont.Height * heightSmall);
                               ev.Graphics.DrawString(goodsName, prtTextSmallFont, Brushes.Black, br);
                               x += width[0];
                               ev.Graphics.DrawString(goodsNum.ToString("G0") + goodsDanwei, prtTextFont, Brushes.Black, x, y);
                               x += width[1];
                               x += width[2];
                               x += width[3];//添加一行，
                               y += rowOfUpDistance + (int)prtTextSmallFont.Height * heightSmall + rowOfDownDistance;//加行距
                           }
                       }
                   }
                   // Returned parts get their own row with a negative quantity, and their amount
                   // is already subtracted from the sums above.
                   if (goodsNumBack > 0)
                   {
                       goodsName = printedList[i]["goods_name"].ToString().Trim();
                       goodsDanwei = printedList[i]["goods_danwei"].ToString().Trim();
                       heightSmall = (short)Math.Ceiling((double)goodsName.Length / 7);//打印行数
                       goodsName = "[退]" + goodsName;
                       x = left;
                       br = new RectangleF(x, y, x + width[0], y + (int)prtTextFont.Height * heightSmall);
                       ev.Graphics.DrawString(goodsName, prtTextFont, Brushes.Black, br);
                       x += width[0];
                        ev.Graphics.DrawString("-" + goodsNumBack.ToString("G0") + goodsDanwei, prtTextFont,
                            Brushes.Black,  x, y + rowOfUpDistance); 
                       x += width[1];
                       x += width[2];
                       x += width[3];//添加一行，
                       y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
                   }
               }

            }//end for
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            // The discount is the list total minus order_money. For example, 128.0 against an
            // order_money of 110 prints 18.0, and it goes negative if order_money exceeds the list
            // total.
            ev.Graphics.DrawString("原价合计:" + moneyZ.ToString("F1") + "    优惠:" +
                (moneyZ - Convert.ToDecimal(printedInfo["order_money"])).ToString("F1")
                , prtTextFont2, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            x = left;
            // With status 1 the amount is labelled as due, and otherwise as the settled amount.
            // Both labels use order_money at one decimal place.
            ev.Graphics.DrawString((statu == 1 ? "应付:" : "结算金额：") + Convert.ToDecimal(printedInfo["order_money"]).ToString("F1")
                , prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距

            // The food and drink split is shown only with status 1. A negative drink sum is shown
            // as 0, and the food sum is printed as computed.
            if (statu == 1)
            {
                if (moneyF < 0) {
                    moneyF = 0;
                }
                x = left;
                ev.Graphics.DrawString("|--菜品:"+moneyY.ToString("F1")+"，酒水:"+moneyF.ToString("F1")
                    , prtTextFont2,Brushes.Black,x,y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
           
           
            // A member_code equal to store_id marks a sale with no member. The transaction type is
            // then replaced by a fixed label, and the balance, points and coupon rows are left
            // out.
            string phone = printedInfo["member_code"].ToString().Trim();
            string type = phone == storecode ? "宾客消费" : printedInfo["order_type"].ToString().Trim();
            string orderid = printedInfo["order_id"].ToString().Trim();
            // All of these numeric keys are read for every status, so they must exist even when
            // the detail block below is skipped.
            decimal moneyy =Convert.ToDecimal(printedInfo["order_moneyy"]);
            decimal moneyf = Convert.ToDecimal(printedInfo["order_moneyf"]);
            decimal pointy = Convert.ToDecimal(printedInfo["order_pointy"]);
            decimal pointf = Convert.ToDecimal(printedInfo["order_pointf"]);
            decimal points = Convert.ToDecimal(printedInfo["order_points"]);
            decimal xjf = Convert.ToDecimal(printedInfo["order_xjf"]);
            decimal xjf2 = Convert.ToDecimal(printedInfo["order_xjf2"]);
            decimal juanf = Convert.ToDecimal(printedInfo["order_juanf"]);
            string juanfstr = printedInfo["order_juanfstr"].ToString().Trim();
             // Sets the same 2-unit gaps again. Height_PrintSell2 does the same at the matching
             // point, so the two stay in step if either value is changed.
             rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            // Only status 2 prints the payment details. Any other status gets only the print time
            // and a centred notice line.
            if (statu == 2)
            {
                x = left;
                ev.Graphics.DrawString("交易类型:"
                    , prtTextFont2, Brushes.Black, x, y);
                // Values start leftWidth units to the right of Left, forming a label column and a
                // value column.
                x +=leftWidth;
                ev.Graphics.DrawString(type
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("手 机 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(phone
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("流 水 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(orderid
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                if (phone != storecode)
                {
                    x = left;
                    ev.Graphics.DrawString("交易后储值余额:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(moneyy.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("交易后积分余额:"
                        , prtTextFont2, Brushes.Black,x , y);
                    x += leftWidth;
                    ev.Graphics.DrawString(pointy.ToString("G0")
                        , prtTextFont2, Brushes.Black,  x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("储值消费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(moneyf.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("积分消费:"
                        , prtTextFont2, Brushes.Black,  x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(pointf.ToString("G0")
                        , prtTextFont2, Brushes.Black,  x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                x = left;
                ev.Graphics.DrawString("现金消费:"
                    , prtTextFont2, Brushes.Black,x , y);
                x +=leftWidth;
                // The payment type in parentheses is added only when the cash amount is positive.
                ev.Graphics.DrawString(xjf.ToString("G0") + (xjf > 0 ? "(" + printedInfo["order_xjtype"].ToString().Trim() + ")" : "")
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                // A second cash row with the same label appears only when order_xjf2 is positive,
                // and it then reads order_xjtype2.
                if (xjf2 > 0) {
                    x = left;
                ev.Graphics.DrawString("现金消费:"
                    , prtTextFont2, Brushes.Black,x , y);
                x +=leftWidth;
                ev.Graphics.DrawString(xjf2.ToString("G0") + "(" + printedInfo["order_xjtype2"].ToString().Trim() + ")"
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                if (phone != storecode)
                {
                    x = left;
                    ev.Graphics.DrawString("券 消 费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(juanf.ToString("G0")
                        , prtTextFont2, Brushes.Black,  x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    // Each comma-separated coupon entry goes on its own line in the value column.
                    // "A,B" gives two lines, and a trailing comma still produces an empty line,
                    // because Split keeps empty entries.
                    if (juanfstr != "") {
                        string[] arr = juanfstr.Split(',');
                        for(int j=0;j<arr.Length;j++){
                            x = left;
                            x +=leftWidth;
                            ev.Graphics.DrawString(arr[j]
                            , prtTextFont2, Brushes.Black,  x, y);
                            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                        }//end for
                    }
                    x = left;
                    ev.Graphics.DrawString("积分奖励:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(points.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }
                // A null person_name skips the signer row, but a missing key throws.
                string person1 = printedInfo["person_name"] == null ? "" : printedInfo["person_name"].ToString();
                if (person1 != "") {
                    x = left;
                    ev.Graphics.DrawString("签 单 人:"
                        , prtTextFont2, Brushes.Black,x , y);
                    x += leftWidth;
                    ev.Graphics.DrawString(person1
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                x = left;
                ev.Graphics.DrawString("开台时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(opendate
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("结算时间:"
                     , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(adddate
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("打印时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("收 银 员:"
                    , prtTextFont2, Brushes.Black, x, y);
                x +=leftWidth;
                // A null cashier value prints blank, but the key must exist.
                ev.Graphics.DrawString(printedInfo["order_login"] != null ? printedInfo["order_login"].ToString().Trim() : ""
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("签    字:"
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                // Adds 15 units of blank space below the signature label before the closing rule.
                // Height_PrintSell2 adds the same amount.
                y += 15;
            }
            else {
                x = left;
                ev.Graphics.DrawString("打印时间:"
                    , prtTextFont2, Brushes.Black,x, y);
                x +=leftWidth;
                ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                // The notice is centred across pWidth.
                x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("此单据不作结账单使用", prtTextFont2).Width)) / 2;
                ev.Graphics.DrawString("此单据不作结账单使用"
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("欢迎光临" + company, prtTextFont2).Width)) / 2;
            ev.Graphics.DrawString("欢迎光临" + company, prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            heightSmall = (short)Math.Ceiling((double)("地址:" + address).Length / 18);//打印行数
            x = left;
            br = new RectangleF(x, y,x+width_all, y + (int)prtTextFont2.Height * heightSmall);
            ev.Graphics.DrawString("地址:" + address, prtTextFont2, Brushes.Black, br);
            y += rowOfUpDistance + (int)prtTextFont2.Height * heightSmall + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("电话:" + tel, prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                 x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
            ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距
            penDashDot.Dispose();
        }

        /// <summary>
        /// Must advance y exactly as Document_PrintSell2 does, row for row and branch for branch,
        /// including the wrap divisors 9, 10, 7 and 18. If a row is added to or removed from either
        /// method without the other, the custom paper comes out too short or too long.
        /// </summary>
        private int Height_PrintSell2()
        {

            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            // Starts at Top so the result is an absolute bottom edge that can be compared with
            // pheight.
            int y = top;//上下可用长度
             int i;
             short isgroup; string goodsName; decimal goodsNumBack;
             short heightSmall =1;
            string storecode = printedInfo["store_id"].ToString().Trim();
            short statu = Convert.ToInt16(printedInfo["order_statu"]);
            //----标题----
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
           
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
           
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
           
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            //----列表头----
            y += rowOfUpDistance + (int)prtTextFont3.Height + rowOfDownDistance;//加行距
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            //----列表值----
            for (i = 0; i < printedList.Count; i++)
            {
                // Uses the same row-2 skip and the same parent and child matching as the handler.
                // Only name lengths and flags matter here, so prices are not read.
                isgroup = Convert.ToInt16(printedList[i]["ordergoods_isgroup"]);
                if (isgroup != 2)
                {
                    goodsName = printedList[i]["goods_name"].ToString().Trim();
                    goodsNumBack = Convert.ToDecimal(printedList[i]["ordergoods_numbeback"]);
                    heightSmall = (short)Math.Ceiling((double)goodsName.Length / 9);//打印行数
                    y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
                    if (isgroup == 1)
                    {
                        for (int j = 0; j < printedList.Count; j++)
                        {
                            if (printedList[j]["ordergoods_groupid"].ToString() == printedList[i]["ordergoods_id"].ToString())
                            {
                                goodsName = printedList[j]["goods_name"].ToString().Trim();
                                heightSmall = (short)Math.Ceiling((double)goodsName.Length / 10);//打印行数
                                y += rowOfUpDistance + (int)prtTextSmallFont.Height * heightSmall + rowOfDownDistance;//加行距
                            }
                        }
                    }//end if
                    if (goodsNumBack > 0)
                    {
                        goodsName = printedList[i]["goods_name"].ToString().Trim();
                        heightSmall = (short)Math.Ceiling((double)goodsName.Length / 7);//打印行数
                        y += rowOfUpDistance + (int)prtTextFont.Height * heightSmall + rowOfDownDistance;//加行距
                    }
                }

            }//end for
            // The rule before the totals, followed by the list-total row, the amount row in the
            // subtitle font, and the status-1 split row.
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            //----金额----
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            //----金额2----
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距

            if (statu == 1)
            {
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }
            // The rule that closes the totals section.
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            //----详情信息1----
            string phone = printedInfo["member_code"].ToString().Trim();
            decimal xjf2 = Convert.ToDecimal(printedInfo["order_xjf2"]);
            string juanfstr = printedInfo["order_juanfstr"].ToString().Trim();
            // Matches the gap reset in the handler. Both are already 2 here.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            // Status 2 counts type, phone and serial, then four member rows when member_code
            // differs from store_id, cash plus an optional second cash row, then coupon, coupon
            // entries and points for members, an optional signer, three time rows, a rule, cashier
            // and signature.
            if (statu == 2)
            {
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                if (phone != storecode)
                {
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                }
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                if (xjf2 > 0)
                {
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                }
                if (phone != storecode)
                {
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                    // One row per comma-separated entry, matching the handler's loop, including
                    // empty entries.
                    if (juanfstr != "")
                    {
                        string[] arr = juanfstr.Split(',');
                        for (int j = 0; j < arr.Length; j++)
                        {
                            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                        }//end for
                    }
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                }
                string person1 = printedInfo["person_name"] == null ? "" : printedInfo["person_name"].ToString();
                if (person1 != "")
                {
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                }

                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                // The same 15-unit signature space as the handler.
                y += 15;//加行距
            }
            else
            {
                // Other statuses need two rows: print time and the notice.
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
            }
            // The final rule, welcome line, wrapped address, phone line and footer.
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;

            //----详情信息2----
            heightSmall = (short)Math.Ceiling((double)("地址:" + printedInfo["store_address"].ToString().Trim()).Length / 18);//打印行数
            y += rowOfUpDistance +(int) prtTextFont2.Height * heightSmall + rowOfDownDistance;
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;
            y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距

            // The predicted bottom edge. PrintDataTable switches to longer paper only when this
            // exceeds pheight.
            return y;
        }

        /// <summary>
        /// 桌台转移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintAreaMove(object sender, PrintPageEventArgs ev)
        {
            // Table-move ticket showing the source area, a divider banner and the target area. It
            // reads only printedInfo.
            rowOfDownDistance = 4;
            rowOfUpDistance = 4;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            width[0] = 180;
            width[1] = 50;
            width[2] = 45;
            int width_all = width[0] + width[1] + width[2];
            string workName = printedInfo["work_name"].ToString();
            string area = printedInfo["area_name"].ToString() + "(" + printedInfo["areacate_name"].ToString() + ")";
            // The target area uses the areamove_name and areacatemove_name keys in the same
            // "name(category)" form as the source.
            string areaMove = printedInfo["areamove_name"].ToString() + "(" + printedInfo["areacatemove_name"].ToString() + ")";
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(workName, prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString(workName, prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(area, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(area, prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("----转到----", prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(areaMove, prtTitle2Font).Width)) / 2;
            ev.Graphics.DrawString(areaMove, prtTitle2Font, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitle2Font.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("　" + "                 -", prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            penDashDot.Dispose();
        }

        //打印会员消费结算单
        private void Document_PrintSell(object sender, PrintPageEventArgs ev)
        {
            // Member transaction slip in two-column rows. It reads only printedInfo and has no
            // height pass.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            short heightSmall = 1;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];

            string company = printedInfo["company_pinpai"].ToString().Trim();
            string store = printedInfo["store_name"].ToString().Trim();
            string address = printedInfo["store_address"].ToString().Trim();
            string tel = printedInfo["store_tel"].ToString().Trim();
            string storecode = printedInfo["store_id"].ToString().Trim();


            //打印
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("交易凭条", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("交易凭条", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            DateTime dt = Convert.ToDateTime(printedInfo["order_adddate"].ToString());
            dt = dt.AddHours(8);
            string adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");

            string phone = printedInfo["member_code"].ToString().Trim();
            // A sale with no member, detected by member_code equal to store_id, gets the fixed
            // type label, and the member-only rows below are left out.
            string type = phone == storecode ? "宾客消费" : printedInfo["order_type"].ToString().Trim();
            string orderid = printedInfo["order_id"].ToString().Trim();

            decimal moneyy = Convert.ToDecimal(printedInfo["order_moneyy"]);
            decimal moneyf = Convert.ToDecimal(printedInfo["order_moneyf"]);
            decimal pointy = Convert.ToDecimal(printedInfo["order_pointy"]);
            decimal pointf = Convert.ToDecimal(printedInfo["order_pointf"]);
            decimal points = Convert.ToDecimal(printedInfo["order_points"]);
            decimal xjf = Convert.ToDecimal(printedInfo["order_xjf"]);
            // Unlike the bill layout, a missing order_xjf2 key counts as 0 here.
            decimal xjf2 = printedInfo.ContainsKey("order_xjf2") ? Convert.ToDecimal(printedInfo["order_xjf2"]) : 0;
            decimal juanf = Convert.ToDecimal(printedInfo["order_juanf"]);
            string juanfstr = printedInfo["order_juanfstr"].ToString().Trim();


            
                x = left;
                ev.Graphics.DrawString("交易类型:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(type
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("交易门店:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(printedInfo["store_name"].ToString().Trim()
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("手 机 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(phone
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                // The membership level row is optional: it is drawn only if the key exists, and
                // then its value must be non-null.
                if (printedInfo.ContainsKey("membertype_name"))
                {
                    x = left;
                    ev.Graphics.DrawString("会员等级:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(printedInfo["membertype_name"].ToString().Trim()
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                x = left;
                ev.Graphics.DrawString("流 水 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(orderid
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                if (phone != storecode)
                {
                    x = left;
                    ev.Graphics.DrawString("交易后储值余额:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(moneyy.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("交易后积分余额:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(pointy.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("储值消费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(moneyf.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    x = left;
                    ev.Graphics.DrawString("积分消费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(pointf.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                x = left;
                ev.Graphics.DrawString("现金消费:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(xjf.ToString("G0") + (xjf > 0 ? "(" + printedInfo["order_xjtype"].ToString().Trim() + ")" : "")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                if (xjf2 > 0)
                {
                    x = left;
                    ev.Graphics.DrawString("现金消费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(xjf2.ToString("G0") + "(" + printedInfo["order_xjtype2"].ToString().Trim() + ")"
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                if (phone != storecode)
                {
                    x = left;
                    ev.Graphics.DrawString("券 消 费:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(juanf.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                    if (juanfstr != "")
                    {
                        string[] arr = juanfstr.Split(',');
                        for (int j = 0; j < arr.Length; j++)
                        {
                            x = left;
                            x += leftWidth;
                            ev.Graphics.DrawString(arr[j]
                            , prtTextFont2, Brushes.Black, x, y);
                            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                        }//end for
                    }
                    x = left;
                    ev.Graphics.DrawString("积分奖励:"
                        , prtTextFont2, Brushes.Black, x, y);
                    x += leftWidth;
                    ev.Graphics.DrawString(points.ToString("G0")
                        , prtTextFont2, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                }

                // The signer row needs the key to exist and the value to be non-null and
                // non-empty.
                if (printedInfo.ContainsKey("person_name"))
                {
                    string person1 = printedInfo["person_name"] == null ? "" : printedInfo["person_name"].ToString();
                    if (person1 != "")
                    {
                        x = left;
                        ev.Graphics.DrawString("签 单 人:"
                            , prtTextFont2, Brushes.Black, x, y);
                        x += leftWidth;
                        ev.Graphics.DrawString(person1
                            , prtTextFont2, Brushes.Black, x, y);
                        y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                    }
                }//end if
                x = left;
                ev.Graphics.DrawString("交易时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(adddate
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("打印时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("收 银 员:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(printedInfo["order_login"] != null ? printedInfo["order_login"].ToString().Trim() : ""
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("签    字:"
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                // 15 units of blank space below the signature label.
                y += 15;

                ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距
                x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("欢迎光临" + company, prtTextFont2).Width)) / 2;
                ev.Graphics.DrawString("欢迎光临" + company, prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                heightSmall = (short)Math.Ceiling((double)("地址:" + address).Length / 18);//打印行数
                x = left;
                br = new RectangleF(x, y, x + width_all, y + (int)prtTextFont2.Height * heightSmall);
                ev.Graphics.DrawString("地址:" + address, prtTextFont2, Brushes.Black, br);
                y += rowOfUpDistance + (int)prtTextFont2.Height * heightSmall + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("电话:" + tel, prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
                ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距
            
            penDashDot.Dispose();
        }
        //打印储值小票
        private void Document_PrintMoney(object sender, PrintPageEventArgs ev)
        {
            // Stored-value top-up slip. Every key read here is required, with no ContainsKey
            // guards.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            short heightSmall = 1;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];

            string company = printedInfo["company_pinpai"].ToString().Trim();
            string store = printedInfo["store_name"].ToString().Trim();
            string address = printedInfo["store_address"].ToString().Trim();
            string tel = printedInfo["store_tel"].ToString().Trim();


            //打印
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("交易凭条", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("交易凭条", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            DateTime dt = Convert.ToDateTime(printedInfo["order_adddate"].ToString());
            dt = dt.AddHours(8);
            string adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");
            string phone = printedInfo["member_code"].ToString().Trim();
            string type = printedInfo["order_type"].ToString().Trim();
            string orderid = printedInfo["order_id"].ToString().Trim();
            decimal moneyy = Convert.ToDecimal(printedInfo["order_moneyy"]);
            decimal moneys = Convert.ToDecimal(printedInfo["order_moneys"]);
            decimal moneysongs = Convert.ToDecimal(printedInfo["order_moneysongs"]);
            decimal pointy = Convert.ToDecimal(printedInfo["order_pointy"]);
            decimal points = Convert.ToDecimal(printedInfo["order_points"]);
           
                x = left;
                ev.Graphics.DrawString("交易类型:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(type
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("交易门店:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(printedInfo["store_name"].ToString().Trim()
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("手 机 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(phone
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("流 水 号:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(orderid
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("交易后储值余额:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(moneyy.ToString("G0")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("交易后积分余额:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(pointy.ToString("G0")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("储值充值:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                // The top-up amount is followed by order_xjtype in parentheses, whatever the
                // amount.
                ev.Graphics.DrawString(moneys.ToString("G0") + "(" + printedInfo["order_xjtype"].ToString().Trim() + ")"
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("储值赠送:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(moneysongs.ToString("G0")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("积分赠送:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(points.ToString("G0")
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("交易时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(adddate
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("打印时间:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("收 银 员:"
                    , prtTextFont2, Brushes.Black,x , y);
                x += leftWidth;
                ev.Graphics.DrawString(printedInfo["order_login"] != null ? printedInfo["order_login"].ToString().Trim() : ""
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

                x = left;
                ev.Graphics.DrawString("签    字:"
                    , prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                y += 15;

                ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距
                x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("欢迎光临" + company, prtTextFont2).Width)) / 2;
                ev.Graphics.DrawString("欢迎光临" + company, prtTextFont2, Brushes.Black,x , y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
                heightSmall = (short)Math.Ceiling((double)("地址:" + address).Length / 18);//打印行数
                x = left;
                br = new RectangleF(x, y,x+width_all, y + (int)prtTextFont2.Height * heightSmall);
                ev.Graphics.DrawString("地址:" + address, prtTextFont2, Brushes.Black, br);
                y += rowOfUpDistance + (int)prtTextFont2.Height * heightSmall + rowOfDownDistance;//加行距
                x = left;
                ev.Graphics.DrawString("电话:" + tel, prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
               x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
                ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距
            
            penDashDot.Dispose();
        }

        //打印结算小票
        private void Document_PrintJiesuan(object sender, PrintPageEventArgs ev)
        {
            // Shift settlement slip in the settlement font. It has no height pass, so it prints on
            // default paper.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];


            //打印
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("结算凭条", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("结算凭条", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            string store = printedInfo["store_name"].ToString().Trim();
            string jiesuanid = printedInfo["jiesuan_id"].ToString().Trim();
            string jiesuanstart = printedInfo["jiesuan_startdate"].ToString();
            string jiesuanend = printedInfo["jiesuan_enddate"].ToString();
            string login = printedInfo["jiesuan_login"].ToString().Trim() + " " + printedInfo["login_name"].ToString().Trim();
            // Each pair is formatted as amount/count with two and zero decimals. For example,
            // 1234.5 and 7 give "1234.50/7".
            string shangjiao = Convert.ToDecimal(printedInfo["jiesuan_xjf_1"]).ToString("F2")+"/"+
                Convert.ToDecimal(printedInfo["jiesuan_xjfnum_1"]).ToString("F0");

            string chuzhi = Convert.ToDecimal(printedInfo["jiesuan_moneys_1"]).ToString("F2") + "/" +
                 Convert.ToDecimal(printedInfo["jiesuan_moneysnum_1"]).ToString("F0");
            // The cash total adds the slot-1 cash sale and the slot-1 top-up. For example, 100
            // over 3 plus 200 over 1 gives "300.00/4".
            string xianjin = (Convert.ToDecimal(printedInfo["jiesuan_xjf_1"]) + Convert.ToDecimal(printedInfo["jiesuan_moneys_1"]))
                .ToString("F2") + "/" +
                (Convert.ToDecimal(printedInfo["jiesuan_xjfnum_1"]) + Convert.ToDecimal(printedInfo["jiesuan_moneysnum_1"]))
                .ToString("F0");
            string heji = Convert.ToDecimal(printedInfo["jiesuan_moneys"]).ToString("F2")+"/"+
                Convert.ToDecimal(printedInfo["jiesuan_moneysnum"]).ToString("F0");
            string chuzhib = Convert.ToDecimal(printedInfo["jiesuan_moneyf"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_moneyfnum"]).ToString("F0");
            string jifenb = Convert.ToDecimal(printedInfo["jiesuan_pointf"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_pointfnum"]).ToString("F0");
            string juanb = Convert.ToDecimal(printedInfo["jiesuan_juanf"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_juanfnum"]).ToString("F0");
            string juanzhu = Convert.ToDecimal(printedInfo["jiesuan_juans"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_juansnum"]).ToString("F0");
            string juandaidong = Convert.ToDecimal(printedInfo["jiesuan_juandd"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_juanddnum"]).ToString("F0");
            string zhuanru = Convert.ToDecimal(printedInfo["jiesuan_uploadmoney"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_uploadnum"]).ToString("F0");
            x = left;
            ev.Graphics.DrawString("结算门店:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(store
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("收 银 员:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(login
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("流 水 号:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(jiesuanid
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("开始时间:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(jiesuanstart
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("结束时间:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(jiesuanend
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("现金明细（上缴金额）"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-现金消费"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(shangjiao
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-现金储值"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(chuzhi
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("现金合计"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(xianjin
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值明细（实收）"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            // Five fixed numbered slots, 1 to 5, are paired with printedList2 entries 0 to 4. Only
            // slots with a non-zero count print. A non-zero slot with no matching entry throws
            // ArgumentOutOfRangeException, which aborts the print.
            for (int i = 0; i < 5; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["jiesuan_moneysnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["jiesuan_moneys_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString() + "储值"
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            // Slot 0 is kept separate from the payment-type list and gets its own fixed label.
            decimal tempnum0 = Convert.ToDecimal(printedInfo["jiesuan_moneysnum_0"]);
            decimal tempmoney0 = Convert.ToDecimal(printedInfo["jiesuan_moneys_0"]);
            if (tempnum0 != 0)
            {
                x = left;
                ev.Graphics.DrawString("|-在线储值"
                    , prtJiesuanFont, Brushes.Black, x, y);
                x +=leftWidth;
                ev.Graphics.DrawString(tempmoney0.ToString("F2") + "/" + tempnum0.ToString("F0")
                    , prtJiesuanFont, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            }
            x = left;
            ev.Graphics.DrawString("储值合计"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(heji
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("收银员结算明细（实收）"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-储值消费"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(chuzhib
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-积分消费"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(jifenb
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-优惠券消费"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(juanb
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            // This loop follows printedList2.Count, so keys jiesuan_xjfnum_1 and jiesuan_xjf_1
            // onward must exist for every payment type, even when they are zero.
            for (int i = 0; i < printedList2.Count; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["jiesuan_xjfnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["jiesuan_xjf_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString()
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            x = left;
            ev.Graphics.DrawString("收银员结算合计"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            // The total adds cash, stored value, points and coupon amounts, and separately their
            // counts. 50+30+0+20 over 2+1+0+1 prints "100.00/4".
            ev.Graphics.DrawString((Convert.ToDecimal(printedInfo["jiesuan_xjf"]) + Convert.ToDecimal(printedInfo["jiesuan_moneyf"])
                + Convert.ToDecimal(printedInfo["jiesuan_pointf"]) + Convert.ToDecimal(printedInfo["jiesuan_juanf"])).ToString("F2")
                + "/" + (Convert.ToDecimal(printedInfo["jiesuan_xjfnum"]) + Convert.ToDecimal(printedInfo["jiesuan_moneyfnum"])
                + Convert.ToDecimal(printedInfo["jiesuan_pointfnum"]) + Convert.ToDecimal(printedInfo["jiesuan_juanfnum"])).ToString("F0")
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值撤销"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(Convert.ToDecimal(printedInfo["jiesuan_reset"]).ToString("F2") + "/" +
                Convert.ToDecimal(printedInfo["jiesuan_resetnum"]).ToString("F0")
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("消费撤销"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(Convert.ToDecimal(printedInfo["jiesuan_resetsell"]).ToString("F2") + "/" + Convert.ToDecimal(printedInfo["jiesuan_resetsellnum"]).ToString("F0")
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("券消费带动现金"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(juandaidong
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("注券"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(juanzhu
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("外卡转入"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(zhuanru
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("签    字:"
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            y += 15;
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            penDashDot.Dispose();
        }

        /// <summary>
        /// 日结打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintRijie(object sender, PrintPageEventArgs ev)
        {
            // Day-end report. Its rows are counted by Height_PrintRijie, which has already set the
            // paper length, so rows added or removed here must be counted there too.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];

            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("门店日结", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("门店日结", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("结算门店:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            // Most day-end values are printed exactly as their ToString gives them, with no number
            // formatting. Only the slot rows, the two reversal rows and the category rows are
            // formatted.
            ev.Graphics.DrawString(printedInfo["store_name"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("开始时间:"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_startdate"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("结束时间:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_enddate"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("营业额"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneypos"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("实际营业额"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneypossure"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-折扣优惠"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuicp"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-抹零优惠"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuiml"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-会员价优惠"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuimember"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-特价优惠"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuitj"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-赠送优惠"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuifree"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("净营业额"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyposjing"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-优惠券优惠"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuijuan"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-储值溢价优惠"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuimoneysong"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-积分优惠"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_youhuipoint"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("开台数"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_kaitai"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("桌均"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_avgkaitai"].ToString()
                , prtJiesuanFont, Brushes.Black,x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("人数"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_seat"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("人均"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_avgseat"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("会员开台"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_member"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("新会员"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_membernew"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("会员占比"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_memberlv"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("转化率"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_changelv"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距


            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值充值明细"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            // Same five-slot pairing with printedList2 as in the shift slip, reading
            // rijie_moneysnum_1 to rijie_moneysnum_5.
            for (int i = 0; i < 5; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_moneysnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["rijie_moneys_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString() + "储值"
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black,x , y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            // The online slot 0 row appears only when its count is non-zero, and Height_PrintRijie
            // adds a row under the same condition.
            decimal tempnum0= Convert.ToDecimal(printedInfo["rijie_moneysnum_0"]);
            decimal tempmoney0=Convert.ToDecimal(printedInfo["rijie_moneys_0"]);
            if (tempnum0 != 0)
            {
                x = left;
                ev.Graphics.DrawString("|-微信在线储值"
                    , prtJiesuanFont, Brushes.Black, x, y);
                x +=leftWidth;
                ev.Graphics.DrawString(tempmoney0.ToString("F2") + "/" + tempnum0.ToString("F0")
                    , prtJiesuanFont, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            }
            x = left;
            ev.Graphics.DrawString("储值充值合计"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneysz"].ToString() + "/" + printedInfo["rijie_moneysznum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("门店结算明细"
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-储值消费"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyf"].ToString() + "/" + printedInfo["rijie_moneyfnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-积分消费"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_pointf"].ToString() + "/" + printedInfo["rijie_pointfnum"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-优惠券消费"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_juanf"].ToString() + "/" + printedInfo["rijie_juanfnum"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            // One key pair per payment type, and only non-zero counts print.
            for (int i = 0; i < printedList2.Count; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_xjfnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["rijie_xjf_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString()
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black,x , y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            // The online and signed-bill rows print unconditionally, and their keys must exist.
            x = left;
            ev.Graphics.DrawString("|-微信在线"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_xjf_0"].ToString() + "/" + printedInfo["rijie_xjfnum_0"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-签单"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_xjf_qd"].ToString() + "/" + printedInfo["rijie_xjfnum_qd"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("门店结算合计"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyfz"].ToString() + "/" + printedInfo["rijie_moneyfznum"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,  left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值撤销"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            // The two reversal rows convert with F2 and F0, unlike the unformatted rows around
            // them.
            ev.Graphics.DrawString(Convert.ToDecimal(printedInfo["rijie_moneys2"]).ToString("F2") + "/" + Convert.ToDecimal(printedInfo["rijie_moneysnum2"]).ToString("F0")
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("消费撤销"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(Convert.ToDecimal(printedInfo["rijie_moneyf2"]).ToString("F2") + "/" + Convert.ToDecimal(printedInfo["rijie_moneyfnum2"]).ToString("F0")
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("商城等其它消费明细（微信在线）"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-储值消费"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_productmoney"].ToString() + "/" + printedInfo["rijie_productmoneynum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-积分消费"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_productpoint"].ToString() + "/" + printedInfo["rijie_productpointnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("|-现金消费"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_productxj"].ToString() + "/" + printedInfo["rijie_productxjnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("其它消费合计"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_product"].ToString() + "/" + printedInfo["rijie_productnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("券消费带动现金"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_juandd"].ToString() + "/" + printedInfo["rijie_juanddnum"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("改价情况统计"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_goodsgaijia"].ToString() + "/" + printedInfo["rijie_goodsgaijianum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("赠菜情况统计"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_goodsfree"].ToString() + "/" + printedInfo["rijie_goodsfreenum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("退菜情况统计"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_goodsback"].ToString() + "/" + printedInfo["rijie_goodsbacknum"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            // The category section, with its heading and closing rule, appears only when
            // printedList has rows.
            if (printedList.Count>0)
            {
                x = left;
                ev.Graphics.DrawString("销售类别汇总"
                    , prtJiesuanFont, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                for (int i = 0; i < printedList.Count; i++)
                {
                    x = left;
                    // A null category name leaves the label blank, but money_z and numbe_z are
                    // still printed for that row.
                    if (printedList[i]["goodscate_name"] != null)
                    {
                        ev.Graphics.DrawString(printedList[i]["goodscate_name"].ToString()
                            , prtJiesuanFont, Brushes.Black, x, y);
                    }
                    x +=leftWidth;
                    ev.Graphics.DrawString(Convert.ToDecimal(printedList[i]["money_z"]).ToString("F2") + "/" + Convert.ToDecimal(printedList[i]["numbe_z"]).ToString("F0")
                        , prtJiesuanFont, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
                ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
                y += rowOfUpDistance + rowOfDownDistance;//加行距
            }
            penDashDot.Dispose();
        }

        /// <summary>
        /// 日结打印高度
        /// </summary>
        /// <returns></returns>
        private int Height_PrintRijie()
        {

            // Predicts Document_PrintRijie's bottom edge from counts rather than replaying each
            // row. It uses the same 2-unit gaps the handler sets.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
           
            int y = top;
         
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            // That handler draws ten rules unconditionally, each advancing y by the two gaps only.
            // With gaps of 2, this adds 40 units.
            y += ((rowOfUpDistance + rowOfDownDistance) * 10);
            // That handler draws 43 settlement-font rows unconditionally, from the store row to
            // the last of the three statistics rows, not counting the title. If a fixed row is
            // added there, this count must change with it.
            y += ((rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance) * 43);
            // Adds one row for each non-zero storage slot, under the same condition the handler
            // uses.
            for (int i = 0; i < 5; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_moneysnum_" + (i + 1)]);
                if (tempnum != 0)
                {
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            decimal tempnum0 = Convert.ToDecimal(printedInfo["rijie_moneysnum_0"]);
            if (tempnum0 != 0)
            {
                y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            }

            // Adds one row for each payment type with a non-zero cash count, matching the
            // handler's loop.
            for (int i = 0; i < printedList2.Count; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_xjfnum_" + (i + 1)]);
                if (tempnum != 0)
                {
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            // Category section: the heading, one row per category and the closing rule, all only
            // when printedList is non-empty.
            if (printedList.Count > 0)
            {
                y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                for (int i = 0; i < printedList.Count; i++)
                {
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
                y += rowOfUpDistance + rowOfDownDistance;//加行距
            }
       
            return y;
        }
        //日结
        private void Document_PrintRijieMember(object sender, PrintPageEventArgs ev)
        {
            // Shorter day-end summary without a height pass, so it always prints on default paper.
            // It reads the same five storage slots as Document_PrintRijie.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];

            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("门店日结", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString("门店日结", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("结算门店:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["store_name"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("结算日期:"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_date"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("营业额"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneypos"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("开台数"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_kaitai"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("会员开台"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_member"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("新会员"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_membernew"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("会员占比"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_memberlv"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("转化率"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_changelv"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距


            ev.Graphics.DrawLine(penDashDot, left,y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("微信在线储值"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyszx"].ToString() + "/" + printedInfo["rijie_moneyszxnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("微信在线消费"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_sellzx"].ToString() + "/" + printedInfo["rijie_sellzxnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("微信在线商城"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_product"].ToString() + "/" + printedInfo["rijie_productnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距


            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值明细"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            // Non-zero slots 1 to 5 print with the paytype_name of printedList2 entries 0 to 4,
            // and a missing entry aborts the print.
            for (int i = 0; i < 5; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_moneysnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["rijie_moneys_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString() + "储值"
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black,  x, y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }
            x = left;
            ev.Graphics.DrawString("储值合计"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneys"].ToString() + "/" + printedInfo["rijie_moneysnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值撤销"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneys2"].ToString() + "/" + printedInfo["rijie_moneysnum2"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值消费"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyf"].ToString() + "/" + printedInfo["rijie_moneyfnum"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("储值消费撤销"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_moneyf2"].ToString() + "/" + printedInfo["rijie_moneyfnum2"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("现金消费明细"
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            // One row per payment type with a non-zero count. The keys for every payment type must
            // exist.
            for (int i = 0; i < printedList2.Count; i++)
            {
                decimal tempnum = Convert.ToDecimal(printedInfo["rijie_xjfnum_" + (i + 1)]);
                decimal tempmoney = Convert.ToDecimal(printedInfo["rijie_xjf_" + (i + 1)]);
                if (tempnum != 0)
                {
                    x = left;
                    ev.Graphics.DrawString("|-" + printedList2[i]["paytype_name"].ToString()
                        , prtJiesuanFont, Brushes.Black, x, y);
                    x +=leftWidth;
                    ev.Graphics.DrawString(tempmoney.ToString("F2") + "/" + tempnum.ToString("F0")
                        , prtJiesuanFont, Brushes.Black, x, y);
                    y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
                }
            }

            x = left;
            ev.Graphics.DrawString("现金消费合计"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_xjf"].ToString() + "/" + printedInfo["rijie_xjfnum"].ToString()
                , prtJiesuanFont, Brushes.Black,x , y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("现金消费撤销"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_xjf2"].ToString() + "/" + printedInfo["rijie_xjfnum2"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("积分消费"
                , prtJiesuanFont, Brushes.Black,x , y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_pointf"].ToString() + "/" + printedInfo["rijie_pointfnum"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("积分消费撤销"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_pointf2"].ToString() + "/" + printedInfo["rijie_pointfnum2"].ToString()
                , prtJiesuanFont, Brushes.Black,  x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("优惠券消费"
                , prtJiesuanFont, Brushes.Black,  x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_juanf"].ToString() + "/" + printedInfo["rijie_juanfnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("优惠券消费撤销"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_juanf2"].ToString() + "/" + printedInfo["rijie_juanfnum2"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距


            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("券消费带动现金"
                , prtJiesuanFont, Brushes.Black, x, y);
            x +=leftWidth;
            ev.Graphics.DrawString(printedInfo["rijie_juandd"].ToString() + "/" + printedInfo["rijie_juanddnum"].ToString()
                , prtJiesuanFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtJiesuanFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot,left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            penDashDot.Dispose();
        }


        /// <summary>
        /// 物品寄存/取回凭条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Document_PrintOrderjxc(object sender, PrintPageEventArgs ev)
        {
            // Storage slip for depositing or retrieving an item. orderjxc_type "1" selects the
            // deposit texts and any other value the retrieval texts.
            rowOfDownDistance = 2;
            rowOfUpDistance = 2;
            int x = left;
            int y = top;
            Pen penDashDot = new Pen(Brushes.Black, 1);
            float[] dashValues = { 5, 1 };
            penDashDot.DashPattern = dashValues;
            RectangleF br;
            short heightSmall = 1;
             width[0] = 140;
             width[1] = 35;
             width[2] = 60;
             width[3] = 40;
            int width_all = width[0] + width[1] + width[2] + width[3];

            string company = printedInfo["company_pinpai"].ToString().Trim();
            string store = printedInfo["store_name"].ToString().Trim();
            string address = printedInfo["store_address"].ToString().Trim();
            string tel = printedInfo["store_tel"].ToString().Trim();
            string storecode = printedInfo["store_id"].ToString().Trim();
            string type = printedInfo["orderjxc_type"].ToString();//1寄存


            //打印
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString(type == "1" ? "物品寄存凭条" : "物品取回凭条", prtTitleFont).Width)) / 2;
            ev.Graphics.DrawString(type == "1" ? "物品寄存凭条" : "物品取回凭条", prtTitleFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTitleFont.Height + rowOfDownDistance;//加行距

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            DateTime dt = Convert.ToDateTime(printedInfo["orderjxc_adddate"].ToString());
            dt = dt.AddHours(8);
            string adddate = dt.ToString("yyyy-MM-dd HH:mm:ss");

            string phone = printedInfo["member_code"].ToString().Trim();
            string orderid = printedInfo["orderjxc_id"].ToString().Trim();
            string wupin = printedInfo["wupin_name"].ToString();
            // The quantity comes from orderjxc_numberinto for deposits and orderjxc_numberout
            // otherwise. The unused key may be absent, but the chosen one must exist.
            decimal num = type == "1" ? Convert.ToDecimal(printedInfo["orderjxc_numberinto"]) : Convert.ToDecimal(printedInfo["orderjxc_numberout"]);

            x = left;
            ev.Graphics.DrawString("操作类型:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(type == "1" ? "物品寄存" : "物品取回"
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("操作门店:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(store
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("包厢:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(printedInfo["orderjxc_room"].ToString()
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("手 机 号:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(phone
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            // The membership level row is optional, as in the member transaction slip.
            if (printedInfo.ContainsKey("membertype_name"))
            {
                x = left;
                ev.Graphics.DrawString("会员等级:"
                    , prtTextFont2, Brushes.Black, x, y);
                x += leftWidth;
                ev.Graphics.DrawString(printedInfo["membertype_name"].ToString().Trim()
                    , prtTextFont2, Brushes.Black, x, y);
                y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            }

            x = left;
            ev.Graphics.DrawString("物品名称:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(wupin
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString((type == "1" ? "寄存" : "取回") + "数量:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(num.ToString("G0")
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("流 水 号:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(orderid
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("操作时间:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(adddate
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("打印时间:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            ev.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("收 银 员:"
                , prtTextFont2, Brushes.Black, x, y);
            x += leftWidth;
            // The cashier here comes from login_name, while the other receipts use order_login.
            ev.Graphics.DrawString(printedInfo["login_name"] != null ? printedInfo["login_name"].ToString().Trim() : ""
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距

            x = left;
            ev.Graphics.DrawString("签    字:"
                , prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            // The same 15-unit signature space as the other receipts.
            y += 15;

            ev.Graphics.DrawLine(penDashDot, left, y, width_all, y);
            y += rowOfUpDistance + rowOfDownDistance;//加行距
            x = (pWidth - Convert.ToInt16(ev.Graphics.MeasureString("欢迎光临" + company, prtTextFont2).Width)) / 2;
            ev.Graphics.DrawString("欢迎光临" + company, prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            heightSmall = (short)Math.Ceiling((double)("地址:" + address).Length / 18);//打印行数
            x = left;
            br = new RectangleF(x, y, x + width_all, y + (int)prtTextFont2.Height * heightSmall);
            ev.Graphics.DrawString("地址:" + address, prtTextFont2, Brushes.Black, br);
            y += rowOfUpDistance + (int)prtTextFont2.Height * heightSmall + rowOfDownDistance;//加行距
            x = left;
            ev.Graphics.DrawString("电话:" + tel, prtTextFont2, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextFont2.Height + rowOfDownDistance;//加行距
            x = pWidth - Convert.ToInt16(ev.Graphics.MeasureString("*示例软件*4000-0000-00", prtTextSmallFont).Width);
            ev.Graphics.DrawString("*示例软件*4000-0000-00", prtTextSmallFont, Brushes.Black, x, y);
            y += rowOfUpDistance + (int)prtTextSmallFont.Height + rowOfDownDistance;//加行距

            penDashDot.Dispose();
        }


        //字体定义
        public Font prtTitleFont = new Font("宋体", 13);//标题标准大小
        /// <summary>
        /// The fonts are public, so a caller can replace them before PrintDataTable. The height
        /// passes read the same font objects, so a replaced font changes the predicted and the
        /// drawn heights together.
        /// </summary>
        public Font prtTitle2Font =new  Font("黑体", 15,FontStyle.Bold);//副标题标准大小

        public Font prtTextFont = new Font("宋体", 10, FontStyle.Bold);//标准字体，加粗
        /// <summary>
        /// Same family, size and style as prtTextFont, but a separate object, so either can be
        /// replaced on its own.
        /// </summary>
        public Font prtTextFont2 = new Font("宋体", 10, FontStyle.Bold);//标准字体2
        public Font prtTextFont3 = new Font("黑体", 10);//标准字体3，黑体
          /// <summary>
          /// Used for the right-aligned footer and for group child rows.
          /// </summary>
          public Font prtTextSmallFont = new Font("Arial", 8);//标准小字体
          /// <summary>
          /// Used only by the settlement and day-end layouts.
          /// </summary>
          public Font prtJiesuanFont = new Font("宋体", 9, FontStyle.Bold);//结算字体

          /// <summary>
          /// Shared mutable gap. Every handler and both height passes set it at their start, so a
          /// value left behind by the previous layout never carries over.
          /// </summary>
          int rowOfDownDistance = 4;//行间距，向下（多行）
          int rowOfUpDistance = 4;//行间距，向上（单行）
          /// <summary>
          /// Offset of the value column from Left in label/value rows. A label wider than 110 units
          /// runs into its value.
          /// </summary>
          int leftWidth = 110;

        /// <summary>
        /// Does nothing; all state comes from field initializers. Because printName starts empty,
        /// PrintDataTable returns false until a printer name is assigned.
        /// </summary>
        public PrintFunction()
        {
        }
    }
}
