/*
 * Holds a news post with a numeric id, title, body text and publish time, all settable through
 * properties.
 */
using System;

namespace Model
{       
        
        /// <summary>
        /// 包含了有关新闻的信息
        /// </summary>
        [Serializable]
	public class News
	{
		private long _systemId;
		private string _title;
		/// <summary>
		/// Holds the body text of the post, exposed as Context.
		/// </summary>
		private string _context;
		private DateTime _publishtime;


        /// <summary>
        /// 用“标题”，“内容”初始化News类的一个新实例。
        /// </summary>
        public News(string title, string context)
		{
			_title=title;
			_context=context;
		}
        /// <summary>
        /// 初始化News类的一个新实例。
        /// </summary>
        public News()
		{}
        /// <summary>
        /// 用“编号”，“标题”，“内容”，“时间”初始化News类的一个新实例。
        /// </summary>
        public News(long systemid,string title, string context,DateTime publishtime)
		{
			_systemId=systemid;
			_title=title;
			_context=context;
			_publishtime=publishtime;
		}


        /// <summary>
        /// 返回和设置该对象的编号
        /// </summary>
        public long SystemId
		{
			get{return _systemId;}
			set{_systemId=value;}
		}
        /// <summary>
        /// 返回和设置该对象的发布时间
        /// </summary>
        public DateTime PublishTime
		{
			get{return _publishtime;}
			set{_publishtime=value;}
		}
        /// <summary>
        /// 返回和设置该对象的标题
        /// </summary>
		public string Title
		{
			get{return _title;}
			set{_title=value;}
		}
        /// <summary>
        /// 返回和设置该对象的内容
        /// </summary>
		public string Context
		{
			get{return _context;}
			set{_context=value;}
		}
	}
}
