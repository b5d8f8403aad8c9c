/*
 * These xUnit tests drive the business classes against the configured database. They check
 * category changes, dish fields kept on a write and read back, the dish searches, the hot ranking
 * and comment order. Several helpers and checks take the newest row as the one just inserted, so
 * parallel test runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business;
using Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// 类别、菜品、查找菜品和评论（工作 1 至 4）
    /// </summary>
    public class ItemTests
    {
        /// <summary>
        /// Returns the id of the newest dish, which is the one just added as long as nothing else
        /// inserts in between.
        /// </summary>
        internal static long AddItem(string name, int type)
        {
            BItem op = new BItem();
            op.AddItem(new Item(name, 10f, type, null, null));
            return op.SelectNewItem()[0].SystemId;
        }

        [Fact]
        public void CategoriesAreAddedListedRenamedAndDeleted()
        {
            BItemType op = new BItemType();
            // 1 is the affected row count passed back by the data layer.
            Assert.Equal(1, op.AddItemType(new ItemType("凉菜")));
            ItemType added = op.GetItemTypes().Last();
            Assert.Equal("凉菜", added.TypeName);
            Assert.Equal(1, op.ModifyItemType(new ItemType(added.ItemTypeId, "热菜")));
            Assert.Equal("热菜", op.GetItemTypes().Single(t => t.ItemTypeId == added.ItemTypeId).TypeName);
            Assert.Equal(1, op.DeleteItemType(added));
            Assert.DoesNotContain(op.GetItemTypes(), t => t.ItemTypeId == added.ItemTypeId);
            // A second delete matches no row and returns 0.
            Assert.Equal(0, op.DeleteItemType(added));
        }

        [Fact]
        public void DishesKeepTheirFieldsAndChangeCategoryOnlyThroughModifyItemType()
        {
            BItem op = new BItem();
            Assert.Equal(1, op.AddItem(new Item("宫保鸡丁", 18.5f, 2, "gb.jpg", "微辣")));
            long id = op.SelectNewItem()[0].SystemId;
            Item read = op.SelectOneItem(id);
            Assert.Equal(new object[] { id, "宫保鸡丁", 18.5f, 2, "gb.jpg", "微辣" },
                new object[] { read.SystemId, read.ItemName, read.Price, read.Type, read.Pic, read.Detail });

            // Type 3 is passed but 2 is expected afterwards, because ModifyItem leaves the
            // category alone.
            Assert.Equal(1, op.ModifyItem(new Item(id, "鱼香肉丝", 16f, 3, "yx.jpg", "酸甜")));
            read = op.SelectOneItem(id);
            Assert.Equal(new object[] { "鱼香肉丝", 16f, 2, "yx.jpg", "酸甜" },
                new object[] { read.ItemName, read.Price, read.Type, read.Pic, read.Detail });

            // This constructor sets only the id and the category.
            Assert.Equal(1, op.ModifyItemType(new Item(id, 3)));
            read = op.SelectOneItem(id);
            Assert.Equal(3, read.Type);
            Assert.Equal("鱼香肉丝", read.ItemName);

            Assert.Equal(1, op.DeleteItem(new Item(id)));
            // Once the row is gone, QueryOne returns null.
            Assert.Null(op.SelectOneItem(id));
        }

        [Fact]
        public void DishesAreFoundByCategoryExactNameNewestRandomAndComments()
        {
            BItem op = new BItem();
            // Adds 11 dishes in category 7 and then one more in category 8, twelve in all, so the
            // ten-row newest list cannot hold them all.
            List<long> ids = Enumerable.Range(0, 11).Select(i => AddItem("面" + i, 7)).ToList();
            AddItem("面1", 8);

            Assert.Equal(ids, op.Select(7).Select(i => i.SystemId));
            // The name match is exact, so "面1" finds only the dishes in categories 7 and 8, not
            // "面10".
            Assert.Equal(new[] { 7, 8 }, op.Select("面1").Select(i => i.Type));
            // The first three dishes in category 7 by ascending id.
            Assert.Equal(ids.Take(3), op.SelectSubItem(7, 3).Select(i => i.SystemId));

            IList<Item> newest = op.SelectNewItem();
            Assert.Equal(10, newest.Count);
            Assert.Equal(newest.Select(i => i.SystemId).OrderByDescending(i => i), newest.Select(i => i.SystemId));
            // The category-8 "面1" was inserted last, so it leads the newest list.
            Assert.Equal("面1", newest[0].ItemName);

            IList<Item> random = op.SelectRandom(5);
            // Five distinct ids are expected because each row appears at most once in a RANDOM()
            // ordering.
            Assert.Equal(5, random.Select(i => i.SystemId).Distinct().Count());

            BItemMsg msgOp = new BItemMsg();
            msgOp.AddItemMsg(new ItemMsg(ids[4], "张三", "好", "127.0.0.1"));
            msgOp.AddItemMsg(new ItemMsg(ids[2], "张三", "好", "127.0.0.1"));
            msgOp.AddItemMsg(new ItemMsg(ids[2], "李四", "好", "127.0.0.1"));
            // ids[2] has two comments and ids[4] has one, so ids[2] ranks first. ids[0] has no
            // comments and is dropped by the inner join.
            List<long> hot = op.SelectHotItems().Select(i => i.SystemId).ToList();
            Assert.True(hot.IndexOf(ids[2]) >= 0 && hot.IndexOf(ids[2]) < hot.IndexOf(ids[4]));
            Assert.DoesNotContain(ids[0], hot);
        }

        [Fact]
        public void CommentsAreListedNewestFirstWithTheirTime()
        {
            long itemId = AddItem("水饺", 9);
            BItemMsg op = new BItemMsg();
            // Sets the lower bound one second before the inserts.
            DateTime before = DateTime.Now.AddSeconds(-1);
            Assert.Equal(1, op.AddItemMsg(new ItemMsg(itemId, "张三", "好吃", "127.0.0.1")));
            Assert.Equal(1, op.AddItemMsg(new ItemMsg(itemId, "李四", "一般", "127.0.0.2")));

            IList<ItemMsg> msgs = op.GetItemMsg(itemId);
            // The later comment comes first, even when both share one Date, because of the
            // SystemId tie-break.
            Assert.Equal(new[] { "一般", "好吃" }, msgs.Select(m => m.Comment));
            Assert.True(msgs[0].Systemid > msgs[1].Systemid);
            // Date is stamped by AddItemMsg, so it must fall between the moment before the inserts
            // and now.
            Assert.All(msgs, m => Assert.InRange(m.Date, before, DateTime.Now));
        }
    }
}
