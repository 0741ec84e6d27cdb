/*
 * Maps each row of the dbo.XFJD_FLWSB_BAXTJH_GGXX table to a LINQ to SQL entity, with each public
 * property bound to a column through ColumnAttribute and backed by the private field named in
 * Storage. Every setter follows one path: it compares the new value with the stored field, and
 * only when they differ does it raise PropertyChanging, write the field, and then raise
 * PropertyChanged with the property's name. A change tracker listening to PropertyChanging can
 * record old values before the first edit. No validation happens here, so column lengths and NOT
 * NULL rules apply only when the row reaches the database.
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
    /// The Name binds the class to this table in the dbo schema, and LINQ to SQL uses it when it
    /// builds queries and insert, update and delete statements for instances.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.XFJD_FLWSB_BAXTJH_GGXX")]
    public class XFJD_FLWSB_BAXTJH_GGXX : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A single shared args object with an empty property name is reused for every
        /// PropertyChanging raise, so edits allocate nothing for it, but a listener cannot tell
        /// from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// The Storage setting on ID points LINQ to SQL at this field, so rows read from the
        /// database are written straight into it without passing through the setter or raising
        /// events.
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
        /// Nullable so that a NULL datetime column comes back as null rather than
        /// DateTime.MinValue, which lies outside the range the SQL Server datetime type can hold.
        /// </summary>
        private System.Nullable<System.DateTime> _SLSJ;
        
        private System.Nullable<System.DateTime> _BJSJ;
        
        /// <summary>
        /// Char(1) columns map to char? so each holds one character or null, and an unset value
        /// stays null instead of the '\0' default of char.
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
        /// A plain int because its column is NOT NULL; a new instance starts at 0, and that 0 is
        /// what gets inserted unless something assigns another value.
        /// </summary>
        private int _PLCS;
        
        private string _FlwsID;

        private string _FilePath;

        private string _JBR;

        private string _JBRAcc;

        private System.Nullable<char> _ISFSWS;

        /// <summary>
        /// Leaves every field at its default: strings and nullable fields are null and PLCS is 0.
        /// ID therefore starts null even though its column forbids NULL, so it must be set before
        /// an insert.
        /// </summary>
        public XFJD_FLWSB_BAXTJH_GGXX()
        {
        }


        /// <summary>
        /// ID is the primary key LINQ to SQL uses to track object identity and to find the row in
        /// updates and deletes, and CanBeNull=false matches the NOT NULL column.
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
                // String != compares by value, so assigning an equal string does nothing. Because
                // Char(32) is fixed-length, SQL Server returns a 10-character key padded with 22
                // trailing spaces, and assigning the unpadded 10-character text then counts as a
                // change and raises both events.
                if ((this._ID != value))
                {
                    // Raised before the write so that a change tracker can still capture the old
                    // value. If it were moved after the assignment, the original would already be
                    // gone.
                    this.SendPropertyChanging();
                    // Sitting between the two raises means Changing handlers see the old value and
                    // Changed handlers see the new one.
                    this._ID = value;
                    // The literal must match the property name exactly, or listeners filtering on
                    // the name will miss this change after a rename.
                    this.SendPropertyChanged("ID");
                }
            }
        }


        
        /// <summary>
        /// No CanBeNull is given, so LINQ to SQL treats this string column as nullable, and nothing
        /// in the setter enforces the 50-character size.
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
        /// A value longer than 200 characters is stored and raises events like any other, because
        /// the column size only applies when the row is written.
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
        /// Only two characters fit this column; a three-character string is still accepted in
        /// memory and raises change events, and the limit only applies at the database.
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
        /// The lifted != on DateTime? treats null to null as no change, treats null to a date or a
        /// date to null as a change, and compares two dates by value.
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
                // DateTime equality compares ticks only, so assigning a value that differs from
                // the stored one only in Kind raises no events and is not marked as changed.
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

        
        /// <summary>
        /// Assigning 'A' over null raises both events, while assigning null over null raises none,
        /// because lifted != between two nulls is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLZT", DbType="Char(1)")]
        public System.Nullable<char> CLZT
        {
            get
            {
                return this._CLZT;
            }
            set
            {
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
        /// Unlike PLCS, this Int column allows NULL, so null here means no value is stored, which
        /// is distinct from 0.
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
        /// DbType Int NOT NULL matches the non-nullable int, so this class can never write NULL to
        /// the column.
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
                // Assigning 0 to a fresh instance raises no events, since the field already holds
                // 0 and != returns false.
                if ((this._PLCS != value))
                {
                    this.SendPropertyChanging();
                    this._PLCS = value;
                    this.SendPropertyChanged("PLCS");
                }
            }
        }

        
        /// <summary>
        /// This has the same fixed Char(32) width as ID, so the trailing-space padding on values
        /// read back affects comparisons here as well.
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
        /// At 500 characters this is the widest text column of the entity; as with the others, the
        /// setter stores any length and leaves the size check to the database.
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
        /// Written with spaced named arguments, but it maps in the same way as the other Char(1)
        /// columns: one character or null.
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
        /// Implementing INotifyPropertyChanging lets LINQ to SQL copy an attached entity's original
        /// values only when this first fires for it, instead of keeping a copy of every row it
        /// loads.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after each real write, carrying the property name; with no subscribers the only
        /// cost is the null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Invokes subscribers synchronously with the shared empty-name args. Being protected
        /// virtual, it gives a derived type one place to intercept every pre-change notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates fresh PropertyChangedEventArgs on every raise because each call carries a
        /// different property name, unlike the shared changing args.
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
