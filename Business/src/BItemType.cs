/*
 * Business facade for item types: each method forwards one call to the ItemTypeDal<ItemType> in
 * itemTypeOp and returns its result unchanged. DAL failures are rethrown as a new Exception
 * carrying only the original message.
 */
using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    public class BItemType
    {
        /// <summary>
        /// One ImpItemType instance per BItemType, shared by all four methods.
        /// </summary>
        ItemTypeDal<ItemType> itemTypeOp = new ImpItemType();
        /// <summary>
        /// 添加物品类型
        /// </summary>
        /// <returns></returns>
        public int AddItemType(ItemType itemtype)
        {
            try
            {
                return itemTypeOp.AddItemType(itemtype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 修改类型
        /// </summary>
        /// <returns></returns>
        public int ModifyItemType(ItemType itemtype)
        {
            try
            {
                return itemTypeOp.EditItemType(itemtype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 删除物品类型
        /// </summary>
        /// <returns></returns>
        public int DeleteItemType(ItemType itemtype)
        {
            try
            {
                // The public DeleteItemType maps onto the DAL method DelteItemType; renaming
                // either side has to keep the two in step.
                return itemTypeOp.DelteItemType(itemtype);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获取所有物品类型
        /// </summary>
        /// <returns></returns>
        public IList<ItemType> GetItemTypes()
        {
            try
            {
                // Takes no filter: ItemTypes() returns whatever list the DAL builds.
                return itemTypeOp.ItemTypes();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
