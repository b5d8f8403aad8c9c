/*
 * Business facade for orders: AddOrder reports the DAL's out message instead of a return value,
 * and GetOrder lists orders by creator id.
 */
using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;

namespace Business
{
    public class BOrder
    {
         IOrder<Order> orderOp = new ImpOrder();
        /// <summary>
        /// 新增订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public string AddOrder(Order order)
        {
            // Starts empty; NewOrder must assign msg as an out argument, and that message is what
            // AddOrder returns.
            string msg = string.Empty;
            try
            { 
                // NewOrder's own return value is not read, and on an exception msg is never
                // returned.
                orderOp.NewOrder(order, out msg);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return msg;
        }
        /// <summary>
        /// 获取订单
        /// </summary>
        /// <returns></returns>
        public IList<Order> GetOrder(string createId)
        {
            try
            {
                return orderOp.OrderList(createId);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
