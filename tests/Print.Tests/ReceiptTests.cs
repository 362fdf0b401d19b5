/*
 * Prints each receipt action to the PDF queue and checks the extracted text, often one line at a
 * time with its spacing squeezed by Line. Records are built as key=value strings. Shared bases
 * such as GoodsOne, OrderRow, Bill and Rijie are extended by appending pairs, and since Data
 * assigns keys in order, a repeated key takes its last value. The expected strings show every
 * stored time printed eight hours later.
 */
using System.Linq;
using Xunit;
using static Print.Tests.Receipt;

namespace Print.Tests
{
    /// <summary>
    /// One test for each receipt, then the rules that the receipts rest on.
    /// </summary>
    public class ReceiptTests
    {
        /// <summary>
        /// The base kitchen record is an added dish (isadd=1) entered by a second waiter, with a
        /// flavour, both memos and a returns memo.
        /// </summary>
        const string GoodsOne = "work_name=热菜间;area_name=A08;areacate_name=大厅;area_seatsure=4;person_name=;"
            + "login_name=张三;loginchild_name=李四;goods_name=宫保鸡丁;goods_danwei=份;goods_namegroup=商务套餐;"
            + "ordergoods_numbe=2;ordergoods_isadd=1;ordergoods_statuwork=0;ordergoods_statuworknow=0;"
            + "ordergoods_kouwei=微辣;ordergoods_memoz=快上;ordergoods_memo1=少放花生;ordergoods_memo2=客人不要了;"
            + "ordergoods_adddate=2026-03-01 04:30:00";

        const string Store = "company_pinpai=好味道;store_name=人民路店;store_address=人民路1号;store_tel=0571-1234567;store_id=S01;";

        /// <summary>
        /// Each row appends its own id, name, quantity and prices after the trailing semicolon,
        /// overriding defaults such as ordergoods_numbeback or goods_danwei.
        /// </summary>
        const string OrderRow = "area_name=A08;areacate_name=大厅;ordergoods_seat=4;area_seatsure=4;person_name=;login_name=张三;"
            + "loginchild_name=;ordergoods_opendate=2026-03-01 03:00:00;ordergoods_adddate=2026-03-01 03:05:00;"
            + "ordergoods_memoz=快上;ordergoods_groupid=0;ordergoods_isgroup=0;ordergoods_numbeback=0;ordergoods_statu=1;"
            + "goods_jiushui=0;ordergoods_pricetj=0;ordergoods_pricemember=0;ordergoods_ispricemember=0;goods_danwei=份;";

        /// <summary>
        /// A paid member bill whose figures reconcile with BillRows: original 150 = (3−1)×30 + 2×10
        /// + 50 + 20, and payable 121 = 60 + 16 + 45 + 0 for the gift, so the discount is 29 = 150
        /// − 121.
        /// </summary>
        const string Bill = Store + "order_adddate=2026-03-01 05:00:00;order_statu=2;order_money=121;member_code=13800000000;"
            + "order_type=会员消费;order_id=D100;order_moneyy=300;order_moneyf=80;order_pointy=50;order_pointf=0;"
            + "order_points=12;order_xjf=21;order_xjf2=0;order_juanf=20;order_juanfstr=满100减10,代金券10;"
            + "order_xjtype=现金;person_name=;order_login=王五";

        // 特, 会 (a drink), 惠, and a gift that overrides 特; the first row has one returned.
        static readonly string[] BillRows =
        {
            OrderRow + "ordergoods_id=1;goods_name=宫保鸡丁;ordergoods_numbe=3;ordergoods_numbeback=1;ordergoods_price=30;ordergoods_pricesure=30;ordergoods_pricetj=25",
            OrderRow + "ordergoods_id=2;goods_name=啤酒;goods_danwei=瓶;ordergoods_numbe=2;ordergoods_price=10;ordergoods_pricesure=8;ordergoods_pricemember=8;ordergoods_ispricemember=1;goods_jiushui=1",
            OrderRow + "ordergoods_id=3;goods_name=水煮鱼;ordergoods_numbe=1;ordergoods_price=50;ordergoods_pricesure=45",
            OrderRow + "ordergoods_id=4;goods_name=果盘;ordergoods_numbe=1;ordergoods_price=20;ordergoods_pricesure=20;ordergoods_pricetj=15;ordergoods_statu=3",
        };

