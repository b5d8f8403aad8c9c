/*
 * Records a customer order: string id, menu id, quantity, login name of the orderer, order time,
 * remark, state text and, optionally, the MenuType it refers to. The menu id and the MenuType
 * object are held separately and the class never compares them, so a caller that sets one must
 * keep the other in step itself.
 */
using System;

namespace Model
{  
    
    /// <summary>
    /// 包含了有关订单的信息
    /// </summary>
    [Serializable]
	public class Order
	{
		private string guid;
		private string menuid;
		private int number;
        private string loginName;
		private DateTime actionTime;
		private string mark;
        /// <summary>
        /// Free text; no set of allowed values is enforced here.
        /// </summary>
        private string state;
        private MenuType menutype;

        
        /// <summary>
        /// 用“编号”，“菜单编号”，“数量”，“登陆名”，“点菜时间”，“备注”，“状态”初始化Order类的一个新实例。
        /// </summary>
        public Order(string guid, string menuid, int number, string loginName, DateTime actionTime, string mark,string state)
		{
			this.guid=guid;
			this.menuid=menuid;
			this.number=number;
            this.loginName = loginName;
			this.actionTime=actionTime;	
			this.mark=mark;
            this.state = state;
		}
        /// <summary>
        /// 用“编号”，“菜单编号”，“数量”，“登陆名”，“点菜时间”，“备注”，“状态”,菜单类型初始化Order类的一个新实例。
        /// </summary>
        public Order(string guid, string menuid, int number, string loginName, DateTime actionTime, string mark, string state,MenuType menutype)
		{
			this.guid=guid;
			this.menuid=menuid;
			this.number=number;
            this.loginName = loginName;
			this.actionTime=actionTime;	
			this.mark=mark;
            this.state = state;
            this.menutype = menutype;
		}
        /// <summary>
        /// 用“菜单编号”，“数量”，“登陆名”，“点菜时间”，“备注”初始化Order类的一个新实例。
        /// </summary>
        public Order(string menuid, int number,string loginName,DateTime actionTime, string mark)
		{
			this.menuid=menuid;
			this.number=number;
            this.loginName = loginName;
			this.actionTime=actionTime;	
			this.mark=mark;
		}
        /// <summary>
        /// 用“菜单编号”初始化Order类的一个新实例。
        /// </summary>
        public Order(string menuid)
		{
            this.menuid = menuid;
		}

        /// <summary>
        /// 返回和设置该对象的菜单类型
        /// </summary>
	    public MenuType Menutype
	    {
	        get { return menutype; }
	        set { menutype = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的编号
        /// </summary>
		public string Guid
		{
			get{return guid;}
			set{guid=value;}
		}
        /// <summary>
        /// 返回和设置该对象的状态
        /// </summary>
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 返回和设置该对象的菜单编号
        /// </summary>
		public string Menuid
		{
			get{return menuid;}
			set{menuid=value;}
		}
        /// <summary>
        /// 返回和设置该对象的数量
        /// </summary>
		public int Number
		{
			get{return number;}
			set{number=value;}
		}
        /// <summary>
        /// 返回和设置该对象的登陆名
        /// </summary>
		public string LoginName
		{
			get{return loginName;}
			set{loginName=value;}
		}
        /// <summary>
        /// 返回和设置该对象的点菜时间
        /// </summary>
		public DateTime ActionTime
		{
			get{return actionTime;}
			set{actionTime=value;}
		}
        /// <summary>
        /// 返回和设置该对象的备注
        /// </summary>
		public string Mark
		{
			get{return mark;}
			set{mark=value;}
		}
	}
}
