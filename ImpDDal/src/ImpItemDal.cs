/*
 * Maps the Item table to Item objects through SqliteHelper. Each write is one parameterized
 * statement that returns the number of affected rows. Each read goes through the shared Read
 * mapper, which is internal so that ImpMenuType can map joined Item rows with it. Lists are sorted
 * so results are stable, and the newest and hot lists stop at ListSize rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 菜品数据访问
    /// </summary>
    public class ImpItemDal : ItemDal<Item>
    {
        /// <summary>
        /// 热门、最新等列表的最大条数
        /// </summary>
        private const int ListSize = 10;

        /// <summary>
        /// The as-casts turn NULL Pic or Detail into null, while the plain cast needs a non-null
        /// ItemName.
        /// </summary>
        internal static Item Read(IDataRecord r)
        {
            return new Item(Convert.ToInt64(r["SystemId"]), (string)r["ItemName"], Convert.ToSingle(r["Price"]),
                Convert.ToInt32(r["Type"]), r["Pic"] as string, r["Detail"] as string);
        }

        public int AddItem(Item item)
        {
            return SqliteHelper.Execute("INSERT INTO Item (ItemName, Price, Type, Pic, Detail) VALUES (@p0, @p1, @p2, @p3, @p4)",
                item.ItemName, item.Price, item.Type, item.Pic, item.Detail);
        }

        public int EditItem(Item item)
        {
            // Leaves Type unchanged, so a dish changes category only through EditItemType.
            return SqliteHelper.Execute("UPDATE Item SET ItemName = @p0, Price = @p1, Pic = @p2, Detail = @p3 WHERE SystemId = @p4",
                item.ItemName, item.Price, item.Pic, item.Detail, item.SystemId);
        }

        public int EditItemType(Item item)
        {
            return SqliteHelper.Execute("UPDATE Item SET Type = @p0 WHERE SystemId = @p1", item.Type, item.SystemId);
        }

        public int DeleteItem(Item item)
        {
            return SqliteHelper.Execute("DELETE FROM Item WHERE SystemId = @p0", item.SystemId);
        }

        public IList<Item> SelectItem(int type)
        {
            return SqliteHelper.Query("SELECT * FROM Item WHERE Type = @p0 ORDER BY SystemId", Read, type);
        }

        public IList<Item> SelectItem(string itemName)
        {
            return SqliteHelper.Query("SELECT * FROM Item WHERE ItemName = @p0 ORDER BY SystemId", Read, itemName);
        }

        public IList<Item> SelectItem(int type, int top)
        {
            // top goes straight into LIMIT, so the first top dishes are taken by ascending
            // SystemId.
            return SqliteHelper.Query("SELECT * FROM Item WHERE Type = @p0 ORDER BY SystemId LIMIT @p1", Read, type, top);
        }

        public IList<Item> SelectNewItemByIndex()
        {
            // Highest SystemId first, capped at ten rows.
            return SqliteHelper.Query("SELECT * FROM Item ORDER BY SystemId DESC LIMIT @p0", Read, ListSize);
        }

        public IList<Item> SelectItemTop(int top)
        {
            // RANDOM() reorders the rows and each row appears at most once, so the returned dishes
            // are distinct.
            return SqliteHelper.Query("SELECT * FROM Item ORDER BY RANDOM() LIMIT @p0", Read, top);
        }

        public IList<Item> SelectHotItems()
        {
            // The inner join drops dishes that have no comments. A dish with two comments ranks
            // above one with one comment, and ties go to the higher SystemId.
            return SqliteHelper.Query("SELECT Item.* FROM Item JOIN ItemMsg ON ItemMsg.ItemId = Item.SystemId " +
                "GROUP BY Item.SystemId ORDER BY COUNT(*) DESC, Item.SystemId DESC LIMIT @p0", Read, ListSize);
        }

        public Item SelectOneItem(long systemId)
        {
            // Gives null when no dish has this id.
            return SqliteHelper.QueryOne("SELECT * FROM Item WHERE SystemId = @p0", Read, systemId);
        }
    }
}
