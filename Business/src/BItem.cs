/*
 * Business-layer facade over the item data-access object. Each public method forwards its
 * arguments to one call on the ItemDal<Item> held in itemop and returns that call's result
 * unchanged. No validation, caching or combining of calls happens here, so every rule about the
 * data lives behind the DAL. Any exception from the DAL is caught and rethrown as a plain
 * Exception that keeps only the original message, so callers see neither the original exception
 * type nor its stack trace.
 */
using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    public class BItem
    {
        /// <summary>
        /// Created once per BItem instance with the ImpItemDal implementation; every method of that
        /// instance goes through this one object.
        /// </summary>
        ItemDal<Item> itemop = new ImpItemDal();
        /// <summary>
        /// 添加物品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int AddItem(Item item)
        {
            try
            {
                // The int is passed through exactly as AddItem returns it; what it counts or
                // signals is decided by the DAL.
                return itemop.AddItem(item);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 修改物品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int ModifyItem(Item item)
        {
            try
            {
                return itemop.EditItem(item);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 修改物品类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int ModifyItemType(Item item)
        {
            try
            {
                // Takes a whole Item but calls EditItemType, so which fields get written is
                // decided by the DAL, not by this method.
                return itemop.EditItemType(item);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 删除物品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int DeleteItem(Item item)
        {
            try
            {
                return itemop.DeleteItem(item);
            }
            catch (Exception ex)
            {
               throw  new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询物品列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<Item> Select(int type)
        {
            try
            {
                // Overloaded by argument type: an int resolves to this list-by-type query, while a
                // string resolves to the name lookup below.
                return itemop.SelectItem(type);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询是否已经存在物品
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public IList<Item> Select(string itemName)
        {
            try
            {
                // Returns a list, not a flag, so a caller testing whether a name already exists
                // has to inspect what comes back.
                return itemop.SelectItem(itemName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获得最新物品
        /// </summary>
        /// <returns></returns>
        public IList<Item> SelectNewItem()
        {
            try
            {
                return itemop.SelectNewItemByIndex();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询物品列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public IList<Item> SelectSubItem(int type,int top)
        {
            try
            {
                // Same query as Select(int) with an extra top argument, handed to the two-argument
                // SelectItem overload.
                return itemop.SelectItem(type, top);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 查询一个物品详情
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public Item SelectOneItem(long systemId)
        {
            try
            {
                return itemop.SelectOneItem(systemId);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 随机查看一定数目
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        public IList<Item> SelectRandom(int top)
        {
            try
            {
                // Forwards top to SelectItemTop unchanged; this method adds no ordering or
                // shuffling of its own.
                return itemop.SelectItemTop(top);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获取热门物品
        /// </summary>
        /// <returns></returns>
        public IList<Item> SelectHotItems()
        {
            try
            {
                return itemop.SelectHotItems();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
