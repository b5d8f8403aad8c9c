using System.Collections.Generic;

namespace IDDal
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    public interface UserDal<T>
    {
        /// <summary>
        /// 用户登陆
        /// </summary>
        T Login(string account, string pwd);
        /// <summary>
        /// 创建用户
        /// </summary>
        int CreateNewUser(T user);
        /// <summary>
        /// 删除用户
        /// </summary>
        int DeleteUser(T user);
        /// <summary>
        /// 修改用户
        /// </summary>
        int ModifyUser(T user);
        /// <summary>
        /// 修改个人信息
        /// </summary>
        int ModifyUserInfo(T user);
        /// <summary>
        /// 查找用户
        /// </summary>
        int ExsitUser(T user);
        /// <summary>
        /// 查询待审核用户
        /// </summary>
        IList<T> SelectNoVerify();
        /// <summary>
        /// 查询已审核用户
        /// </summary>
        IList<T> SelectVerified();
        /// <summary>
        /// 获取用户列表
        /// </summary>
        IList<T> UserList();
        /// <summary>
        /// 获取活跃用户
        /// </summary>
        IList<T> SelectActiveUser();
        /// <summary>
        /// 设置审核通过
        /// </summary>
        int SetVerify(string userName);
        /// <summary>
        /// 设置审核不通过
        /// </summary>
        int SetNoVerify(string userName);
        /// <summary>
        /// 获取用户信息
        /// </summary>
        T GetUserInfo(string userName);
    }
}
