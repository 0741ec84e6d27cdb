/*
 * Status and type codes stored in Char(1) columns. Each member's value is a char literal, so
 * (char)eFTPType.成功 gives '1' and compares directly with the column value.
 */
namespace Model
{
    /// <summary>
    /// 各枚举的值即存入 Char(1) 列的代码。
    /// </summary>
    public enum eLogType
    {
        数据导出 = '1',
        数据导入 = '2'
    }

    public enum eFTPType
    {
        成功 = '1',
        失败 = '0'
    }

    public enum eWebServiceState
    {
        成功 = '1',
        失败 = '0',
        未应用 = '2'
    }

    public enum eISFQ
    {
        是 = '1',
        否 = '0'
    }

    public enum eDeleted
    {
        是 = '1',
        否 = '0'
    }

    /// <summary>
    /// 回复数据中的处理结果 CLJG。
    /// </summary>
    public enum eCLJGType
    {
        同意公告非本市 = '1',
        加盖公章退回非本市 = '2',
        还本市存档 = '3',
        还本市核实 = '4'
    }
}
