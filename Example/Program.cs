/*
 * Runs one order through the business classes from start to end. It adds a dish category, adds a
 * dish in that category, and creates a shop menu that holds the dish. It then registers and logs
 * in a user, places an order on the menu, emails the order and writes a browser alert script. Each
 * step reads back what the step before it stored and uses that id, so the steps must run in this
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using Business;
using Model;
using WebConvert;

namespace Example
{
    /// <summary>
    /// 示例：网站页面如何调用这些类库——建类别、菜品、商家套餐，用户下单，发订餐邮件，弹出提示
    /// </summary>
    class Program
    {
        static void Main()
        {
            BItemType itemTypes = new BItemType();
            itemTypes.AddItemType(new ItemType("面食"));
            IList<ItemType> types = itemTypes.GetItemTypes();
            // Assumes the category just added is the last one listed.
            ItemType type = types[types.Count - 1];
            Console.WriteLine("类别：{0} {1}", type.ItemTypeId, type.TypeName);

            BItem items = new BItem();
            items.AddItem(new Item("牛肉面", 18f, type.ItemTypeId, "beef.jpg", "清汤牛肉面"));
            // Takes index 0 because the newest dish is listed first, so it is the dish added just
            // above.
            Item dish = items.SelectNewItem()[0];
            Console.WriteLine("菜品：{0} {1} {2}元", dish.SystemId, dish.ItemName, dish.Price);

            BMenuType shops = new BMenuType();
            string menuId = shops.AddMenuType(new MenuType("兰州面馆", "shop", "boss", "家常面食"));
            // A menu link pairs the menu id with the dish id, which is stored as a string.
            new BMenu().AddMenu(new List<Menu> { new Menu(menuId, dish.SystemId.ToString()) });
            MenuType menu = shops.ShowOneMenu(menuId);
            Console.WriteLine("套餐：{0} {1}，菜品 {2}", menu.MenuId, menu.MenuName, menu.Menuitems[0].ItemName);

            BUser users = new BUser();
            // The Ticks suffix gives each run a different login name, so the new account does not
            // clash with one left by an earlier run.
            string loginName = "guest" + DateTime.Now.Ticks;
            users.CreateUser(new User(loginName, "secret", "男", "王先生", 0));
            User user = users.Login(loginName, "secret");
            Console.WriteLine("用户：{0} {1}，信用值 {2}", user.LoginName, user.DisPlay, user.Reward);

            BOrder orders = new BOrder();
            string orderId = orders.AddOrder(new Order(menuId, 2, user.LoginName, DateTime.Now, "少辣"));
            // Lists orders on menus created by the login given to AddMenuType above, and takes
            // index 0 as the order just placed.
            Order order = orders.GetOrder("boss")[0];
            Console.WriteLine("订单：{0}，{1} 份 {2}，下单日期 {3}", orderId, order.Number, order.Menutype.MenuName,
                TimeConvert.DataTimeConvert(order.ActionTime, 2));

            SendEmail.SendEmailTxt(user.DisPlay, order.Menutype.MenuName + " " + order.Number + " 份，" + order.Mark);
            // 邮件在后台线程发送，程序结束前等它发完
            Thread.Sleep(2000);
            Console.WriteLine("订餐邮件已发送");

            // 代替 ASP.NET 宿主设置 HttpContext，让 JsAlert 把脚本写到控制台；此后本线程不再读 appSettings
            HttpContext.Current = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""),
                new HttpResponse(Console.Out));
            JScript.JsAlert("订单已提交，谢谢惠顾！");
            HttpContext.Current = null;
            Console.WriteLine();
        }
    }
}
