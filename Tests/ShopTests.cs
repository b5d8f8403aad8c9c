/*
 * Exercises the business-layer classes against the shared test database: a menu type of type
 * "shop" stands for a shop, menu entries tie item ids to a menu type id, and orders point at a
 * menu type id. The two helpers insert a shop and an order and return the new row's id string,
 * which later calls in each test use as the key. Tests use fresh GUID creators or login names so
 * filters by creator or user only see their own rows. The ranking tests compare relative positions
 * instead of exact indexes, because rows from other tests stay in the same tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 商家与套餐、菜单、订单、热门商家和活跃用户（工作 5 至 8、11）
    /// </summary>
    public class ShopTests
    {
        /// <summary>
        /// Inserts a menu type of type "shop" with a fixed detail, and returns the id string that
        /// AddMenuType gives back for use as a foreign key.
        /// </summary>
        private static string AddMenuType(string name, string creater)
        {
            return new BMenuType().AddMenuType(new MenuType(name, "shop", creater, "详情"));
        }

        /// <summary>
        /// Inserts one order of quantity 1 with a fixed mark, and returns its id string.
        /// </summary>
        private static string AddOrder(string menuId, string loginName, DateTime time)
        {
            return new BOrder().AddOrder(new Order(menuId, 1, loginName, time, "少辣"));
        }

        [Fact]
        public void ShopsAreAddedFilteredModifiedAndDeleted()
        {
            BMenuType op = new BMenuType();
            // A random creator makes SelectMenuType("shop", creater) match only rows made in this
            // test, so Single() can be used.
            string creater = Guid.NewGuid().ToString();
            // Taken one second early so the range check on CreateTime still passes if the stored
            // time is slightly earlier than the insert call.
            DateTime before = DateTime.Now.AddSeconds(-1);
            string id = op.AddMenuType(new MenuType("川菜馆", "shop", creater, "正宗川菜"));
            Assert.True(Guid.TryParse(id, out Guid unused));
            // A second row for the same creator but of type "set"; Single() on the next line then
            // shows that the type filter excludes it.
            op.AddMenuType(new MenuType("午餐", "set", creater, "套餐"));

            MenuType shop = op.SelectMenuType("shop", creater).Single();
            Assert.Equal(new[] { id, "川菜馆", "正宗川菜" }, new[] { shop.MenuId, shop.MenuName, shop.Detail });
            Assert.InRange(shop.CreateTime, before, DateTime.Now);
            Assert.Contains(op.SelectMenuType("shop"), m => m.MenuId == id);
            Assert.DoesNotContain(op.SelectMenuType("set"), m => m.MenuId == id);
            // The three-argument overload also filters by name, so a name that was never stored
            // returns an empty list.
            Assert.Equal(id, op.SelectMenuType("shop", creater, "川菜馆").Single().MenuId);
            Assert.Empty(op.SelectMenuType("shop", creater, "湘菜馆"));

            // ModifyMenuType finds the row by MenuId, so the id is set after construction; the
            // type also changes, from "shop" to "set".
            MenuType changed = new MenuType("湘菜馆", "set", creater, "香辣");
            changed.MenuId = id;
            Assert.Equal(1, op.ModifyMenuType(changed));
            shop = op.ShowOneMenu(id);
            Assert.Equal(new[] { "湘菜馆", "set", "香辣" }, new[] { shop.MenuName, shop.Type, shop.Detail });

            // A MenuType holding only the id is enough to delete the row; ShowOneMenu then returns
            // null.
            Assert.Equal(1, op.DeleteMenuType(new MenuType(id)));
            Assert.Null(op.ShowOneMenu(id));
        }

        [Fact]
        public void MenuEntriesAreAddedReplacedShownAndDeleted()
        {
            // Item ids from the item tests' helper are stored as text in Menu.MenuItems.
            string rice = ItemTests.AddItem("米饭", 1).ToString();
            string soup = ItemTests.AddItem("汤", 1).ToString();
            string menuId = AddMenuType("早餐", "creater");

            BMenu op = new BMenu();
            // AddMenu returns the number of rows it inserted, 2 here, and SelectMenu gives them
            // back in insertion order.
            Assert.Equal(2, op.AddMenu(new List<Menu> { new Menu(menuId, rice), new Menu(menuId, soup) }));
            Assert.Equal(new[] { rice, soup }, op.SelectMenu(menuId).Select(m => m.MenuItems));
            MenuType shown = new BMenuType().ShowOneMenu(menuId);
            // ShowOneMenu resolves the entries' item ids into full items, so their names come back
            // in the same order.
            Assert.Equal(new[] { "米饭", "汤" }, shown.Menuitems.Select(i => i.ItemName));
            Assert.NotEqual(default(DateTime), shown.CreateTime);

            // Replaces every entry of the menu named by the second argument with the given list,
            // so only the soup entry remains.
            Assert.Equal(1, op.ModifyMenu(new List<Menu> { new Menu(menuId, soup) }, new Menu(menuId)));
            Assert.Equal(new[] { soup }, op.SelectMenu(menuId).Select(m => m.MenuItems));
            // 重新添加失败（第二个元素没有菜品）时，原来的元素仍在；单独添加时也不留下一部分
            Assert.Throws<Exception>(() => op.ModifyMenu(new List<Menu> { new Menu(menuId, rice), new Menu(menuId) }, new Menu(menuId)));
            Assert.Equal(new[] { soup }, op.SelectMenu(menuId).Select(m => m.MenuItems));
            Assert.Throws<Exception>(() => op.AddMenu(new List<Menu> { new Menu(menuId, rice), new Menu(menuId) }));
            Assert.Equal(new[] { soup }, op.SelectMenu(menuId).Select(m => m.MenuItems));
            // Deleting by menu id removes the one remaining entry, so the count is 1.
            Assert.Equal(1, op.DeleteMenu(new Menu(menuId)));
            Assert.Empty(op.SelectMenu(menuId));
        }

        [Fact]
        public void OrdersAreListedForTheMenuCreaterNewestFirst()
        {
            // A fresh creator, because GetOrder selects orders through the creator of the ordered
            // menu type.
            string creater = Guid.NewGuid().ToString();
            string menuId = AddMenuType("面馆", creater);
            DateTime time = new DateTime(2024, 3, 5, 12, 0, 0);
            string first = AddOrder(menuId, "alice", time);
            string second = AddOrder(menuId, "bob", time.AddMinutes(5));
            // An order on another creator's menu type, which GetOrder(creater) must leave out.
            AddOrder(AddMenuType("别家", "other"), "alice", time);

            Assert.True(Guid.TryParse(first, out Guid unused));
            IList<Order> orders = new BOrder().GetOrder(creater);
            // Newest first: the order placed five minutes later comes before the first one.
            Assert.Equal(new[] { second, first }, orders.Select(o => o.Guid));
            Assert.Equal(new object[] { menuId, 1, "alice", time, "少辣" },
                new object[] { orders[1].Menuid, orders[1].Number, orders[1].LoginName, orders[1].ActionTime, orders[1].Mark });
            // Each order carries its joined menu type, so the shop name can be read without
            // another query.
            Assert.All(orders, o => Assert.Equal("面馆", o.Menutype.MenuName));
        }

        [Fact]
        public void HotShopsHaveTheMostOrdersFirst()
        {
            string few = AddMenuType("小店", "creater");
            string many = AddMenuType("大店", "creater");
            AddOrder(few, "alice", DateTime.Now);
            // Three orders against one, so the bigger shop has to rank earlier in GetHotMenu.
            for (int i = 0; i < 3; i++) AddOrder(many, "alice", DateTime.Now);

            List<string> hot = new BMenuType().GetHotMenu().Select(m => m.MenuId).ToList();
            Assert.True(hot.IndexOf(many) >= 0 && hot.IndexOf(many) < hot.IndexOf(few));
            // Hot shops are returned with their Menuitems list filled in, not null.
            Assert.NotNull(new BMenuType().GetHotMenu()[0].Menuitems);
        }

        [Fact]
        public void ActiveUsersHaveTheMostOrdersFirst()
        {
            BUser op = new BUser();
            // Unique login names keep these users apart from users created by other tests.
            string busy = "busy" + Guid.NewGuid(), quiet = "quiet" + Guid.NewGuid();
            op.CreateUser(new User(busy, "pw", "男", "忙", 0));
            op.CreateUser(new User(quiet, "pw", "女", "闲", 0));
            string menuId = AddMenuType("食堂", "creater");
            AddOrder(menuId, quiet, DateTime.Now);
            // Four orders against one, so the busy user must come before the quiet one in
            // GetActiveUser.
            for (int i = 0; i < 4; i++) AddOrder(menuId, busy, DateTime.Now);

            IList<User> active = op.GetActiveUser();
            List<string> names = active.Select(u => u.LoginName).ToList();
            Assert.True(names.IndexOf(busy) >= 0 && names.IndexOf(busy) < names.IndexOf(quiet));
            Assert.Equal(0, active[0].Reward);
        }
    }
}
