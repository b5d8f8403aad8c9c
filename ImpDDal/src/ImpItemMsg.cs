/*
 * Stores and lists dish comments. The insert time is stamped here rather than by the caller, and
 * each dish's list comes back newest first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 菜品评论数据访问
    /// </summary>
    public class ImpItemMsg : IItemMsg<ItemMsg>
    {
        /// <summary>
        /// Systemid is set after construction because the constructor takes no id.
        /// </summary>
        private static ItemMsg Read(IDataRecord r)
        {
            ItemMsg msg = new ItemMsg(Convert.ToInt64(r["ItemId"]), r["UserName"] as string, r["Comment"] as string,
                r["UserIp"] as string, Convert.ToDateTime(r["Date"]));
            msg.Systemid = Convert.ToInt64(r["SystemId"]);
            return msg;
        }

        /// <summary>
        /// 添加评论，记录发表时间
        /// </summary>
        public int AddItemMsg(ItemMsg itemMsg)
        {
            // Overwrites any Date the caller set, and the passed object keeps the new value.
            itemMsg.Date = DateTime.Now;
            return SqliteHelper.Execute("INSERT INTO ItemMsg (ItemId, UserName, Comment, UserIp, Date) VALUES (@p0, @p1, @p2, @p3, @p4)",
                itemMsg.Itemid, itemMsg.Username, itemMsg.Comment, itemMsg.Userip, itemMsg.Date);
        }

        public IList<ItemMsg> GetItemMsg(long itemId)
        {
            // When two comments share one Date, SystemId DESC puts the later insert first.
            return SqliteHelper.Query("SELECT * FROM ItemMsg WHERE ItemId = @p0 ORDER BY Date DESC, SystemId DESC", Read, itemId);
        }
    }
}