        [Fact]
        public void GoodsOnePrintsKitchenTicket()
        {
            string text = PrintText("goodsone", Data(GoodsOne));
            Assert.Contains("热菜间", text);
            // isadd=1 adds (加菜) after the table and its area.
            Assert.Contains("A08(大厅)(加菜)", text);
            // A non-empty loginchild_name is printed as the waiter in place of login_name.
            Assert.Contains("点单员:李四", text);
            Assert.Contains("(商务套餐)", text);
            Assert.Contains("宫保鸡丁×2份", text);
            Assert.Contains("微辣", text);
            // The order memo and memo1 are joined with a comma, while memo2 stays off a normal
            // ticket.
            Assert.Contains("快上,少放花生", text);
            Assert.DoesNotContain("客人不要了", text);
            Assert.DoesNotContain("----", text);
            // The stored 04:30:00 prints as 12:30:00.
            Assert.Contains("下单时间:2026-03-01 12:30:00", text);
        }

        [Fact]
        public void GoodsOneBannersReturnsWaiterAndMemo()
        {
            // A negative quantity marks a return. Its banner wins over both call flags, the
            // quantity prints as 退2份 instead of ×2份, memo2 replaces memo1, and with
            // loginchild_name empty the waiter falls back to login_name.
            string text = PrintText("goodsone", Data(GoodsOne
                + ";ordergoods_numbe=-2;ordergoods_statuwork=1;ordergoods_statuworknow=1;loginchild_name="));
            Assert.Contains("----退菜----", text);
            Assert.DoesNotContain("等叫", text);
            Assert.DoesNotContain("叫起", text);
            Assert.Contains("宫保鸡丁退2份", text);
            Assert.Contains("客人不要了", text);
            Assert.DoesNotContain("少放花生", text);
            Assert.Contains("点单员:张三", text);

            text = PrintText("goodsone", Data(GoodsOne + ";ordergoods_statuwork=1;ordergoods_statuworknow=1"));
            Assert.Contains("----等叫----", text);
            Assert.DoesNotContain("叫起", text);

            // With only statuworknow set the banner is 叫起, and with the order memo empty memo1
            // prints without a leading comma.
            text = PrintText("goodsone", Data(GoodsOne + ";ordergoods_statuworknow=1;ordergoods_memoz="));
            Assert.Contains("----叫起----", text);
            Assert.DoesNotContain(",少放花生", text);
            Assert.Contains("少放花生", text);
        }

        [Fact]
        public void GoodsZongPrintsEveryRowOfTheOrder()
        {
            // The info record is empty, so the header comes from the rows; the second row keeps
            // isadd=1 from GoodsOne, yet no 加菜 is printed.
            string text = PrintText("goodszong", Data(""), Rows(
                GoodsOne + ";ordergoods_isadd=0;loginchild_name=",
                GoodsOne + ";goods_name=水煮鱼;ordergoods_numbe=1.5;goods_danwei=斤;ordergoods_kouwei=;ordergoods_memo1="));
            Assert.Contains("热菜间", text);
            Assert.Contains("A08(大厅)", text);
            Assert.DoesNotContain("加菜", text);
            Assert.Contains("点单员:张三", text);
            Assert.Contains("整单备注:快上", text);
            // A flavour goes in brackets after the dish name, and the row's memo1 goes on its own
            // 备注 line.
            Assert.Equal("宫保鸡丁(微辣) 2份", Line(text, "宫保鸡丁"));
            Assert.Equal("备注:少放花生", Line(text, "备注:少"));
            // A fractional quantity prints as given, and an empty flavour adds no brackets.
            Assert.Equal("水煮鱼 1.5斤", Line(text, "水煮鱼"));
        }

