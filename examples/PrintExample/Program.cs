/*
 * Builds one dish record with the keys the goodsone receipt reads, prints it on the printer named
 * by the first argument using the action from the second, and reports success or failure on the
 * console.
 */
using System;
using System.Collections.Generic;
namespace Print
{
    /// <summary>
    /// 打印一条菜品的例子：PrintExample.exe 打印机名 2(打印)/3(预览)
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, object> info = new Dictionary<string, object>();
            info["work_name"] = "热菜间";
            info["area_name"] = "A08";
            info["areacate_name"] = "大厅";
            info["area_seatsure"] = 4;
            info["login_name"] = "张三";
            info["loginchild_name"] = "";
            info["person_name"] = "";
            info["goods_name"] = "宫保鸡丁";
            info["goods_danwei"] = "份";
            info["goods_namegroup"] = "";
            info["ordergoods_numbe"] = 2;
            info["ordergoods_isadd"] = 0;
            info["ordergoods_statuwork"] = 0;
            info["ordergoods_statuworknow"] = 0;
            info["ordergoods_kouwei"] = "微辣";
            info["ordergoods_memoz"] = "";
            info["ordergoods_memo1"] = "少放花生";
            info["ordergoods_memo2"] = "";
            info["ordergoods_adddate"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

            PrintFunction print = new PrintFunction();
            // Without arguments the output goes to the queue named PDF, the same queue the tests
            // print to.
            print.printName = args.Length > 0 ? args[0] : "PDF";
            // A non-numeric second argument makes Convert.ToInt32 throw before anything prints.
            int act = args.Length > 1 ? Convert.ToInt32(args[1]) : 2;
            // goodsone prints from the info record alone, so both lists stay empty, as they do in
            // the tests.
            bool ok = print.PrintDataTable("goodsone", info, new List<Dictionary<string, object>>(), act, new List<Dictionary<string, object>>());
            Console.WriteLine(ok ? "打印成功" : "打印失败");
        }
    }
}
