/*
 * LINQ to SQL context over the record database. Each property exposes one mapped table through
 * GetTable. Queries run against the database, while inserts and edits stay tracked in the context
 * until SubmitChanges writes them, as the tests do for Sys_Log and T_Record_Info.
 */
namespace Model
{
    using System.Data.Linq;

    /// <summary>
    /// 备案库（BA）的 LINQ to SQL 数据上下文；表结构见 BADataContext.sql。
    /// </summary>
    public class BADataContextDataContext : DataContext
    {
        /// <summary>
        /// Takes a connection string or database file; the connection opens on demand for queries
        /// and SubmitChanges.
        /// </summary>
        public BADataContextDataContext(string connection) : base(connection)
        {
        }

        public Table<T_Record_Info> T_Record_Info
        {
            get { return this.GetTable<T_Record_Info>(); }
        }

        public Table<T_About_Units> T_About_Units
        {
            get { return this.GetTable<T_About_Units>(); }
        }

        public Table<T_Project_Info> T_Project_Info
        {
            get { return this.GetTable<T_Project_Info>(); }
        }

        public Table<T_Field_Info> T_Field_Info
        {
            get { return this.GetTable<T_Field_Info>(); }
        }

        public Table<T_Pot_Info> T_Pot_Info
        {
            get { return this.GetTable<T_Pot_Info>(); }
        }

        public Table<T_Project_Main_Content_Info> T_Project_Main_Content_Info
        {
            get { return this.GetTable<T_Project_Main_Content_Info>(); }
        }

        public Table<sys_Group> sys_Group
        {
            get { return this.GetTable<sys_Group>(); }
        }

        public Table<Sys_Log> Sys_Log
        {
            get { return this.GetTable<Sys_Log>(); }
        }

        public Table<T_Notice_Info> T_Notice_Info
        {
            get { return this.GetTable<T_Notice_Info>(); }
        }
    }
}
