/*
 * Describes a set menu: string id, name, type, creator id, creation time, description text and a
 * list of dishes. Five constructors set different fields. Creation time has no setter, so only the
 * two constructors that take a DateTime fix it; otherwise it remains DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Model
{       
        /// <summary>
        /// 包含了有关套餐类别的信息
        /// </summary>
        [Serializable]	
        public class MenuType
	{
		private string menuId;
		private string menuName;
		private string type;
		private string createrId;
		private DateTime createTime;
        private string detail;
        /// <summary>
        /// Set only by the six-argument constructor or the Menuitems setter; null otherwise.
        /// </summary>
        IList<Item> menuitems;

        
        /// <summary>
        /// 用“名称”，“类型”，“创建者编号”，“内容”初始化MenuType类的一个新实例。
        /// </summary>
        public MenuType(string menuName, string type, string createrId, string detail)
		{
			this.menuName=menuName;
			this.type=type;
			this.createrId=createrId;
            this.detail = detail;
		}
        /// <summary>
        ///  用“名称”，“内容”初始化MenuType类的一个新实例。
        /// </summary>
        public MenuType(string menuName,string detail)
        {
            this.menuName = menuName;
            this.detail = detail;
        }

        /// <summary>
        /// 用“编号”初始化MenuType类的一个新实例。
        /// </summary>
        public MenuType(string menuId)
		{
            this.menuId = menuId;
		}

        
        /// <summary>
        /// 用“编号”，“名称”，“创建者编号”，“内容”，“时间”，“菜品”初始化MenuType类的一个新实例。
        /// </summary>
	    public MenuType(string menuId,string menuName, string createrId, string detail, DateTime createTime,IList<Item> menuitems)
	    {
	        this.menuId = menuId;
	        this.menuName = menuName;
	        this.createrId = createrId;
	        this.detail = detail;
	        this.createTime = createTime;
	        this.menuitems = menuitems;
	    }

        /// <summary>
        /// 用“编号”，“名称”，“类别”，“创建者编号”,”时间”初始化MenuType类的一个新实例。
        /// </summary>
	    public MenuType(string menuId, string menuName, string type, string createrId, DateTime createTime)
	    {
            this.menuId = menuId;
	        this.menuName = menuName;
	        this.type = type;
            this.createrId = createrId;
	        this.createTime = createTime;
	    }

        /// <summary>
        /// 返回和设置该对象的内容
        /// </summary>
	    public IList<Item> Menuitems
	    {
	        get { return menuitems; }
	        set { menuitems = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的编号
        /// </summary>
		public string MenuId
		{
			get{return menuId;}
			set{menuId=value;}
		}
        /// <summary>
        /// 返回和设置该对象的内容
        /// </summary>
        public string Detail
        {
            get { return detail; }
            set { detail = value; }
        }
        /// <summary>
        /// 返回和设置该对象的名称
        /// </summary>
		public string MenuName
		{
			get{return menuName;}
			set{menuName=value;}
		}
        /// <summary>
        /// 返回和设置该对象的类型
        /// </summary>
		public string Type
		{
			get{return type;}
			set{type=value;}
		}
        /// <summary>
        /// 返回和设置该对象的创建者
        /// </summary>
		public string CreaterId
		{
			get{return createrId;}
			set{createrId=value;}
		}
        /// <summary>
        /// 返回该对象的时间
        /// </summary>
        public DateTime CreateTime
        {
            get{return createTime;}
        }
	}
}
