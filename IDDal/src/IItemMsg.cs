using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 菜品评论数据访问接口
    /// </summary>
    public interface IItemMsg<T>
    {
        /// <summary>
        /// 添加评论
        /// </summary>
        int AddItemMsg(T itemMsg);
        /// <summary>
        /// 获取一个菜品的评论
        /// </summary>
        IList<T> GetItemMsg(long itemId);
    }
}