        [Fact]
        public void GoodsListIndentsSetComponentsAndAddsReturnRows()
        {
            // The rows arrive as ids 3, 1, 2, where id 3 is a component (isgroup=2) of set id 2
            // (isgroup=1), but the printout orders them 1, 2, 3.
            string text = PrintText("goodslist", Data(Store), Rows(
                OrderRow + "ordergoods_id=3;ordergoods_groupid=2;ordergoods_isgroup=2;goods_name=例汤;goods_danwei=碗;ordergoods_numbe=1;ordergoods_kouwei=",
                OrderRow + "ordergoods_id=1;goods_name=宫保鸡丁;ordergoods_numbe=2;ordergoods_numbeback=1;ordergoods_kouwei=",
                OrderRow + "ordergoods_id=2;ordergoods_isgroup=1;goods_name=商务套餐;ordergoods_numbe=1;ordergoods_kouwei="));
            Assert.Contains("划菜单", text);
            Assert.Contains("人民路店", text);
            // ordergoods_opendate 03:00 prints as 11时00分.
            Assert.Contains("开台时间:11时00分", text);
            // Keeps only the lines that carry a unit, giving the four dish lines in print order.
            string[] lines = text.Split('\n').Where(l => l.Contains("份") || l.Contains("碗")).ToArray();
            Assert.Equal(4, lines.Length);
            Assert.Equal("宫保鸡丁 2份 11:05", Line(lines[0], "宫保鸡丁"));
            // numbeback=1 adds a [退] line right under its dish, with the negative count and no
            // time.
            Assert.Equal("[退]宫保鸡丁 -1份", Line(lines[1], "宫保鸡丁"));
            Assert.Equal("商务套餐 1份 11:05", Line(lines[2], "商务套餐"));
            Assert.Equal("例汤 1碗", Line(lines[3], "例汤"));
        }

        [Fact]
        public void Sell2PrintsBillWithTagsTotalsAndPayment()
        {
            string text = PrintText("sell2", Data(Bill), Rows(BillRows));
            Assert.Contains("结算单", text);
            // Each line shows the quantity, the amount with its tag, then the original amount;
            // 90.0 is 3 × 30, taken before the return.
            Assert.Equal("宫保鸡丁 3份 90.0特 90.0", Line(text, "宫保鸡丁 "));
            Assert.Equal("[退]宫保鸡丁 -1份", Line(text, "[退]"));
            // The drink at member price comes to 2 × 8 = 16.0 tagged 会, against an original 2 × 10
            // = 20.0.
            Assert.Equal("啤酒 2瓶 16.0会 20.0", Line(text, "啤酒"));
            Assert.Equal("水煮鱼 1份 45.0惠 50.0", Line(text, "水煮鱼"));
            Assert.Equal("果盘 1份 20.0赠 20.0", Line(text, "果盘"));
            Assert.Equal("原价合计:150.0 优惠:29.0", Line(text, "原价合计"));
            Assert.Equal("结算金额：121.0", Line(text, "结算金额"));
            Assert.Equal("交易类型: 会员消费", Line(text, "交易类型"));
            Assert.Equal("交易后储值余额: 300", Line(text, "交易后储值余额"));
            // Cash paid is order_xjf followed by order_xjtype in brackets.
            Assert.Equal("现金消费: 21(现金)", Line(text, "现金消费"));
            // order_juanfstr is split at its comma, one coupon per line.
            Assert.Equal("满100减10", Line(text, "满100减10"));
            Assert.Equal("代金券10", Line(text, "代金券10"));
            Assert.Equal("开台时间: 2026-03-01 11:00:00", Line(text, "开台时间"));
            Assert.DoesNotContain("此单据不作结账单使用", text);
        }

