/*
 * Business facade for menu types: most methods forward one call to the MenuTypeDal<MenuType> in
 * menuTypeOp and rethrow any failure as a new Exception holding only the message. Three
 * SelectMenuType overloads pass one, two or three string filters straight through to matching
 * MenuTypes overloads. GetHotMenu and the private AddItemsInfo go further. They turn a list of
 * menu types into full records by fetching each entry again through GetOneMenu by its MenuId.
 */
using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    public class BMenuType
    {
        /// <summary>
        /// Single ImpMenuType instance per BMenuType. GetHotMenu uses it directly, while
        /// AddItemsInfo reaches it through ShowOneMenu.
        /// </summary>
        MenuTypeDal<MenuType> menuTypeOp = new ImpMenuType();
        /// <summary>
        /// 添加菜单类型
        /// </summary>
        /// <param name="menutype"></param>
        /// <returns></returns>
        public string AddMenuType(MenuType menutype)
        {
            try
            {
                // Unlike the other write methods this returns a string, passed through from the
                // DAL as is.
                return menuTypeOp.AddMenuType(menutype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 删除菜单类型
        /// </summary>
        /// <param name="menutype"></param>
        /// <returns></returns>
        public int DeleteMenuType(MenuType menutype)
        {
            try
            {
                return menuTypeOp.DeleteMenuType(menutype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 修改菜单类型
        /// </summary>
        /// <param name="menutype"></param>
        /// <returns></returns>
        public int ModifyMenuType(MenuType menutype)
        {
            try
            {
                return menuTypeOp.EditMenuType(menutype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询菜单类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<MenuType> SelectMenuType(string type)
        {
            try
            {
                return menuTypeOp.MenuTypes(type);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询菜单类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="createrid"></param>
        /// <returns></returns>
        public IList<MenuType> SelectMenuType(string type, string createrid)
        {
            try
            {
                return menuTypeOp.MenuTypes(type, createrid);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询菜单类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="createrid"></param>
        /// <param name="menuname"></param>
        /// <returns></returns>
        public IList<MenuType> SelectMenuType(string type, string createrid,string menuname)
        {
            try
            {
                return menuTypeOp.MenuTypes(type, createrid,menuname);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询菜单内容
        /// </summary>
        /// <param name="menuid"></param>
        /// <returns></returns>
        public MenuType ShowOneMenu(string menuid)
        {
            try
            {
                return menuTypeOp.GetOneMenu(menuid);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 内部接口 添加菜单元素
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private IList<MenuType> AddItemsInfo(IList<MenuType> list)
        {
            // Builds a new list, so the input list is left untouched and the result keeps the
            // input order; an empty input gives an empty list.
            IList<MenuType> menuTypes = new List<MenuType>();
            foreach (var menu in list) 
            {
                // One GetOneMenu call per entry via ShowOneMenu. A failure therefore arrives
                // already wrapped, stops the loop, and discards the entries fetched so far.
                menuTypes.Add(ShowOneMenu(menu.MenuId));
            }
            return menuTypes;
        }
        /// <summary>
        /// 获取热门商家
        /// </summary>
        /// <returns></returns>
        public IList<MenuType> GetHotMenu()
        {
            IList<MenuType> menuTypes = new List<MenuType>();
            // No try/catch here, so DAL exceptions reach the caller with their original type,
            // unlike the wrapped methods.
            IList<MenuType> hotMenu = menuTypeOp.SelectHotMenu();
            foreach (var menu in hotMenu) 
            {
                // Costs one extra query per hot entry: five hot menus mean one SelectHotMenu call
                // plus five GetOneMenu calls. Only MenuId is read from each hot entry.
                menuTypes.Add(menuTypeOp.GetOneMenu(menu.MenuId));
            }
            return menuTypes;
        }
    }
}
