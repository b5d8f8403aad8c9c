/*
 * Names a dish category with an integer id and a name; only the name can change after
 * construction.
 */
using System;

namespace Model
{
    
    /// <summary>
    /// 包含了有关菜品种类的信息
    /// </summary>
    [Serializable]
    public class ItemType
	{
		private int itemTypeId;
		private string typeName;

        
        /// <summary>
        /// 用“名称”初始化ItemType类的一个新实例。
        /// </summary>
        public ItemType(string typeName)
		{
			this.typeName=typeName;
		}
        /// <summary>
        /// 用“编号”，”名称”初始化ItemType类的一个新实例。
        /// </summary>
        public ItemType(int itemTypeId, string typeName)
		{
            this.itemTypeId= itemTypeId;
			this.typeName=typeName;
		}
        
        /// <summary>
        /// 返回该对象的编号
        /// </summary>
		public int ItemTypeId
		{
			get{return itemTypeId;}
		}
        /// <summary>
        /// 返回和设置该对象的名称
        /// </summary>
		public string TypeName
		{
			get{return typeName;}
			set{typeName=value;}
		}
	}
}
