/*
 * Saves orders with a Guid id and lists the orders placed on one creator's menus, newest first.
 * Each listed order carries its MenuType, which is mapped from the same joined row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 订单数据访问
    /// </summary>
    public class ImpOrder : IOrder<Order>
    {
        private static Order Read(IDataRecord r)
        {
            // Reads columns from both Orders and MenuType in one record, so it only works on rows
            // from the join in OrderList.
            return new Order((string)r["Guid"], (string)r["MenuId"], Convert.ToInt32(r["Number"]), r["LoginName"] as string,
                Convert.ToDateTime(r["ActionTime"]), r["Mark"] as string, r["State"] as string, ImpMenuType.Read(r));
        }

        /// <summary>
        /// 以新 Guid 为编号保存订单，msg 返回该编号
        /// </summary>
        public int NewOrder(Order order, out string msg)
        {
            // msg returns the same Guid, while the return value is the inserted row count.
            order.Guid = Guid.NewGuid().ToString();
            msg = order.Guid;
            return SqliteHelper.Execute("INSERT INTO Orders (Guid, MenuId, Number, LoginName, ActionTime, Mark, State) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                order.Guid, order.Menuid, order.Number, order.LoginName, order.ActionTime, order.Mark, order.State);
        }

        /// <summary>
        /// createId 所创建套餐上的订单，最新的在前
        /// </summary>
        public IList<Order> OrderList(string createId)
        {
            // The inner join leaves out any order whose MenuType row is missing.
            return SqliteHelper.Query("SELECT * FROM Orders JOIN MenuType ON MenuType.MenuId = Orders.MenuId " +
                "WHERE MenuType.CreaterId = @p0 ORDER BY Orders.ActionTime DESC", Read, createId);
        }
    }
}
