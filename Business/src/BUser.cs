/*
 * Business facade for users: each method forwards one call to the UserDal<User> in userop and
 * returns its result unchanged. Login, creation, deletion, both modify methods, ExsitUser and the
 * three list methods prefix the DAL error with a fixed failure text, joined straight onto
 * ex.Message with no separator. SetVerify, SetNoVerify, GetUserInfo and GetActiveUser rethrow the
 * bare message. In both cases only the message survives, not the original exception type or stack
 * trace.
 */
using System;
using System.Collections.Generic;
using Model;
using IDDal;
using ImpDDal;
namespace Business
{
    public class BUser
    {
        /// <summary>
        /// One ImpUserDal per BUser instance; every method shares it.
        /// </summary>
        UserDal<User> userop = new ImpUserDal();
        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <returns></returns>
        public User Login(string account, string pwd)
        {
            try
            {
                // Account and password go to the DAL as given. What a failed match produces, a
                // null User or an exception, is up to the DAL.
                return userop.Login(account, pwd);
            }
            catch (Exception ex)
            {

                throw new Exception("登陆失败" + ex.Message);
            }
        }
        /// <summary>
        /// 创建用户
        /// </summary>
        /// <returns></returns>
        public int CreateUser(User user)
        {
            try
            {
                return userop.CreateNewUser(user);
            }
            catch (Exception ex)
            {
                throw new Exception("创建用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <returns></returns>
        public int DeleteUser(User user)
        {
            try
            {
                return userop.DeleteUser(user);
            }
            catch (Exception ex)
            {
                throw new Exception("删除用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <returns></returns>
        public int ModifyUser(User user)
        {
            try
            {
                return userop.ModifyUser(user);
            }
            catch (Exception ex)
            {
                throw new Exception("修改用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 修改个人信息
        /// </summary>
        /// <returns></returns>
        public int ModifyUserInfo(User user)
        {
            try
            {
                // ModifyUserInfo and ModifyUser call different DAL methods but use the same error
                // prefix, so the message alone does not show which one failed.
                return userop.ModifyUserInfo(user);
            }
            catch (Exception ex)
            {
                throw new Exception("修改用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 查找用户
        /// </summary>
        /// <returns></returns>
        public int ExsitUser(User user)
        {
            try
            {
                // Returns the DAL's int unchanged; this layer does not turn it into a yes/no
                // answer.
                return userop.ExsitUser(user);
            }
            catch (Exception ex)
            {
                throw new Exception("检索用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 查询待审核用户
        /// </summary>
        /// <returns></returns>
        public IList<User> UserNoVerifyFilter()
        {
            try
            {
                return userop.SelectNoVerify();
            }
            catch (Exception ex)
            {
                throw new Exception("检索用户失败" + ex.Message);
            }
        }

        /// <summary>
        /// Counterpart of UserNoVerifyFilter, calling SelectVerified; both share the same error
        /// prefix.
        /// </summary>
        public IList<User> UserVerifiedFilter()
        {
            try
            {
                return userop.SelectVerified();
            }
            catch (Exception ex)
            {
                throw new Exception("检索用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <returns></returns>
        public IList<User> UserList()
        {
            try
            {
                // Takes no filter, unlike the verified and unverified lists above.
                return userop.UserList();
            }
            catch (Exception ex)
            {
                throw new Exception("检索用户失败" + ex.Message);
            }
        }
        /// <summary>
        /// 设置审核通过
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int SetVerify(string userName)
        {
            try
            {
                // Verification is set by user name, not by User object; SetNoVerify below takes
                // the same string key.
                return userop.SetVerify(userName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public int SetNoVerify(string userName)
        {
            try
            {
                return userop.SetNoVerify(userName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Looks a user up by name and returns the DAL's User as is.
        /// </summary>
        public User GetUserInfo(string UserName)
        {
            try
            {
                return userop.GetUserInfo(UserName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 获取活跃用户
        /// </summary>
        /// <returns></returns>
        public IList<User> GetActiveUser()
        {
            try
            {
                // Which users count as active is decided entirely inside SelectActiveUser.
                return userop.SelectActiveUser();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
