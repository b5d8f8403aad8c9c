/*
 * Tests the account lifecycle, the approval lists and the error message prefix through BUser, and
 * news handling through BNews. All of them use the database file tests.db in the working
 * directory. The corruption test overwrites that file and restores the saved bytes in a finally
 * block, so the tests that run after it still find a readable database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Business;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 账户、审核和新闻（工作 9、10、12）
    /// </summary>
    public class UserNewsTests
    {
        [Fact]
        public void AccountsAreCreatedLoggedInModifiedAndDeleted()
        {
            BUser op = new BUser();
            string name = "u" + Guid.NewGuid();
            // Reward is not a constructor argument and starts at 0.
            User user = new User(name, "pw", "男", "张三", 1);
            Assert.Equal(0, user.Reward);
            // ExsitUser returns 0 or 1 and matches on LoginName alone, as the object with only a
            // name shows.
            Assert.Equal(0, op.ExsitUser(user));
            Assert.Equal(1, op.CreateUser(user));
            Assert.Equal(1, op.ExsitUser(new User { LoginName = name }));

            User logged = op.Login(name, "pw");
            // Login fills in the Guid that was stored when the user was created.
            Assert.True(Guid.TryParse(logged.Guid, out Guid unused));
            Assert.Equal(0, logged.Reward);
            // Must not throw, so the returned User has to be binary-serializable.
            new BinaryFormatter().Serialize(new MemoryStream(), logged);
            Assert.Null(op.Login(name, "wrong"));

            Assert.Equal(1, op.ModifyUser(new User(name, "pw2", "男", "李四", 2)));
            // The password is null here, yet the check below still reads "pw2", so ModifyUserInfo
            // leaves the password unchanged.
            Assert.Equal(1, op.ModifyUserInfo(new User(name, null, "女", "王五", "备注", "QQ", "123")));
            User info = op.GetUserInfo(name);
            Assert.Equal(new object[] { "pw2", 2, "王五", "女", "备注", "QQ", "123", logged.Guid },
                new object[] { info.Pwd, info.Group, info.DisPlay, info.Sex, info.Mark, info.Contact, info.Tel, info.Guid });
            Assert.NotNull(op.Login(name, "pw2"));

            // The row is found by login name, so the object holding the old password and display
            // name still deletes it.
            Assert.Equal(1, op.DeleteUser(user));
            Assert.Null(op.GetUserInfo(name));
        }

        [Fact]
        public void ApprovalMovesAUserBetweenTheLists()
        {
            BUser op = new BUser();
            string name = "v" + Guid.NewGuid();
            op.CreateUser(new User(name, "pw", "男", "赵六", 0));
            // A user created with group 0 starts in the unverified list.
            Assert.Contains(op.UserNoVerifyFilter(), u => u.LoginName == name);
            Assert.DoesNotContain(op.UserVerifiedFilter(), u => u.LoginName == name);

            Assert.Equal(1, op.SetVerify(name));
            Assert.Contains(op.UserVerifiedFilter(), u => u.LoginName == name);
            Assert.DoesNotContain(op.UserNoVerifyFilter(), u => u.LoginName == name);
            // UserList includes users after they have been verified.
            Assert.Contains(op.UserList(), u => u.LoginName == name);

            Assert.Equal(1, op.SetNoVerify(name));
            Assert.Contains(op.UserNoVerifyFilter(), u => u.LoginName == name);
        }

        [Fact]
        public void UserErrorsCarryTheirPrefixWhenTheDatabaseCannotBeRead()
        {
            // Called first so tests.db exists before its bytes are saved.
            new BUser().UserList();
            byte[] saved = File.ReadAllBytes("tests.db");
            // 4096 bytes of 'x' make the file unreadable as a database, so the next query fails.
            File.WriteAllText("tests.db", new string('x', 4096));
            try
            {
                Exception ex = Assert.Throws<Exception>(() => new BUser().UserList());
                // Errors raised while reading users carry this prefix in their message.
                Assert.StartsWith("检索用户失败", ex.Message);
            }
            finally
            {
                File.WriteAllBytes("tests.db", saved);
            }
        }

        [Fact]
        public void NewsIsPublishedListedNewestFirstEditedAndDeleted()
        {
            BNews op = new BNews();
            DateTime before = DateTime.Now.AddSeconds(-1);
            // Six items, one more than GetIndexNews returns.
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(1, op.AddNews(new News("标题" + i, "内容" + i)));
            }
            IList<News> all = op.GetAllNews();
            Assert.Equal("标题5", all[0].Title);
            // GetIndexNews returns the first five items of GetAllNews, in the same newest-first
            // order.
            Assert.Equal(all.Take(5).Select(n => n.SystemId), op.GetIndexNews().Select(n => n.SystemId));

            // ShowOne finds an item by SystemId alone; the second-newest item is index 1.
            News one = op.ShowOne(new News { SystemId = all[1].SystemId });
            Assert.Equal(new[] { "标题4", "内容4" }, new[] { one.Title, one.Context });
            Assert.InRange(one.PublishTime, before, DateTime.Now);

            one.Title = "新标题";
            one.Context = "新内容";
            Assert.Equal(1, op.EditNews(one));
            Assert.Equal("新内容", op.ShowOne(one).Context);
            Assert.Equal(1, op.DeleteNews(one));
            Assert.Null(op.ShowOne(one));
        }
    }
}
