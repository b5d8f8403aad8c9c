/*
 * Persists shop menus in the MenuType table. AddMenuType gives each menu a Guid id and a creation
 * time, and the list queries filter by Type, creator and name, oldest first. GetOneMenu also fills
 * Menuitems by joining the menu's links to Item rows. Read is internal so that ImpOrder can map
 * the MenuType columns of its joined rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 套餐类别（商家）数据访问
    /// </summary>
    public class ImpMenuType : MenuTypeDal<MenuType>
    {
        /// <summary>
        /// 热门商家的最大条数
        /// </summary>
        private const int HotSize = 10;

        internal static MenuType Read(IDataRecord r)
        {
            // The plain cast needs a non-null MenuName, while the as-casts let Type and CreaterId
            // be NULL.
            MenuType menuType = new MenuType((string)r["MenuId"], (string)r["MenuName"], r["Type"] as string,
                r["CreaterId"] as string, Convert.ToDateTime(r["CreateTime"]));
            menuType.Detail = r["Detail"] as string;
            return menuType;
        }

        /// <summary>
        /// 添加套餐类别，以新 Guid 为编号并记录创建时间
        /// </summary>
        public string AddMenuType(MenuType menuType)
        {
            // The id is written onto the caller's object as well as returned.
            menuType.MenuId = Guid.NewGuid().ToString();
            // The stored CreateTime is DateTime.Now and is not copied onto menuType. The affected
            // row count is discarded, but exceptions still propagate.
            SqliteHelper.Execute("INSERT INTO MenuType (MenuId, MenuName, Type, CreaterId, CreateTime, Detail) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                menuType.MenuId, menuType.MenuName, menuType.Type, menuType.CreaterId, DateTime.Now, menuType.Detail);
            return menuType.MenuId;
        }

        public int DeleteMenuType(MenuType menuType)
        {
            return SqliteHelper.Execute("DELETE FROM MenuType WHERE MenuId = @p0", menuType.MenuId);
        }

        public int EditMenuType(MenuType menuType)
        {
            // CreaterId and CreateTime are not changed by an edit.
            return SqliteHelper.Execute("UPDATE MenuType SET MenuName = @p0, Type = @p1, Detail = @p2 WHERE MenuId = @p3",
                menuType.MenuName, menuType.Type, menuType.Detail, menuType.MenuId);
        }

        public IList<MenuType> MenuTypes(string type)
        {
            return SqliteHelper.Query("SELECT * FROM MenuType WHERE Type = @p0 ORDER BY CreateTime", Read, type);
        }

        public IList<MenuType> MenuTypes(string type, string createrid)
        {
            return SqliteHelper.Query("SELECT * FROM MenuType WHERE Type = @p0 AND CreaterId = @p1 ORDER BY CreateTime",
                Read, type, createrid);
        }

        public IList<MenuType> MenuTypes(string type, string createrid, string menuname)
        {
            return SqliteHelper.Query("SELECT * FROM MenuType WHERE Type = @p0 AND CreaterId = @p1 AND MenuName = @p2 ORDER BY CreateTime",
                Read, type, createrid, menuname);
        }

        /// <summary>
        /// 获取一个套餐，Menuitems 为其菜单中各菜品
        /// </summary>
        public MenuType GetOneMenu(string menuid)
        {
            MenuType menuType = SqliteHelper.QueryOne("SELECT * FROM MenuType WHERE MenuId = @p0", Read, menuid);
            // When no menu matches, null is returned and the dish query is skipped.
            if (menuType != null)
            {
                // MenuItems is text, so it is cast to INTEGER to match Item.SystemId; a link
                // holding "42" joins dish 42. The inner join drops links whose dish no longer
                // exists.
                menuType.Menuitems = SqliteHelper.Query("SELECT Item.* FROM Menu JOIN Item ON Item.SystemId = CAST(Menu.MenuItems AS INTEGER) " +
                    "WHERE Menu.MenuId = @p0 ORDER BY Menu.rowid", ImpItemDal.Read, menuid);
            }
            return menuType;
        }

        /// <summary>
        /// 订单最多的套餐在前
        /// </summary>
        public IList<MenuType> SelectHotMenu()
        {
            // The inner join leaves out menus without orders. The most-ordered menus come first,
            // up to HotSize rows.
            return SqliteHelper.Query("SELECT MenuType.* FROM MenuType JOIN Orders ON Orders.MenuId = MenuType.MenuId " +
                "GROUP BY MenuType.MenuId ORDER BY COUNT(*) DESC LIMIT @p0", Read, HotSize);
        }
    }
}