        [Fact]
        public void Sell2TitleFollowsOrderStatu()
        {
            // order_statu=1 gives a pre-bill. It shows the amount due and splits it into dishes
            // 105 = 60 + 45 (the gift counting 0) and drinks 16, adds the notice, and drops the
            // payment block.
            string text = PrintText("sell2", Data(Bill + ";order_statu=1"), Rows(BillRows));
            Assert.Contains("预结单", text);
            Assert.Contains("应付:121.0", text);
            Assert.Contains("菜品:105.0，酒水:16.0", text);
            Assert.Contains("此单据不作结账单使用", text);
            Assert.DoesNotContain("交易类型", text);

            // order_statu=0 keeps the settled amount and the notice but has no dish and drink
            // split.
            text = PrintText("sell2", Data(Bill + ";order_statu=0"), Rows(BillRows));
            Assert.Contains("挂账单", text);
            Assert.Contains("结算金额：121.0", text);
            Assert.DoesNotContain("菜品:", text);
            Assert.Contains("此单据不作结账单使用", text);
        }

        [Fact]
        public void Sell2WalkInHasNoMemberRows()
        {
            // A member_code equal to store_id marks a walk-in guest: the cash row stays, while the
            // balance, coupon and points rows disappear.
            string text = PrintText("sell2", Data(Bill + ";member_code=S01"), Rows(BillRows));
            Assert.Equal("交易类型: 宾客消费", Line(text, "交易类型"));
            Assert.Equal("现金消费: 21(现金)", Line(text, "现金消费"));
            Assert.DoesNotContain("交易后储值余额", text);
            Assert.DoesNotContain("券 消 费", text);
            Assert.DoesNotContain("代金券10", text);
            Assert.DoesNotContain("积分奖励", text);
        }

        [Fact]
        public void Sell2TallerThanThePageGetsATallerPage()
        {
            // Sixty copies of the fish row, each with its own id, make the bill longer than one
            // page.
            string[] rows = Enumerable.Range(1, 60).Select(i => BillRows[2] + ";ordergoods_id=" + i).ToArray();
            string info = Run("pdfinfo", "\"" + PrintPdf("sell2", Data(Bill), Rows(rows)) + "\"");
            // Once squeezed, pdfinfo's line reads "Page size: W x H pts ...", so the fifth word is
            // the height in points.
            string size = Line(info, "Page size:").Split(' ')[4];
            // 842 points is the A4 height, and the invariant culture parses the decimal point in
            // any locale.
            Assert.True(double.Parse(size, System.Globalization.CultureInfo.InvariantCulture) > 842, info);
        }

        [Fact]
        public void AreaMovePrintsOldAndNewTable()
        {
            // The old table, the 转到 banner and the new table must print in that order.
            string text = PrintText("areamove", Data("work_name=前台;area_name=A08;areacate_name=大厅;areamove_name=V02;areacatemove_name=包厢"));
            Assert.Contains("前台", text);
            Assert.True(text.IndexOf("A08(大厅)") < text.IndexOf("----转到----"), text);
            Assert.True(text.IndexOf("----转到----") < text.IndexOf("V02(包厢)"), text);
        }

        [Fact]
        public void SellPrintsVoucherWithoutOptionalKeys()
        {
            // Removing order_xjf2 and person_name checks that the sell voucher prints without
            // those keys.
            string info = Bill.Replace("order_xjf2=0;", "").Replace("person_name=;", "");
            string text = PrintText("sell", Data(info));
            Assert.Contains("交易凭条", text);
            Assert.Equal("交易门店: 人民路店", Line(text, "交易门店"));
            // 储值消费 is order_moneyf, and 交易时间 is order_adddate 05:00:00 shifted to 13:00:00.
            Assert.Equal("储值消费: 80", Line(text, "储值消费"));
            Assert.Equal("现金消费: 21(现金)", Line(text, "现金消费"));
            Assert.Equal("代金券10", Line(text, "代金券10"));
            Assert.Equal("积分奖励: 12", Line(text, "积分奖励"));
            Assert.Equal("交易时间: 2026-03-01 13:00:00", Line(text, "交易时间"));
            Assert.DoesNotContain("会员等级", text);
            Assert.DoesNotContain("签 单 人", text);
        }

