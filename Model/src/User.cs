/*
 * Holds an account: string id, login name, password, display name, integer group, sex, remark,
 * contact details, phone and a credit value. Six constructors fill overlapping subsets, and fields
 * a constructor skips stay null, or zero for group and credit. The credit value is kept in a separate
 * Reward object, which only the nine-argument constructor sets to another value than zero, and the
 * read-only Reward property reads through it.
 */
using System;

namespace Model
{

    /// <summary>
    /// 包含了有关用户的信息
    /// </summary>
    [Serializable]
	public class User
	{
		private string guid;
		private string loginName;
		private string pwd;
		private string display;
		private int group;
	    private string sex;
	    private string mark;
        private string contact;
        private string tel;
        /// <summary>
        /// Wraps the credit value; User has no setter that replaces it and never exposes the
        /// object, so from outside it is fixed once constructed.
        /// </summary>
        private Reward reward = new Reward(0);

        
        /// <summary>
        /// 用“登录名”，“密码”，“性别”,“姓名”,“分组”初始化User类的一个新实例。
        /// </summary>
	    public User(string loginName, string pwd, string sex,string display, int group)
	    {
	        this.loginName = loginName;
	        this.pwd = pwd;
	        this.display = display;
	        this.group = group;
            this.sex = sex;
		
	    }

        /// <summary>
        /// 用“登录名”，“密码”，“性别”,“姓名”,“备注”,“联系方式”,“电话”初始化User类的一个新实例。
        /// </summary>
	    public User(string loginName, string pwd,string sex, string display, string mark, string contact, string tel)
        {
            this.loginName = loginName;
            this.pwd = pwd;
            this.display = display;
            this.mark = mark;
            this.sex = sex;
            this.contact = contact;
            this.tel = tel;
        }

        /// <summary>
        /// 用“登录名”，“密码”，“性别”,“姓名”,“备注”,“联系方式”,“电话”,“分组”初始化User类的一个新实例。
        /// </summary>
        public User(string loginName, string pwd, string sex, string display, string mark, string contact, string tel,int group)
	    {
	        this.loginName = loginName;
	        this.pwd = pwd;
	        this.display = display;
            this.mark = mark;
            this.sex = sex;
            this.contact = contact;
            this.tel = tel;
	        this.group = group;
	    }

        /// <summary>
        /// 用“登录名”，“密码”，“性别”,“姓名”,“备注”,“联系方式”,“电话”,“分组”,“信用值”初始化User类的一个新实例。
        /// </summary>
        public User(string loginName, string pwd, string sex, string display, string mark, string contact, string tel, int group,int reward)
        {
            this.loginName = loginName;
            this.pwd = pwd;
            this.display = display;
            this.mark = mark;
            this.sex = sex;
            this.contact = contact;
            this.tel = tel;
            this.group = group;
            this.reward=new Reward(reward);
        }

        /// <summary>
        /// 初始化User类的一个新实例。
        /// </summary>
        public User()
        {}

        /// <summary>
        /// 用“编号”，“登录名”，“密码”，“性别”,“姓名”,“分组”初始化User类的一个新实例。
        /// </summary>
        public User(string guid,string loginName,string pwd,string sex,string display,int group)
		{
			this.guid=guid;
			this.loginName=loginName;
			this.pwd=pwd;
            this.display = display;
            this.group = group;
            this.sex = sex;
		}

        /// <summary>
        /// 返回和设置该对象的联系方式
        /// </summary>
        public string Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        /// <summary>
        /// 返回和设置该对象的电话
        /// </summary>
        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        /// <summary>
        /// 返回和设置该对象的备注
        /// </summary>
        public string Mark
        {
            get { return mark; }
            set { mark = value; }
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
        /// 返回和设置该对象的性别
        /// </summary>
	    public string Sex
	    {
	        get { return sex; }
	        set { sex = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的登录名
        /// </summary>
        public string LoginName
		{
			get{return loginName;}
			set{loginName=value;}
		}
        /// <summary>
        /// 返回和设置该对象的密码
        /// </summary>
        public string Pwd
		{
			get{return pwd;}
			set{pwd=value;}
		}
        /// <summary>
        /// 返回和设置该对象的显示名称
        /// </summary>
		public string DisPlay
		{
			get{return display;}
			set{display=value;}
		}
        /// <summary>
        /// 返回和设置该对象的显示分组
        /// </summary>
		public int Group
		{
			get{return group;}
			set{group=value;}
		}
        /// <summary>
        /// 返回该对象的信用值
        /// </summary>
	    public int Reward
	    {
            get { return reward.GetReward; }
	    }
    }
}
