/*
 * Maps rows of the dbo.T_About_Units table to objects for LINQ to SQL, with one property per
 * column backed by a private field. Each setter compares the new value with the stored one and,
 * only when they differ, raises PropertyChanging before writing the field and PropertyChanged with
 * the property name after it. These events let a DataContext that tracks the entity learn that it
 * was modified, and let data-bound listeners refresh. The ID key is generated by the database on
 * insert rather than supplied by callers.
 */
namespace Model
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// The Name must match the database table exactly, because LINQ to SQL builds its SQL from this
    /// attribute and the Column attributes below.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.T_About_Units")]
	public class T_About_Units : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging notification; the empty name means
		/// "some property is changing", so listeners cannot tell which one from these args.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _beiAn_No;
		
		private string _unit_type;
		
		private string _unit_name;
		
		private string _unit_level;
		
		private string _unit_principal;
		
		private string _unit_linkMan;
		
		private string _unit_Tel;
		
		private string _unit_prep_Field1;
		
		private string _unit_prep_Field2;
		
		private string _unit_prep_Field3;
		
		private string _unit_prep_Field4;
		
		private string _unit_prep_Field5;

    /// <summary>
    /// Raised before a field changes so a tracking DataContext can save the original values before
    /// they are overwritten.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
				
		public T_About_Units()
		{
		}
		
		/// <summary>
		/// IsDbGenerated means the database assigns the value, so ID is not sent in the INSERT;
		/// AutoSync.OnInsert reads the generated value back into _ID after the insert is submitted.
		/// Until then a new entity's ID stays 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// String and int comparison is by value, so assigning the same value again raises
				// no events and does not mark the entity dirty. For strings, null and "" count as
				// different, so setting "" over a null value still raises both events.
				if ((this._ID != value))
				{
					// Changing must fire while the old value is still in the field, and Changed
					// only after the write; reversing these would make listeners see the wrong
					// value at each stage.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_beiAn_No", DbType="VarChar(50)")]
		public string beiAn_No
		{
			get
			{
				return this._beiAn_No;
			}
			set
			{
				if ((this._beiAn_No != value))
				{
					this.SendPropertyChanging();
					this._beiAn_No = value;
					this.SendPropertyChanged("beiAn_No");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_type", DbType="VarChar(50)")]
		public string unit_type
		{
			get
			{
				return this._unit_type;
			}
			set
			{
				if ((this._unit_type != value))
				{
					this.SendPropertyChanging();
					this._unit_type = value;
					this.SendPropertyChanged("unit_type");
				}
			}
		}
		
		/// <summary>
		/// The VarChar(200) length is not checked here; a longer string is only rejected when the
		/// database receives it on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_name", DbType="VarChar(200)")]
		public string unit_name
		{
			get
			{
				return this._unit_name;
			}
			set
			{
				if ((this._unit_name != value))
				{
					this.SendPropertyChanging();
					this._unit_name = value;
					this.SendPropertyChanged("unit_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_level", DbType="VarChar(50)")]
		public string unit_level
		{
			get
			{
				return this._unit_level;
			}
			set
			{
				if ((this._unit_level != value))
				{
					this.SendPropertyChanging();
					this._unit_level = value;
					this.SendPropertyChanged("unit_level");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_principal", DbType="VarChar(50)")]
		public string unit_principal
		{
			get
			{
				return this._unit_principal;
			}
			set
			{
				if ((this._unit_principal != value))
				{
					this.SendPropertyChanging();
					this._unit_principal = value;
					this.SendPropertyChanged("unit_principal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_linkMan", DbType="VarChar(50)")]
		public string unit_linkMan
		{
			get
			{
				return this._unit_linkMan;
			}
			set
			{
				if ((this._unit_linkMan != value))
				{
					this.SendPropertyChanging();
					this._unit_linkMan = value;
					this.SendPropertyChanged("unit_linkMan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_Tel", DbType="VarChar(50)")]
		public string unit_Tel
		{
			get
			{
				return this._unit_Tel;
			}
			set
			{
				if ((this._unit_Tel != value))
				{
					this.SendPropertyChanging();
					this._unit_Tel = value;
					this.SendPropertyChanged("unit_Tel");
				}
			}
		}
		
		/// <summary>
		/// The five numbered prep fields share the same VarChar(200) mapping and setter pattern,
		/// differing only in column and name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_prep_Field1", DbType="VarChar(200)")]
		public string unit_prep_Field1
		{
			get
			{
				return this._unit_prep_Field1;
			}
			set
			{
				if ((this._unit_prep_Field1 != value))
				{
					this.SendPropertyChanging();
					this._unit_prep_Field1 = value;
					this.SendPropertyChanged("unit_prep_Field1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_prep_Field2", DbType="VarChar(200)")]
		public string unit_prep_Field2
		{
			get
			{
				return this._unit_prep_Field2;
			}
			set
			{
				if ((this._unit_prep_Field2 != value))
				{
					this.SendPropertyChanging();
					this._unit_prep_Field2 = value;
					this.SendPropertyChanged("unit_prep_Field2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_prep_Field3", DbType="VarChar(200)")]
		public string unit_prep_Field3
		{
			get
			{
				return this._unit_prep_Field3;
			}
			set
			{
				if ((this._unit_prep_Field3 != value))
				{
					this.SendPropertyChanging();
					this._unit_prep_Field3 = value;
					this.SendPropertyChanged("unit_prep_Field3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_prep_Field4", DbType="VarChar(200)")]
		public string unit_prep_Field4
		{
			get
			{
				return this._unit_prep_Field4;
			}
			set
			{
				if ((this._unit_prep_Field4 != value))
				{
					this.SendPropertyChanging();
					this._unit_prep_Field4 = value;
					this.SendPropertyChanged("unit_prep_Field4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit_prep_Field5", DbType="VarChar(200)")]
		public string unit_prep_Field5
		{
			get
			{
				return this._unit_prep_Field5;
			}
			set
			{
				if ((this._unit_prep_Field5 != value))
				{
					this.SendPropertyChanging();
					this._unit_prep_Field5 = value;
					this.SendPropertyChanged("unit_prep_Field5");
				}
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add behaviour; the null check skips raising when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built on each call because, unlike the changing event, it carries
		/// the specific property name.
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
