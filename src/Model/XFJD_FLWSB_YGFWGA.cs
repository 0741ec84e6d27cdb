/*
 * Maps each row of the dbo.XFJD_FLWSB_YGFWGA table to a LINQ to SQL entity with the same columns,
 * types and sizes as the XFJD_FLWSB_BAXTJH_GGXX class, bound through ColumnAttribute to private
 * fields named in Storage. A write to any property goes through one gate: if the value equals the
 * stored field nothing happens, otherwise PropertyChanging fires, the field is replaced, and
 * PropertyChanged fires with the property's name. That ordering lets a change tracker snapshot
 * originals and lets bindings refresh. Sizes and NOT NULL rules are not checked in memory.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace Model
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Ties the class to this dbo table, and LINQ to SQL reads the name when it generates SQL for
    /// loads and for submitted inserts, updates and deletes of these objects.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.XFJD_FLWSB_YGFWGA")]
    public class XFJD_FLWSB_YGFWGA : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Static and reused by every instance and every setter, so PropertyChanging never
        /// allocates, and its empty name gives handlers no hint of which member is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// LINQ to SQL fills this field directly through the Storage mapping when it materializes
        /// rows, so loading an entity raises no change events.
        /// </summary>
        private string _ID;
        
        private string _WWBH;
        
        private string _ItemBH;
        
        private string _GCMC;
        
        private string _GCDZ;
        
        private string _JSDW;
        
        private string _DWID;
        
        private string _SBR;
        
        private string _GGLX;
        
        private string _FLWSLB;
        
        private string _WH;
        
        /// <summary>
        /// A nullable DateTime lets a NULL column survive the round trip as null instead of turning
        /// into DateTime.MinValue, which the SQL Server datetime type cannot store.
        /// </summary>
        private System.Nullable<System.DateTime> _SLSJ;
        
        private System.Nullable<System.DateTime> _BJSJ;
        
        /// <summary>
        /// Each Char(1) column becomes a char?, holding one character or null, so an unassigned
        /// value stays null rather than '\0'.
        /// </summary>
        private System.Nullable<char> _CLZT;
        
        private System.Nullable<char> _CLJG;
        
        private string _SSDSheng;
        
        private string _SSDShi;
        
        private string _SSDQu;
        
        private string _GGGXDW;
        
        private System.Nullable<int> _GGCS;
        
        private System.Nullable<char> _GGZT;
        
        private System.Nullable<char> _Deleted;
        
        /// <summary>
        /// The only non-nullable value field besides the key's NOT NULL rule; it defaults to 0, and
        /// that 0 is what an insert writes if nobody assigns it.
        /// </summary>
        private int _PLCS;
        
        private string _FlwsID;

        private string _FilePath;

        private string _JBR;

        private string _JBRAcc;

        private System.Nullable<char> _ISFSWS;

        /// <summary>
        /// Does nothing beyond default initialization, so every string and nullable is null and
        /// PLCS is 0; ID has to be assigned before an insert because its column is NOT NULL.
        /// </summary>
        public XFJD_FLWSB_YGFWGA()
        {
        }


        /// <summary>
        /// As the primary key, ID is how LINQ to SQL recognises an entity already tracked and how
        /// it targets the row in updates and deletes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Char(32) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Strings compare by value here. Because the column is Char(32), a 20-character
                // key read from SQL Server comes back with 12 trailing spaces, so assigning the
                // 20-character text without them is treated as a change.
                if ((this._ID != value))
                {
                    // Must run before the field changes so that a tracker subscribed to
                    // PropertyChanging can still read and keep the old value.
                    this.SendPropertyChanging();
                    // Between the two notifications, so Changing handlers observe the previous
                    // value and Changed handlers observe this one.
                    this._ID = value;
                    // The name passed must equal the property name; a mismatch after a rename
                    // means listeners filtering by name never see this change.
                    this.SendPropertyChanged("ID");
                }
            }
        }


        
        /// <summary>
        /// Without CanBeNull, LINQ to SQL treats this string column as nullable, and the
        /// 50-character size is not checked by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWBH", DbType="VarChar(50)")]
        public string WWBH
        {
            get
            {
                return this._WWBH;
            }
            set
            {
                if ((this._WWBH != value))
                {
                    this.SendPropertyChanging();
                    this._WWBH = value;
                    this.SendPropertyChanged("WWBH");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemBH", DbType="VarChar(50)")]
        public string ItemBH
        {
            get
            {
                return this._ItemBH;
            }
            set
            {
                if ((this._ItemBH != value))
                {
                    this.SendPropertyChanging();
                    this._ItemBH = value;
                    this.SendPropertyChanged("ItemBH");
                }
            }
        }

        
        /// <summary>
        /// A string longer than 200 characters passes the setter unchanged, because only the
        /// database applies the column size, when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCMC", DbType="VarChar(200)")]
        public string GCMC
        {
            get
            {
                return this._GCMC;
            }
            set
            {
                if ((this._GCMC != value))
                {
                    this.SendPropertyChanging();
                    this._GCMC = value;
                    this.SendPropertyChanged("GCMC");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCDZ", DbType="VarChar(200)")]
        public string GCDZ
        {
            get
            {
                return this._GCDZ;
            }
            set
            {
                if ((this._GCDZ != value))
                {
                    this.SendPropertyChanging();
                    this._GCDZ = value;
                    this.SendPropertyChanged("GCDZ");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JSDW", DbType="VarChar(100)")]
        public string JSDW
        {
            get
            {
                return this._JSDW;
            }
            set
            {
                if ((this._JSDW != value))
                {
                    this.SendPropertyChanging();
                    this._JSDW = value;
                    this.SendPropertyChanged("JSDW");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DWID", DbType="VarChar(50)")]
        public string DWID
        {
            get
            {
                return this._DWID;
            }
            set
            {
                if ((this._DWID != value))
                {
                    this.SendPropertyChanging();
                    this._DWID = value;
                    this.SendPropertyChanged("DWID");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SBR", DbType="VarChar(50)")]
        public string SBR
        {
            get
            {
                return this._SBR;
            }
            set
            {
                if ((this._SBR != value))
                {
                    this.SendPropertyChanging();
                    this._SBR = value;
                    this.SendPropertyChanged("SBR");
                }
            }
        }

        
        /// <summary>
        /// The column holds at most two characters, but the setter stores and announces any length;
        /// the limit only applies on write.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GGLX", DbType="VarChar(2)")]
        public string GGLX
        {
            get
            {
                return this._GGLX;
            }
            set
            {
                if ((this._GGLX != value))
                {
                    this.SendPropertyChanging();
                    this._GGLX = value;
                    this.SendPropertyChanged("GGLX");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLWSLB", DbType="VarChar(100)")]
        public string FLWSLB
        {
            get
            {
                return this._FLWSLB;
            }
            set
            {
                if ((this._FLWSLB != value))
                {
                    this.SendPropertyChanging();
                    this._FLWSLB = value;
                    this.SendPropertyChanged("FLWSLB");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WH", DbType="VarChar(100)")]
        public string WH
        {
            get
            {
                return this._WH;
            }
            set
            {
                if ((this._WH != value))
                {
                    this.SendPropertyChanging();
                    this._WH = value;
                    this.SendPropertyChanged("WH");
                }
            }
        }
        
        /// <summary>
        /// Two nulls compare equal and raise nothing, a null against a date counts as a change, and
        /// two dates compare by value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SLSJ", DbType="DateTime")]
        public System.Nullable<System.DateTime> SLSJ
        {
            get
            {
                return this._SLSJ;
            }
            set
            {
                // DateTime equality ignores Kind and compares ticks, so replacing a stored time
                // with the same instant in a different Kind raises no events.
                if ((this._SLSJ != value))
                {
                    this.SendPropertyChanging();
                    this._SLSJ = value;
                    this.SendPropertyChanged("SLSJ");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BJSJ", DbType="DateTime")]
        public System.Nullable<System.DateTime> BJSJ
        {
            get
            {
                return this._BJSJ;
            }
            set
            {
                if ((this._BJSJ != value))
                {
                    this.SendPropertyChanging();
                    this._BJSJ = value;
                    this.SendPropertyChanged("BJSJ");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLZT", DbType="Char(1)")]
        public System.Nullable<char> CLZT
        {
            get
            {
                return this._CLZT;
            }
            set
            {
                // For char? the lifted != makes null over null a no-op, while any character over
                // null, or null over a character, raises both events.
                if ((this._CLZT != value))
                {
                    this.SendPropertyChanging();
                    this._CLZT = value;
                    this.SendPropertyChanged("CLZT");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLJG", DbType="Char(1)")]
        public System.Nullable<char> CLJG
        {
            get
            {
                return this._CLJG;
            }
            set
            {
                if ((this._CLJG != value))
                {
                    this.SendPropertyChanging();
                    this._CLJG = value;
                    this.SendPropertyChanged("CLJG");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSDSheng", DbType="VarChar(12)")]
        public string SSDSheng
        {
            get
            {
                return this._SSDSheng;
            }
            set
            {
                if ((this._SSDSheng != value))
                {
                    this.SendPropertyChanging();
                    this._SSDSheng = value;
                    this.SendPropertyChanged("SSDSheng");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSDShi", DbType="VarChar(12)")]
        public string SSDShi
        {
            get
            {
                return this._SSDShi;
            }
            set
            {
                if ((this._SSDShi != value))
                {
                    this.SendPropertyChanging();
                    this._SSDShi = value;
                    this.SendPropertyChanged("SSDShi");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSDQu", DbType="VarChar(12)")]
        public string SSDQu
        {
            get
            {
                return this._SSDQu;
            }
            set
            {
                if ((this._SSDQu != value))
                {
                    this.SendPropertyChanging();
                    this._SSDQu = value;
                    this.SendPropertyChanged("SSDQu");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GGGXDW", DbType="VarChar(32)")]
        public string GGGXDW
        {
            get
            {
                return this._GGGXDW;
            }
            set
            {
                if ((this._GGGXDW != value))
                {
                    this.SendPropertyChanging();
                    this._GGGXDW = value;
                    this.SendPropertyChanged("GGGXDW");
                }
            }
        }

        
        /// <summary>
        /// Nullable Int, so null and 0 are distinct states, unlike PLCS, which cannot be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GGCS", DbType="Int")]
        public System.Nullable<int> GGCS
        {
            get
            {
                return this._GGCS;
            }
            set
            {
                if ((this._GGCS != value))
                {
                    this.SendPropertyChanging();
                    this._GGCS = value;
                    this.SendPropertyChanged("GGCS");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GGZT", DbType="Char(1)")]
        public System.Nullable<char> GGZT
        {
            get
            {
                return this._GGZT;
            }
            set
            {
                if ((this._GGZT != value))
                {
                    this.SendPropertyChanging();
                    this._GGZT = value;
                    this.SendPropertyChanged("GGZT");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Char(1)")]
        public System.Nullable<char> Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }

        
        /// <summary>
        /// Int NOT NULL on a non-nullable int means the class can never send NULL for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PLCS", DbType="Int NOT NULL")]
        public int PLCS
        {
            get
            {
                return this._PLCS;
            }
            set
            {
                // On a new instance, assigning 0 is silent because the field already defaults to
                // 0.
                if ((this._PLCS != value))
                {
                    this.SendPropertyChanging();
                    this._PLCS = value;
                    this.SendPropertyChanged("PLCS");
                }
            }
        }

        
        /// <summary>
        /// Shares ID's fixed Char(32) width, so values read back may carry trailing spaces, and
        /// assigning the same text without them is treated as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlwsID", DbType="Char(32)")]
        public string FlwsID
        {
            get
            {
                return this._FlwsID;
            }
            set
            {
                if ((this._FlwsID != value))
                {
                    this.SendPropertyChanging();
                    this._FlwsID = value;
                    this.SendPropertyChanged("FlwsID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilePath", DbType="VarChar(200)")]
        public string FilePath
        {
            get
            {
                return this._FilePath;
            }
            set
            {
                if ((this._FilePath != value))
                {
                    this.SendPropertyChanging();
                    this._FilePath = value;
                    this.SendPropertyChanged("FilePath");
                }
            }
        }

        
        /// <summary>
        /// The widest text column here at 500 characters; like every other column, its size is not
        /// enforced in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JBR", DbType="VarChar(500)")]
        public string JBR
        {
            get
            {
                return this._JBR;
            }
            set
            {
                if ((this._JBR != value))
                {
                    this.SendPropertyChanging();
                    this._JBR = value;
                    this.SendPropertyChanged("JBR");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JBRAcc", DbType="VarChar(200)")]
        public string JBRAcc
        {
            get
            {
                return this._JBRAcc;
            }
            set
            {
                if ((this._JBRAcc != value))
                {
                    this.SendPropertyChanging();
                    this._JBRAcc = value;
                    this.SendPropertyChanged("JBRAcc");
                }
            }
        }

        /// <summary>
        /// Uses spaced named arguments but maps like the other Char(1) columns, to one character or
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ISFSWS", DbType = "Char(1)")]
        public System.Nullable<char> ISFSWS
        {
            get
            {
                return this._ISFSWS;
            }
            set
            {
                if ((this._ISFSWS != value))
                {
                    this.SendPropertyChanging();
                    this._ISFSWS = value;
                    this.SendPropertyChanged("ISFSWS");
                }
            }
        }
        
        /// <summary>
        /// Through INotifyPropertyChanging, LINQ to SQL can defer copying an attached entity's
        /// original values until this first fires, rather than keeping a copy of every loaded row.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Fires after each effective write, carrying the property name so bound views can refresh
        /// only the affected member.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Invokes any subscribers synchronously with the shared empty-name args, and is protected
        /// virtual so a subclass can hook every pre-change notice in one place.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new args on each call because each call carries a different property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
