/*
 * Maps users to the Users table and keys every lookup, update and delete by LoginName;
 * CreateNewUser also gives each user a new Guid. Login matches name and password in one query and
 * returns null on a mismatch. A new user starts with Reward and Verify at 0, and neither
 * ModifyUser nor ModifyUserInfo changes them. Verify changes only through SetVerify and
 * SetNoVerify, and it splits the review lists. SelectActiveUser ranks users by how many orders
 * they placed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 用户数据访问；用户以登录名区分，Verify 为 1 表示审核通过
    /// </summary>
    public class ImpUserDal : UserDal<User>
    {
        /// <summary>
        /// 活跃用户的最大条数
        /// </summary>
        private const int ActiveSize = 10;

        private static User Read(IDataRecord r)
        {
            // The plain cast needs a non-null LoginName. Convert.ToInt32 throws if GroupId or
            // Reward is NULL.
            User user = new User((string)r["LoginName"], r["Pwd"] as string, r["Sex"] as string, r["Display"] as string,
                r["Mark"] as string, r["Contact"] as string, r["Tel"] as string, Convert.ToInt32(r["GroupId"]), Convert.ToInt32(r["Reward"]));
            // Guid is set after construction because the constructor takes no Guid.
            user.Guid = (string)r["Guid"];
            return user;
        }

        public User Login(string account, string pwd)
        {
            // Returns the first row whose stored Pwd equals pwd exactly, or null.
            return SqliteHelper.QueryOne("SELECT * FROM Users WHERE LoginName = @p0 AND Pwd = @p1", Read, account, pwd);
        }

        /// <summary>
        /// 创建用户：新 Guid，信用值 0，待审核
        /// </summary>
        public int CreateNewUser(User user)
        {
            user.Guid = Guid.NewGuid().ToString();
            // Reward and Verify are literal zeros in the SQL, so whatever Reward the caller set is
            // ignored; this is why the example prints 0.
            return SqliteHelper.Execute("INSERT INTO Users (Guid, LoginName, Pwd, Sex, Display, GroupId, Mark, Contact, Tel, Reward, Verify) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 0, 0)",
                user.Guid, user.LoginName, user.Pwd, user.Sex, user.DisPlay, user.Group, user.Mark, user.Contact, user.Tel);
        }

        public int DeleteUser(User user)
        {
            return SqliteHelper.Execute("DELETE FROM Users WHERE LoginName = @p0", user.LoginName);
        }

        /// <summary>
        /// 修改密码、显示名称和分组
        /// </summary>
        public int ModifyUser(User user)
        {
            // Leaves Sex, Mark, Contact, Tel, Reward and Verify unchanged.
            return SqliteHelper.Execute("UPDATE Users SET Pwd = @p0, Display = @p1, GroupId = @p2 WHERE LoginName = @p3",
                user.Pwd, user.DisPlay, user.Group, user.LoginName);
        }

        /// <summary>
        /// 修改显示名称、性别、备注、联系方式和电话
        /// </summary>
        public int ModifyUserInfo(User user)
        {
            return SqliteHelper.Execute("UPDATE Users SET Display = @p0, Sex = @p1, Mark = @p2, Contact = @p3, Tel = @p4 WHERE LoginName = @p5",
                user.DisPlay, user.Sex, user.Mark, user.Contact, user.Tel, user.LoginName);
        }

        public int ExsitUser(User user)
        {
            // Returns the number of rows with this login name, so 0 means the name is free.
            return Convert.ToInt32(SqliteHelper.Scalar("SELECT COUNT(*) FROM Users WHERE LoginName = @p0", user.LoginName));
        }

        public IList<User> SelectNoVerify()
        {
            // New users land here because CreateNewUser stores Verify as 0.
            return SqliteHelper.Query("SELECT * FROM Users WHERE Verify = 0 ORDER BY LoginName", Read);
        }

        public IList<User> SelectVerified()
        {
            return SqliteHelper.Query("SELECT * FROM Users WHERE Verify = 1 ORDER BY LoginName", Read);
        }

        public IList<User> UserList()
        {
            return SqliteHelper.Query("SELECT * FROM Users ORDER BY LoginName", Read);
        }

        /// <summary>
        /// 订单最多的用户在前
        /// </summary>
        public IList<User> SelectActiveUser()
        {
            // Orders are joined by LoginName and counted per Guid, so users without orders are
            // left out. The result is capped at ActiveSize rows.
            return SqliteHelper.Query("SELECT Users.* FROM Users JOIN Orders ON Orders.LoginName = Users.LoginName " +
                "GROUP BY Users.Guid ORDER BY COUNT(*) DESC LIMIT @p0", Read, ActiveSize);
        }

        public int SetVerify(string userName)
        {
            // Returns 0 for an unknown login name.
            return SqliteHelper.Execute("UPDATE Users SET Verify = 1 WHERE LoginName = @p0", userName);
        }

        public int SetNoVerify(string userName)
        {
            return SqliteHelper.Execute("UPDATE Users SET Verify = 0 WHERE LoginName = @p0", userName);
        }

        public User GetUserInfo(string userName)
        {
            return SqliteHelper.QueryOne("SELECT * FROM Users WHERE LoginName = @p0", Read, userName);
        }
    }
}
