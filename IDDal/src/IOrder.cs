using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 订单数据访问接口
    /// </summary>
    public interface IOrder<T>
    {
        /// <summary>
        /// 新增订单，msg 返回订单编号
        /// </summary>
        int NewOrder(T order, out string msg);
        /// <summary>
        /// 获取某创建者的套餐上的订单
        /// </summary>
        IList<T> OrderList(string createId);
    }
}
