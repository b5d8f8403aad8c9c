using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 菜品类别数据访问接口
    /// </summary>
    public interface ItemTypeDal<T>
    {
        /// <summary>
        /// 添加类别
        /// </summary>
        int AddItemType(T itemType);
        /// <summary>
        /// 修改类别名称
        /// </summary>
        int EditItemType(T itemType);
        /// <summary>
        /// 删除类别
        /// </summary>
        int DelteItemType(T itemType);
        /// <summary>
        /// 获取所有类别
        /// </summary>
        IList<T> ItemTypes();
    }
}