        [Fact]
        public void MoneyPrintsTopUpVoucher()
        {
            // In a top-up, the balance is order_moneyy, the top-up is order_moneys with
            // order_xjtype in brackets, and the bonus and points are order_moneysongs and
            // order_points.
            string text = PrintText("money", Data(Store + "order_adddate=2026-03-01 05:00:00;member_code=13800000000;"
                + "order_type=会员充值;order_id=M200;order_moneyy=850;order_moneys=500;order_moneysongs=50;order_pointy=150;"
                + "order_points=100;order_xjtype=微信;order_login=王五"));
            Assert.Contains("交易凭条", text);
            Assert.Equal("交易后储值余额: 850", Line(text, "交易后储值余额"));
            Assert.Equal("储值充值: 500(微信)", Line(text, "储值充值"));
            Assert.Equal("储值赠送: 50", Line(text, "储值赠送"));
            Assert.Equal("积分赠送: 100", Line(text, "积分赠送"));
        }

        /// <summary>
        /// In the closing receipts, a key suffix _n names PayTypes[n−1], so xjf_1 prints as 现金 and
        /// xjf_2 as 微信, while suffix 0 prints as 在线.
        /// </summary>
        static readonly System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> PayTypes =
            Rows("paytype_name=现金", "paytype_name=微信", "paytype_name=支付宝", "paytype_name=银行卡", "paytype_name=美团");

        /// <summary>
        /// Every key the closing receipts read, set to 0.
        /// </summary>
        static string Zeros(string prefix, params string[] names)
        {
            // Zeroes each named key, then the four per-pay-type keys for suffixes 0 to 5, so
            // Zeros("rijie_", "kaitai") yields rijie_kaitai=0; rijie_moneys_0=0; and so on; pairs
            // appended afterwards override these zeros.
            return string.Concat(names.Select(n => prefix + n + "=0;"))
                + string.Concat(Enumerable.Range(0, 6).Select(i => string.Format(
                    "{0}moneys_{1}=0;{0}moneysnum_{1}=0;{0}xjf_{1}=0;{0}xjfnum_{1}=0;", prefix, i)));
        }

        [Fact]
        public void JiesuanPrintsAmountCountRowsSkippingZeroCounts()
        {
            string info = Zeros("jiesuan_", "moneys", "moneysnum", "moneyf", "moneyfnum", "pointf", "pointfnum", "juanf",
                "juanfnum", "juans", "juansnum", "juandd", "juanddnum", "uploadmoney", "uploadnum", "xjf", "xjfnum", "reset",
                "resetnum", "resetsell", "resetsellnum")
                + "store_name=人民路店;jiesuan_id=J1;jiesuan_startdate=2026-03-01 08:00;jiesuan_enddate=2026-03-01 22:00;"
                + "jiesuan_login=C01;login_name=王五;jiesuan_xjf_1=100;jiesuan_xjfnum_1=2;jiesuan_moneys_1=200;"
                + "jiesuan_moneysnum_1=1;jiesuan_moneys_3=150.5;jiesuan_moneysnum_3=2;jiesuan_moneys_0=80;jiesuan_moneysnum_0=1;"
                + "jiesuan_xjf_3=66;jiesuan_xjfnum_3=3;jiesuan_xjf=166;jiesuan_xjfnum=5;jiesuan_moneyf=90;jiesuan_moneyfnum=2;"
                + "jiesuan_pointf=10;jiesuan_pointfnum=1;jiesuan_juanf=20;jiesuan_juanfnum=1";
            string text = PrintText("jiesuan", Data(info), null, PayTypes);
            Assert.Contains("结算凭条", text);
            Assert.Equal("收 银 员: C01 王五", Line(text, "收 银 员"));
            Assert.Equal("|-现金消费 100.00/2", Line(text, "|-现金消费"));
            // The cash total 300.00/3 adds cash spending xjf_1 (100/2) and cash top-up moneys_1
            // (200/1).
            Assert.Equal("现金合计 300.00/3", Line(text, "现金合计"));
            Assert.Equal("|-现金储值 200.00/1", Line(text, "|-现金储值"));
            Assert.Equal("|-支付宝储值 150.50/2", Line(text, "|-支付宝储值"));
            Assert.Equal("|-在线储值 80.00/1", Line(text, "|-在线储值"));
            Assert.Equal("|-支付宝 66.00/3", Line(text, "|-支付宝 "));
            Assert.Equal("|-现金 100.00/2", Line(text, "|-现金 "));
            // Pay types whose amounts and counts are all zero are left out.
            Assert.DoesNotContain("微信", text);
            Assert.DoesNotContain("银行卡", text);
            // The cashier total 286.00/9 is xjf 166/5 + moneyf 90/2 + pointf 10/1 + juanf 20/1;
            // the top-ups are not in it.
            Assert.Equal("收银员结算合计 286.00/9", Line(text, "收银员结算合计"));
        }

