using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 菜品数据访问接口
    /// </summary>
    public interface ItemDal<T>
    {
        /// <summary>
        /// 添加菜品
        /// </summary>
        int AddItem(T item);
        /// <summary>
        /// 修改菜品的名称、价格、图片和描述
        /// </summary>
        int EditItem(T item);
        /// <summary>
        /// 修改菜品类别
        /// </summary>
        int EditItemType(T item);
        /// <summary>
        /// 删除菜品
        /// </summary>
        int DeleteItem(T item);
        /// <summary>
        /// 按类别查询菜品
        /// </summary>
        IList<T> SelectItem(int type);
        /// <summary>
        /// 按名称查询菜品
        /// </summary>
        IList<T> SelectItem(string itemName);
        /// <summary>
        /// 按类别查询前若干个菜品
        /// </summary>
        IList<T> SelectItem(int type, int top);
        /// <summary>
        /// 查询最新菜品
        /// </summary>
        IList<T> SelectNewItemByIndex();
        /// <summary>
        /// 随机查询若干个菜品
        /// </summary>
        IList<T> SelectItemTop(int top);
        /// <summary>
        /// 查询热门菜品
        /// </summary>
        IList<T> SelectHotItems();
        /// <summary>
        /// 按编号查询一个菜品
        /// </summary>
        T SelectOneItem(long systemId);
    }
}
