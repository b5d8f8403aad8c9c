/*
 * Business facade for news: each method forwards to one INews<News> operation on newOp and returns
 * its result unchanged, rethrowing any failure as a new Exception that keeps only the message.
 */
using System;
using System.Collections.Generic;

using Model;
using IDDal;
using ImpDDal;

namespace Business
{
    public class BNews
    {
        /// <summary>
        /// A single ImpNews instance for the lifetime of each BNews object.
        /// </summary>
        INews<News> newOp = new ImpNews();
        /// <summary>
        /// 获得首页新闻
        /// </summary>
        /// <returns></returns>
        public IList<News> GetIndexNews()
        {
            try
            {
                // GetIndexNews and GetAllNews are separate DAL calls; any limit or filter for the
                // index list lives in the DAL.
                return newOp.GetIndexNews();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获得新闻
        /// </summary>
        /// <returns></returns>
        public IList<News> GetAllNews()
        {
            try
            {
                return newOp.GetAllNews();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 删除新闻
        /// </summary>
        /// <returns></returns>
        public int DeleteNews(News news)
        {
            try
            {
                // The public DeleteNews maps onto DeleteNew on the DAL.
                return newOp.DeleteNew(news);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            } 
        }
        /// <summary>
        /// 查看新闻
        /// </summary>
        /// <returns></returns>
        public News ShowOne(News news)
        {
            try
            {
                // Takes a whole News object rather than an id; which of its fields identifies the
                // record is left to ShowNews.
                return newOp.ShowNews(news);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 编辑新闻
        /// </summary>
        /// <returns></returns>
        public int EditNews(News news)
        {
            try
            {
                // EditNews and AddNews both return the DAL's int without checking it, so callers
                // decide what a zero result means.
                return newOp.EditNews(news);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        } 
        /// <summary>
        /// 添加新闻
        /// </summary>
        /// <returns></returns>
        public int AddNews(News news)
        {
            try
            {
                return newOp.AddNews(news);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
