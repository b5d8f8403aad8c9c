/*
 * Keeps menu-to-dish links as (MenuId, MenuItems) rows, where MenuItems holds one dish id as text.
 * AddMenu writes a batch atomically, DeleteMenu removes every link of one menu, and Menus lists
 * one menu's links in rowid order.
 */
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 菜单数据访问：每个元素为（套餐编号，菜品编号）
    /// </summary>
    public class ImpMenuDal : MenuDal<Menu>
    {
        private static Menu Read(IDataRecord r)
        {
            return new Menu((string)r["MenuId"], (string)r["MenuItems"]);
        }

        /// <summary>
        /// 在一个事务中添加菜单元素，返回添加的条数；有一条失败时一条也不添加
        /// </summary>
        public int AddMenu(IList<Menu> menus)
        {
            // Inside InTransaction every Execute shares one connection, so a failed insert rolls
            // back the earlier ones. An empty list returns 0.
            return SqliteHelper.InTransaction(() =>
            {
                int count = 0;
                foreach (Menu menu in menus)
                {
                    count += SqliteHelper.Execute("INSERT INTO Menu (MenuId, MenuItems) VALUES (@p0, @p1)", menu.MenuId, menu.MenuItems);
                }
                return count;
            });
        }

        public int DeleteMenu(Menu menu)
        {
            return SqliteHelper.Execute("DELETE FROM Menu WHERE MenuId = @p0", menu.MenuId);
        }

        public IList<Menu> Menus(string menuId)
        {
            // rowid order is the same order GetOneMenu uses for the menu's dishes.
            return SqliteHelper.Query("SELECT * FROM Menu WHERE MenuId = @p0 ORDER BY rowid", Read, menuId);
        }
    }
}
