using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 套餐类别（商家）数据访问接口
    /// </summary>
    public interface MenuTypeDal<T>
    {
        /// <summary>
        /// 添加套餐类别，返回新编号
        /// </summary>
        string AddMenuType(T menuType);
        /// <summary>
        /// 删除套餐类别
        /// </summary>
        int DeleteMenuType(T menuType);
        /// <summary>
        /// 修改套餐类别
        /// </summary>
        int EditMenuType(T menuType);
        /// <summary>
        /// 按类型查询
        /// </summary>
        IList<T> MenuTypes(string type);
        /// <summary>
        /// 按类型和创建者查询
        /// </summary>
        IList<T> MenuTypes(string type, string createrid);
        /// <summary>
        /// 按类型、创建者和名称查询
        /// </summary>
        IList<T> MenuTypes(string type, string createrid, string menuname);
        /// <summary>
        /// 获取一个套餐及其菜品
        /// </summary>
        T GetOneMenu(string menuid);
        /// <summary>
        /// 查询热门商家
        /// </summary>
        IList<T> SelectHotMenu();
    }
}
