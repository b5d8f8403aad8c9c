using System;
using System.Collections.Generic;

using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    /// <summary>
    /// Business facade for comments on a dish.
    /// </summary>
    public class BItemMsg
    {
        IItemMsg<ItemMsg> itemMsgOp = new ImpItemMsg();
        /// <summary>
        /// 添加评论
        /// </summary>
        /// <returns></returns>
        public int AddItemMsg(ItemMsg itemMsg)
        {
            try
            {
                return itemMsgOp.AddItemMsg(itemMsg);
            }
            catch (Exception ex)
            {

                // Rethrowing loses the inner exception, so a failed comment insert reaches the caller
                // only as a message.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获取评论
        /// </summary>
        /// <returns></returns>
        public IList<ItemMsg> GetItemMsg(long itemId)
        {
            try
            {
                // Comments are looked up by the item's long id.
                return itemMsgOp.GetItemMsg(itemId);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
