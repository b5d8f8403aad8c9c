using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 菜单数据访问接口
    /// </summary>
    public interface MenuDal<T>
    {
        /// <summary>
        /// 添加菜单元素
        /// </summary>
        int AddMenu(IList<T> menus);
        /// <summary>
        /// 删除一个菜单的所有元素
        /// </summary>
        int DeleteMenu(T menu);
        /// <summary>
        /// 获取一个菜单的元素
        /// </summary>
        IList<T> Menus(string menuId);
    }
}
