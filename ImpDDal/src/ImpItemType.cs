/*
 * Adds, renames, deletes and lists ItemType rows through SqliteHelper. Each write returns the
 * number of affected rows, so 0 means no row had that id, for example on a second delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDDal;

namespace ImpDDal
{
    /// <summary>
    /// 菜品类别数据访问
    /// </summary>
    public class ImpItemType : ItemTypeDal<ItemType>
    {
        private static ItemType Read(IDataRecord r)
        {
            return new ItemType(Convert.ToInt32(r["ItemTypeId"]), (string)r["TypeName"]);
        }

        public int AddItemType(ItemType itemType)
        {
            // Only the name is inserted; the id comes from the database, so callers read it back
            // through ItemTypes.
            return SqliteHelper.Execute("INSERT INTO ItemType (TypeName) VALUES (@p0)", itemType.TypeName);
        }

        public int EditItemType(ItemType itemType)
        {
            return SqliteHelper.Execute("UPDATE ItemType SET TypeName = @p0 WHERE ItemTypeId = @p1",
                itemType.TypeName, itemType.ItemTypeId);
        }

        public int DelteItemType(ItemType itemType)
        {
            return SqliteHelper.Execute("DELETE FROM ItemType WHERE ItemTypeId = @p0", itemType.ItemTypeId);
        }

        public IList<ItemType> ItemTypes()
        {
            // No values are given, so no parameters are bound.
            return SqliteHelper.Query("SELECT * FROM ItemType ORDER BY ItemTypeId", Read);
        }
    }
}
