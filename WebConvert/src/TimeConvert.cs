/*
 * Formats a date as text in one of two styles chosen by a numeric code.
 */
using System;

namespace WebConvert
{
    public class TimeConvert
    {
        public static string DataTimeConvert(DateTime time, int Type)
        {
            switch (Type)
            {
                case 1: return time.ToShortDateString();
                case 2: return time.Year + "年" + time.Month + "月" + time.Day + "日";
                // Any code other than 1 or 2 yields null.
                default: return null;                
            }
        }
    }
}
