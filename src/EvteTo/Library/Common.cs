using System;

namespace EvteTo.Library
{
    public class Common
    {
        /// <summary>
        /// 32 位无连字符的 GUID，适合 Char(32) 主键。
        /// </summary>
        public static string Get_NewUUID()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