        /// <summary>
        /// Every rijie_ key the two day-closing receipts read, zeroed by Zeros so that none is
        /// missing.
        /// </summary>
        const string RijieNames = "moneypos,moneypossure,youhuicp,youhuiml,youhuimember,youhuitj,youhuifree,moneyposjing,"
            + "youhuijuan,youhuimoneysong,youhuipoint,kaitai,avgkaitai,seat,avgseat,member,membernew,memberlv,changelv,moneysz,"
            + "moneysznum,moneyf,moneyfnum,pointf,pointfnum,juanf,juanfnum,xjf_qd,xjfnum_qd,moneyfz,moneyfznum,moneys2,"
            + "moneysnum2,moneyf2,moneyfnum2,productmoney,productmoneynum,productpoint,productpointnum,productxj,productxjnum,"
            + "product,productnum,juandd,juanddnum,goodsgaijia,goodsgaijianum,goodsfree,goodsfreenum,goodsback,goodsbacknum,"
            + "moneyszx,moneyszxnum,sellzx,sellzxnum,moneys,moneysnum,xjf,xjfnum,xjf2,xjfnum2,pointf2,pointfnum2,juanf2,juanfnum2";

        /// <summary>
        /// xjf_2=880 with count 11 is the only spending pay type with a value, and it prints as 微信.
        /// </summary>
        static readonly string Rijie = Zeros("rijie_", RijieNames.Split(','))
            + "store_name=人民路店;rijie_startdate=2026-03-01 08:00;rijie_enddate=2026-03-01 22:00;rijie_date=2026-03-01;"
            + "rijie_moneypos=5200;rijie_kaitai=40;rijie_member=12;rijie_moneys_1=300;rijie_moneysnum_1=3;"
            + "rijie_xjf_2=880;rijie_xjfnum_2=11;rijie_moneyszx=300;rijie_moneyszxnum=3";

        [Fact]
        public void RijiePrintsStoreClosing()
        {
            string text = PrintText("rijie", Data(Rijie), null, PayTypes);
            Assert.Contains("门店日结", text);
            Assert.Equal("开始时间: 2026-03-01 08:00", Line(text, "开始时间"));
            // 营业额 is rijie_moneypos and 开台数 is rijie_kaitai, both printed without decimals.
            Assert.Equal("营业额 5200", Line(text, "营业额 "));
            Assert.Equal("开台数 40", Line(text, "开台数"));
            Assert.Equal("|-现金储值 300.00/3", Line(text, "|-现金储值"));
            // 微信 has no top-up (moneys_2 is 0), so its top-up row is skipped.
            Assert.DoesNotContain("|-微信储值", text);
        }

