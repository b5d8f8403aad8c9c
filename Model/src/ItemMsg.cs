/*
 * Holds one visitor comment on a dish: the dish's numeric id, the commenter's name, the comment
 * text, the poster's IP address as a string and a timestamp. Both constructors leave systemid at
 * zero, so the record id must be assigned through Systemid afterwards.
 */
using System;

namespace Model
{
    [Serializable]
    public class ItemMsg
    {
        /// <summary>
        /// Zero after either constructor; only the Systemid setter gives it a value.
        /// </summary>
        private long systemid;
        private long itemid;
        private string username;
        private string comment;
        private string userip;
        private DateTime date;
        /// <summary>
        /// Leaves date at default(DateTime), that is DateTime.MinValue, until Date is set.
        /// </summary>
        public ItemMsg(long _itemid, string _username, string _comment, string _userip)
        {
            itemid = _itemid;
            username = _username;
            comment = _comment;
            userip = _userip;
        }
        public ItemMsg(long _itemid, string _username, string _comment, string _userip, DateTime _date)
        {
            itemid = _itemid;
            username = _username;
            comment = _comment;
            userip = _userip;
            date = _date;
        }
        #region 属性
        public long Systemid
        {
            get { return systemid; }
            set { systemid = value; }
        }
        public long Itemid
        {
            get { return itemid; }
            set { itemid = value; }
        }
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        public string Userip
        {
            get { return userip; }
            set { userip = value; }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        #endregion
    }
}
