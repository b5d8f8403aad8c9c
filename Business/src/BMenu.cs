using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    /// <summary>
    /// Business facade for shop menu entries.
    /// </summary>
    public class BMenu
    {
        MenuDal<Menu> menuOp = new ImpMenuDal();
        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="menus"></param>
        /// <returns></returns>
        public int AddMenu(IList<Menu> menus)
        {
            try
            {
                // The whole list goes to the data layer in one AddMenu call, and its int result is
                // returned.
                return menuOp.AddMenu(menus);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 删除一个菜单
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        public int DeleteMenu(Menu menu)
        {
            try
            {
                return menuOp.DeleteMenu(menu);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 编辑菜单
        /// </summary>
        /// <param name="menus"></param>
        /// <param name="menu"></param>
        /// <returns></returns>
        public int ModifyMenu(IList<Menu> menus,Menu menu)
        {
            try
            {
                // Editing is a delete followed by a re-add in one transaction, not an update in place.
                // The delete's result is ignored; if AddMenu fails, both are rolled back.
                return SqliteHelper.InTransaction(() =>
                {
                    DeleteMenu(menu);
                    // The returned count comes only from the add step.
                    return AddMenu(menus);
                });
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查看菜单
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        public IList<Menu> SelectMenu(string menuId)
        {
            try
            {
                // Entries are looked up by a string menu id.
                return menuOp.Menus(menuId);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
       
    }
}