        [Fact]
        public void RijieSkipsZeroPayTypesAndPrintsCategoriesOnlyWhenListed()
        {
            // The bottom of this tall receipt is read with the drawing moved up.
            string text = PrintText("rijie", Data(Rijie), Rows("goodscate_name=热菜;money_z=1200.5;numbe_z=35"), PayTypes, -500);
            // Of the spending rows only 微信 (xjf_2) has a count; the others are zero and are
            // skipped.
            Assert.Equal("|-微信 880.00/11", Line(text, "|-微信 "));
            Assert.DoesNotMatch(@"\|-(现金|支付宝|银行卡|美团) ", text);
            Assert.Contains("销售类别汇总", text);
            // A non-empty list prints a category summary, with money_z to two decimals and numbe_z
            // as the count.
            Assert.Equal("热菜 1200.50/35", Line(text, "热菜"));

            // With no list the summary is left out, while the returns section still prints.
            text = PrintText("rijie", Data(Rijie), null, PayTypes, -500);
            Assert.Contains("退菜情况统计", text);
            Assert.DoesNotContain("销售类别汇总", text);
        }

        [Fact]
        public void RijieMemberPrintsMemberClosing()
        {
            string text = PrintText("rijiemember", Data(Rijie), null, PayTypes);
            Assert.Contains("门店日结", text);
            Assert.Equal("结算日期: 2026-03-01", Line(text, "结算日期"));
            // The member receipt prints rijie_member as 会员开台, and moneyszx/moneyszxnum as online
            // 微信 top-up without decimals.
            Assert.Equal("会员开台 12", Line(text, "会员开台"));
            Assert.Equal("微信在线储值 300/3", Line(text, "微信在线储值"));
            Assert.Equal("|-现金储值 300.00/3", Line(text, "|-现金储值"));
            Assert.Equal("|-微信 880.00/11", Line(text, "|-微信 "));
        }

        [Fact]
        public void OrderjxcIsDepositForType1ElsePickup()
        {
            string info = Store + "orderjxc_adddate=2026-03-01 05:00:00;member_code=13800000000;orderjxc_id=X1;wupin_name=红酒;"
                + "orderjxc_numberinto=3;orderjxc_numberout=1;orderjxc_room=V02;login_name=王五;orderjxc_type=";
            // orderjxc_type 1 prints a deposit voucher with orderjxc_numberinto, and type 2 prints
            // a pickup voucher with orderjxc_numberout.
            string text = PrintText("orderjxc", Data(info + "1"));
            Assert.Contains("物品寄存凭条", text);
            Assert.Equal("物品名称: 红酒", Line(text, "物品名称"));
            Assert.Equal("寄存数量: 3", Line(text, "寄存数量"));

            text = PrintText("orderjxc", Data(info + "2"));
            Assert.Contains("物品取回凭条", text);
            Assert.Equal("取回数量: 1", Line(text, "取回数量"));
        }

        [Fact]
        public void MissingDataFailsAndIsLogged()
        {
            PrintFunction print = new PrintFunction();
            print.printName = "PDF";
            string before = Log();
            // A page handler that throws leaves its job's handle behind, so leftover jobs are
            // cleared before each failing print.
            ClearLeftoverJobs();
            // Dropping goods_name makes goodsone fail: the call returns false and the
            // KeyNotFoundException is logged.
            Assert.False(print.PrintDataTable("goodsone", Data(GoodsOne.Replace("goods_name=宫保鸡丁;", "")), Rows(), 2, Rows()));
            Assert.Contains("KeyNotFoundException", Log().Substring(before.Length));

            before = Log();
            ClearLeftoverJobs();
            // goodszong with an empty info record and no rows returns false and logs
            // ArgumentOutOfRangeException.
            Assert.False(print.PrintDataTable("goodszong", Data(""), Rows(), 2, Rows()));
            Assert.Contains("ArgumentOutOfRangeException", Log().Substring(before.Length));
        }
    }
}
