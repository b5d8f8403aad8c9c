/*
 * Reads and writes the News table. AddNews stamps the publish time. Both lists put the newest
 * first and break ties by the higher SystemId, so the index list is the first IndexSize items of
 * the full list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 新闻数据访问
    /// </summary>
    public class ImpNews : INews<News>
    {
        /// <summary>
        /// 首页新闻条数
        /// </summary>
        private const int IndexSize = 5;

        private static News Read(IDataRecord r)
        {
            // The as-casts turn NULL Title or Context into null.
            return new News(Convert.ToInt64(r["SystemId"]), r["Title"] as string, r["Context"] as string,
                Convert.ToDateTime(r["PublishTime"]));
        }

        public IList<News> GetIndexNews()
        {
            return SqliteHelper.Query("SELECT * FROM News ORDER BY PublishTime DESC, SystemId DESC LIMIT @p0", Read, IndexSize);
        }

        public IList<News> GetAllNews()
        {
            return SqliteHelper.Query("SELECT * FROM News ORDER BY PublishTime DESC, SystemId DESC", Read);
        }

        public int DeleteNew(News news)
        {
            return SqliteHelper.Execute("DELETE FROM News WHERE SystemId = @p0", news.SystemId);
        }

        public int EditNews(News news)
        {
            // An edit keeps the original PublishTime.
            return SqliteHelper.Execute("UPDATE News SET Title = @p0, Context = @p1 WHERE SystemId = @p2",
                news.Title, news.Context, news.SystemId);
        }

        /// <summary>
        /// 添加新闻，记录发布时间
        /// </summary>
        public int AddNews(News news)
        {
            // Overwrites the caller's PublishTime, and the passed object keeps the new value.
            news.PublishTime = DateTime.Now;
            return SqliteHelper.Execute("INSERT INTO News (Title, Context, PublishTime) VALUES (@p0, @p1, @p2)",
                news.Title, news.Context, news.PublishTime);
        }

        public News ShowNews(News news)
        {
            // Only news.SystemId is used for the lookup, and the result is null when no row
            // matches.
            return SqliteHelper.QueryOne("SELECT * FROM News WHERE SystemId = @p0", Read, news.SystemId);
        }
    }
}
