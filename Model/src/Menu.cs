/*
 * Pairs a string menu id with a single string holding the menu's items; both are fixed at
 * construction because the properties have no setters.
 */
using System;

namespace Model
{   
    
    /// <summary>
    /// 包含了有关菜单的信息
    /// </summary>
    [Serializable]
    public class Menu
    {
        
        private string menuId;
        private string menuItems;

        
        /// <summary>
        /// 用“编号”，“菜单”初始化Menu类的一个新实例。
        /// </summary>
        public Menu(string menuId, string menuItems)
		{
			this.menuId=menuId;
			this.menuItems=menuItems;
		}
        /// <summary>
        /// 用“编号”初始化Menu类的一个新实例。
        /// </summary> 
        public Menu(string menuId)
		{
            this.menuId = menuId;
		}

        
        /// <summary>
        /// 返回该对象的编号
        /// </summary>
		public string MenuId
		{
			get{return menuId;}
		}
        /// <summary>
        /// 返回该对象菜单
        /// </summary>
		public string MenuItems
		{
			get{return menuItems;}
		}
	}
}
