/*
 * Wraps an integer credit value with an optional string id; User uses it to back its read-only
 * Reward property.
 */
using System;
namespace Model
{
    /// <summary>
    /// 包含了有关信用值的信息
    /// </summary>
    [Serializable]
    public class Reward
    {
        private string guid;
        private int reward;
       
        
        /// <summary>
        /// 用"编号"，"信用值"初始化Reward类的一个新实例。
        /// </summary>
        public Reward(string _guid, int _reward)
        {
            guid = _guid;
            reward = _reward;
        }

        /// <summary>
        /// 用"信用值"初始化Reward类的一个新实例。
        /// </summary>
        public Reward(int _reward)
        {
            reward = _reward;
        }
        /// <summary>
        /// 返回和设置该对象的信用值
        /// </summary>
        public int GetReward
        {
            get { return reward; }
            set { reward = value; }
        }
    }
}
