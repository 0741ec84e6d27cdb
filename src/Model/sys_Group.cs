/*
 * Maps dbo.sys_Group to an Int primary key, GroupID, and a nullable VarChar(100) name.
 */
namespace Model
{
    using System.Data.Linq.Mapping;

    [Table(Name = "dbo.sys_Group")]
    public class sys_Group
    {
        [Column(DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int GroupID { get; set; }

        [Column(DbType = "VarChar(100)")]
        public string G_CName { get; set; }
    }
}
