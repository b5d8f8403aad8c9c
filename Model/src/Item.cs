/*
 * Describes one dish with a numeric id, name, price, integer category, picture string and
 * description text, all readable and writable through properties. The four constructors fill
 * different subsets of fields, and any field a constructor skips keeps its default: zero for
 * numbers and null for strings.
 */
using System;

namespace Model
{       
        
        
        /// <summary>
        /// 包含了有关菜品的信息
        /// </summary>
        [Serializable]
	public class Item
	{
	    private long systemid;
		private string itemsName;
		/// <summary>
		/// Stored as float, so a price such as 0.1 is held as the nearest binary value rather than
		/// exactly.
		/// </summary>
		private float price;
		private int type;
        private string pic;
        private string detail;

        
        /// <summary>
        /// 返回和设置该对象的描述
        /// </summary>
        public string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        /// <summary>
        /// 返回和设置该对象的编号
        /// </summary>
	    public long SystemId
	    {
	        get { return systemid; }
	        set { systemid = value; }
	    }
        /// <summary>
        /// 返回和设置该对象名称
        /// </summary>
	    public string ItemName
	    {
	        get { return itemsName; }
	        set { itemsName = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的价格
        /// </summary>
	    public float Price
	    {
	        get { return price; }
	        set { price = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的种类
        /// </summary>
	    public int Type
	    {
	        get { return type; }
	        set { type = value; }
	    }
        /// <summary>
        /// 返回和设置该对象的图片
        /// </summary>
	    public string Pic
	    {
	        get { return pic; }
	        set { pic = value; }
        }

        /// <summary>
        /// 用“名称”，“价格”，“类别”，图片”，描述初始化Item类的一个新实例。
        /// </summary>
        public Item(string itemsName, float price, int type, string pic, string detail)
        {
            this.itemsName = itemsName;
            this.price = price;
            this.type = type;
            this.pic = pic;
            this.detail = detail;
        }

        /// <summary>
        /// 用“编号”，“名称”，“价格”，“类别”，图片”，描述初始化Item类的一个新实例。
        /// </summary>
	    public Item(long systemid,string itemsName, float price, int type, string pic, string detail)
		{
            this.systemid = systemid;
			this.itemsName=itemsName;
			this.price=price;
			this.type=type;
			this.pic= pic;
			this.detail = detail;
		}
        /// <summary>
        /// 用“编号”初始化Item类的一个新实例。
        /// </summary>
	    public Item(long systemid)
		{
            this.systemid = systemid;
		}
        /// <summary>
        /// 用“编号”，”类别“初始化Item类的一个新实例。
        /// </summary>
	    public Item(long systemid, int type)
	    {
	        this.systemid = systemid;
	        this.type = type;
	    }
	}
}
