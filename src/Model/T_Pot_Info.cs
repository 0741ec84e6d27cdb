/*
 * Maps each row of the dbo.T_Pot_Info table to one object for LINQ to SQL, with an identity key, a
 * few text columns and many nullable SmallInt columns. Every public property is backed by a
 * private field named in the Storage setting of its Column attribute, so the runtime can fill
 * fields directly when it loads rows, and no change events fire during loading. Each setter
 * compares the new value with the stored one and acts only on a real change: it raises
 * PropertyChanging, assigns the field, then raises PropertyChanged with the property name. That
 * order lets a change tracker see the object before the old value is overwritten, and lets bound
 * views refresh afterwards.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq.Expressions;

namespace Model
{
	/// <summary>
	/// The Table attribute binds the class to dbo.T_Pot_Info, so DataContext queries, inserts and
	/// updates for this type use that table, and each property marked with a Column attribute
	/// becomes one column in the generated SQL.
	/// </summary>
	[Table(Name="dbo.T_Pot_Info")]
	public class T_Pot_Info : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every setter, so no object is
		/// allocated before each change; a listener cannot learn from it which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert is submitted and the database assigns the
		/// identity value.
		/// </summary>
		private int _ID;
		
		private string _Beian_No;
		
		private string _Position;
		
		private string _Material_Name;
		
		/// <summary>
		/// Every SmallInt column is held as a nullable short, so a database NULL reads back as null
		/// rather than 0, and stored values must fit the range -32768 to 32767.
		/// </summary>
		private System.Nullable<short> _Type_InnerTop;
		
		private System.Nullable<short> _Type_Water;
		
		private System.Nullable<short> _Type_Top;
		
		private System.Nullable<short> _Type_Ball;
		
		private System.Nullable<short> _Type_Vaulted;
		
		private System.Nullable<short> _Type_Horizontal;
		
		private System.Nullable<short> _Type_Others;
		
		private System.Nullable<short> _Sort_KeRan_Liquid;
		
		private System.Nullable<short> _Sort_YiRan_Liquid;
		
		private System.Nullable<short> _Sort_KeRan_Gas;
		
		private System.Nullable<short> _Sort_ZhuRan_Gas;
		
		private System.Nullable<short> _Sort_BuRan_Gas;
		
		private System.Nullable<short> _Sort_Other;
		
		private string _Danger_Type;
		
		private System.Nullable<short> _Material_Steel;
		
		private System.Nullable<short> _Material_Quan;
		
		private System.Nullable<short> _Material_Silicon;
		
		private System.Nullable<short> _Material_Other;
		
		private System.Nullable<short> _Temperature_low;
		
		private System.Nullable<short> _Temperature_common;
		
		private System.Nullable<short> _Form_Overground;
		
		private System.Nullable<short> _Form_MidUnderground;
		
		private System.Nullable<short> _Form_Underground;
		
		private System.Nullable<short> _Press_High;
		
		private System.Nullable<short> _Press_Middle;
		
		private System.Nullable<short> _Press_Low;
		
		/// <summary>
		/// Like the other text fields, these start as null and stay null until a value is set or
		/// loaded; a null here is written back as a database NULL.
		/// </summary>
		private string _prep_field1;
		
		private string _prep_field2;
		
		private string _prep_field3;
		
		private string _prep_field4;
		
		private string _prep_field5;

		/// <summary>
		/// Raised before a field is overwritten, always with the shared empty-name arguments. LINQ
		/// to SQL listens for this to record original values; a class that lacks this interface
		/// makes it keep a copy of every tracked object instead.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds its new value, with that property's own name, so data
		/// binding can refresh just that member.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to build objects from query results. A new
		/// object has ID 0 and every other property null.
		/// </summary>
		public T_Pot_Info()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps ID out of the values written on insert, and AutoSync.OnInsert copies
		/// the identity that the database generates back into _ID once the insert is submitted.
		/// IsPrimaryKey makes ID the key that updates and deletes use to find the row.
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
				// Assigning the value ID already holds raises no events and leaves the object
				// unchanged, so setting it again to its current value does not mark the object as
				// modified.
				if ((this._ID != value))
				{
					// PropertyChanging must come before the assignment so that a listener still
					// sees the old value, and PropertyChanged must come after it so that a
					// listener reading the property gets the new one.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// The column allows at most 50 characters, which is narrower than the other text columns.
		/// The setter does not check the length, so a longer string is accepted here and only meets
		/// the column limit when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beian_No", DbType = "VarChar(50)")]
		public string Beian_No
		{
			get
			{
				return this._Beian_No;
			}
			set
			{
				// String != compares contents, not references: assigning a different string
				// instance with the same characters raises nothing, while changing from null to an
				// empty string does count as a change.
				if ((this._Beian_No != value))
				{
					this.SendPropertyChanging();
					this._Beian_No = value;
					this.SendPropertyChanged("Beian_No");
				}
			}
		}
		
		/// <summary>
		/// Varchar is a non-Unicode SQL Server type, so text is stored in the column's code page,
		/// and the property does not enforce the 200-character limit either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="VarChar(200)")]
		public string Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Material_Name", DbType="VarChar(200)")]
		public string Material_Name
		{
			get
			{
				return this._Material_Name;
			}
			set
			{
				if ((this._Material_Name != value))
				{
					this.SendPropertyChanging();
					this._Material_Name = value;
					this.SendPropertyChanged("Material_Name");
				}
			}
		}
		
		/// <summary>
		/// DbType declares SmallInt with no NOT NULL, which is why the property type is nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_InnerTop", DbType="SmallInt")]
		public System.Nullable<short> Type_InnerTop
		{
			get
			{
				return this._Type_InnerTop;
			}
			set
			{
				// The lifted != on nullable shorts treats two nulls as equal and null versus any
				// number as different. For example, if _Type_InnerTop is null and value is 1, null
				// != 1 is true and both events fire; if both are null, nothing fires.
				if ((this._Type_InnerTop != value))
				{
					this.SendPropertyChanging();
					this._Type_InnerTop = value;
					this.SendPropertyChanged("Type_InnerTop");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Water", DbType="SmallInt")]
		public System.Nullable<short> Type_Water
		{
			get
			{
				return this._Type_Water;
			}
			set
			{
				if ((this._Type_Water != value))
				{
					this.SendPropertyChanging();
					this._Type_Water = value;
					this.SendPropertyChanged("Type_Water");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Top", DbType="SmallInt")]
		public System.Nullable<short> Type_Top
		{
			get
			{
				return this._Type_Top;
			}
			set
			{
				if ((this._Type_Top != value))
				{
					this.SendPropertyChanging();
					this._Type_Top = value;
					this.SendPropertyChanged("Type_Top");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Ball", DbType="SmallInt")]
		public System.Nullable<short> Type_Ball
		{
			get
			{
				return this._Type_Ball;
			}
			set
			{
				if ((this._Type_Ball != value))
				{
					this.SendPropertyChanging();
					this._Type_Ball = value;
					this.SendPropertyChanged("Type_Ball");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Vaulted", DbType="SmallInt")]
		public System.Nullable<short> Type_Vaulted
		{
			get
			{
				return this._Type_Vaulted;
			}
			set
			{
				if ((this._Type_Vaulted != value))
				{
					this.SendPropertyChanging();
					this._Type_Vaulted = value;
					this.SendPropertyChanged("Type_Vaulted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Horizontal", DbType="SmallInt")]
		public System.Nullable<short> Type_Horizontal
		{
			get
			{
				return this._Type_Horizontal;
			}
			set
			{
				if ((this._Type_Horizontal != value))
				{
					this.SendPropertyChanging();
					this._Type_Horizontal = value;
					this.SendPropertyChanged("Type_Horizontal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type_Others", DbType="SmallInt")]
		public System.Nullable<short> Type_Others
		{
			get
			{
				return this._Type_Others;
			}
			set
			{
				if ((this._Type_Others != value))
				{
					this.SendPropertyChanging();
					this._Type_Others = value;
					this.SendPropertyChanged("Type_Others");
				}
			}
		}
		
		/// <summary>
		/// Like the other SmallInt columns, this property accepts any short value or null, and it
		/// raises the same event pair on change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_KeRan_Liquid", DbType="SmallInt")]
		public System.Nullable<short> Sort_KeRan_Liquid
		{
			get
			{
				return this._Sort_KeRan_Liquid;
			}
			set
			{
				if ((this._Sort_KeRan_Liquid != value))
				{
					this.SendPropertyChanging();
					this._Sort_KeRan_Liquid = value;
					this.SendPropertyChanged("Sort_KeRan_Liquid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_YiRan_Liquid", DbType="SmallInt")]
		public System.Nullable<short> Sort_YiRan_Liquid
		{
			get
			{
				return this._Sort_YiRan_Liquid;
			}
			set
			{
				if ((this._Sort_YiRan_Liquid != value))
				{
					this.SendPropertyChanging();
					this._Sort_YiRan_Liquid = value;
					this.SendPropertyChanged("Sort_YiRan_Liquid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_KeRan_Gas", DbType="SmallInt")]
		public System.Nullable<short> Sort_KeRan_Gas
		{
			get
			{
				return this._Sort_KeRan_Gas;
			}
			set
			{
				if ((this._Sort_KeRan_Gas != value))
				{
					this.SendPropertyChanging();
					this._Sort_KeRan_Gas = value;
					this.SendPropertyChanged("Sort_KeRan_Gas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_ZhuRan_Gas", DbType="SmallInt")]
		public System.Nullable<short> Sort_ZhuRan_Gas
		{
			get
			{
				return this._Sort_ZhuRan_Gas;
			}
			set
			{
				if ((this._Sort_ZhuRan_Gas != value))
				{
					this.SendPropertyChanging();
					this._Sort_ZhuRan_Gas = value;
					this.SendPropertyChanged("Sort_ZhuRan_Gas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_BuRan_Gas", DbType="SmallInt")]
		public System.Nullable<short> Sort_BuRan_Gas
		{
			get
			{
				return this._Sort_BuRan_Gas;
			}
			set
			{
				if ((this._Sort_BuRan_Gas != value))
				{
					this.SendPropertyChanging();
					this._Sort_BuRan_Gas = value;
					this.SendPropertyChanged("Sort_BuRan_Gas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort_Other", DbType="SmallInt")]
		public System.Nullable<short> Sort_Other
		{
			get
			{
				return this._Sort_Other;
			}
			set
			{
				if ((this._Sort_Other != value))
				{
					this.SendPropertyChanging();
					this._Sort_Other = value;
					this.SendPropertyChanged("Sort_Other");
				}
			}
		}
		
		/// <summary>
		/// Danger_Type is a free-text varchar column, unlike the SmallInt columns around it; no
		/// check is made on the text assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Danger_Type", DbType="VarChar(200)")]
		public string Danger_Type
		{
			get
			{
				return this._Danger_Type;
			}
			set
			{
				if ((this._Danger_Type != value))
				{
					this.SendPropertyChanging();
					this._Danger_Type = value;
					this.SendPropertyChanged("Danger_Type");
				}
			}
		}
		
		/// <summary>
		/// Storage names the private field, so rows loaded from the database skip this setter and
		/// raise no events; only assignments made through code do.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Material_Steel", DbType="SmallInt")]
		public System.Nullable<short> Material_Steel
		{
			get
			{
				return this._Material_Steel;
			}
			set
			{
				if ((this._Material_Steel != value))
				{
					this.SendPropertyChanging();
					this._Material_Steel = value;
					this.SendPropertyChanged("Material_Steel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Material_Quan", DbType="SmallInt")]
		public System.Nullable<short> Material_Quan
		{
			get
			{
				return this._Material_Quan;
			}
			set
			{
				if ((this._Material_Quan != value))
				{
					this.SendPropertyChanging();
					this._Material_Quan = value;
					this.SendPropertyChanged("Material_Quan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Material_Silicon", DbType="SmallInt")]
		public System.Nullable<short> Material_Silicon
		{
			get
			{
				return this._Material_Silicon;
			}
			set
			{
				if ((this._Material_Silicon != value))
				{
					this.SendPropertyChanging();
					this._Material_Silicon = value;
					this.SendPropertyChanged("Material_Silicon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Material_Other", DbType="SmallInt")]
		public System.Nullable<short> Material_Other
		{
			get
			{
				return this._Material_Other;
			}
			set
			{
				if ((this._Material_Other != value))
				{
					this.SendPropertyChanging();
					this._Material_Other = value;
					this.SendPropertyChanged("Material_Other");
				}
			}
		}
		
		/// <summary>
		/// The column name in the Storage setting is matched to the field name exactly, so renaming
		/// the field without updating the attribute would break the mapping at runtime, not at
		/// compile time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperature_low", DbType="SmallInt")]
		public System.Nullable<short> Temperature_low
		{
			get
			{
				return this._Temperature_low;
			}
			set
			{
				if ((this._Temperature_low != value))
				{
					this.SendPropertyChanging();
					this._Temperature_low = value;
					this.SendPropertyChanged("Temperature_low");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperature_common", DbType="SmallInt")]
		public System.Nullable<short> Temperature_common
		{
			get
			{
				return this._Temperature_common;
			}
			set
			{
				if ((this._Temperature_common != value))
				{
					this.SendPropertyChanging();
					this._Temperature_common = value;
					this.SendPropertyChanged("Temperature_common");
				}
			}
		}
		
		/// <summary>
		/// Setting this back to the value it held when loaded still raises both events, since the
		/// setter only compares against the current value, not the original.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form_Overground", DbType="SmallInt")]
		public System.Nullable<short> Form_Overground
		{
			get
			{
				return this._Form_Overground;
			}
			set
			{
				if ((this._Form_Overground != value))
				{
					this.SendPropertyChanging();
					this._Form_Overground = value;
					this.SendPropertyChanged("Form_Overground");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form_MidUnderground", DbType="SmallInt")]
		public System.Nullable<short> Form_MidUnderground
		{
			get
			{
				return this._Form_MidUnderground;
			}
			set
			{
				if ((this._Form_MidUnderground != value))
				{
					this.SendPropertyChanging();
					this._Form_MidUnderground = value;
					this.SendPropertyChanged("Form_MidUnderground");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form_Underground", DbType="SmallInt")]
		public System.Nullable<short> Form_Underground
		{
			get
			{
				return this._Form_Underground;
			}
			set
			{
				if ((this._Form_Underground != value))
				{
					this.SendPropertyChanging();
					this._Form_Underground = value;
					this.SendPropertyChanged("Form_Underground");
				}
			}
		}
		
		/// <summary>
		/// The property name passed to SendPropertyChanged must match the property's own name
		/// exactly, because bound listeners use that string to decide which member to reread.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Press_High", DbType="SmallInt")]
		public System.Nullable<short> Press_High
		{
			get
			{
				return this._Press_High;
			}
			set
			{
				if ((this._Press_High != value))
				{
					this.SendPropertyChanging();
					this._Press_High = value;
					this.SendPropertyChanged("Press_High");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Press_Middle", DbType="SmallInt")]
		public System.Nullable<short> Press_Middle
		{
			get
			{
				return this._Press_Middle;
			}
			set
			{
				if ((this._Press_Middle != value))
				{
					this.SendPropertyChanging();
					this._Press_Middle = value;
					this.SendPropertyChanged("Press_Middle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Press_Low", DbType="SmallInt")]
		public System.Nullable<short> Press_Low
		{
			get
			{
				return this._Press_Low;
			}
			set
			{
				if ((this._Press_Low != value))
				{
					this.SendPropertyChanging();
					this._Press_Low = value;
					this.SendPropertyChanged("Press_Low");
				}
			}
		}
		
		/// <summary>
		/// Plain varchar(200) column whose contents this class never inspects; it is carried to and
		/// from the table unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prep_field1", DbType="VarChar(200)")]
		public string prep_field1
		{
			get
			{
				return this._prep_field1;
			}
			set
			{
				if ((this._prep_field1 != value))
				{
					this.SendPropertyChanging();
					this._prep_field1 = value;
					this.SendPropertyChanged("prep_field1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prep_field2", DbType="VarChar(200)")]
		public string prep_field2
		{
			get
			{
				return this._prep_field2;
			}
			set
			{
				if ((this._prep_field2 != value))
				{
					this.SendPropertyChanging();
					this._prep_field2 = value;
					this.SendPropertyChanged("prep_field2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prep_field3", DbType="VarChar(200)")]
		public string prep_field3
		{
			get
			{
				return this._prep_field3;
			}
			set
			{
				if ((this._prep_field3 != value))
				{
					this.SendPropertyChanging();
					this._prep_field3 = value;
					this.SendPropertyChanged("prep_field3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prep_field4", DbType="VarChar(200)")]
		public string prep_field4
		{
			get
			{
				return this._prep_field4;
			}
			set
			{
				if ((this._prep_field4 != value))
				{
					this.SendPropertyChanging();
					this._prep_field4 = value;
					this.SendPropertyChanged("prep_field4");
				}
			}
		}
		
		/// <summary>
		/// Last mapped column; its setter follows the same compare, notify, assign, notify order as
		/// all the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prep_field5", DbType="VarChar(200)")]
		public string prep_field5
		{
			get
			{
				return this._prep_field5;
			}
			set
			{
				if ((this._prep_field5 != value))
				{
					this.SendPropertyChanging();
					this._prep_field5 = value;
					this.SendPropertyChanged("prep_field5");
				}
			}
		}
		
		/// <summary>
		/// Protected and virtual, so a derived class can override it to add work before each
		/// change. Every setter calls it, always without the property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// When no handler is attached, the call is skipped, so on an object with no
				// listeners a change costs only the comparison and the assignment.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after its field assignment. A new arguments object carrying the
		/// property name is built on each call, unlike the shared object used before changes.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The argument is the literal name passed by the setter, so a listener receives,
				// for example, "Press_Low" after Press_Low changes.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
