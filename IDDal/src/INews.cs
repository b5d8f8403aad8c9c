using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 新闻数据访问接口
    /// </summary>
    public interface INews<T>
    {
        /// <summary>
        /// 获取首页新闻
        /// </summary>
        IList<T> GetIndexNews();
        /// <summary>
        /// 获取所有新闻
        /// </summary>
        IList<T> GetAllNews();
        /// <summary>
        /// 删除新闻
        /// </summary>
        int DeleteNew(T news);
        /// <summary>
        /// 编辑新闻
        /// </summary>
        int EditNews(T news);
        /// <summary>
        /// 添加新闻
        /// </summary>
        int AddNews(T news);
        /// <summary>
        /// 查看一条新闻
        /// </summary>
        T ShowNews(T news);
    }
}
