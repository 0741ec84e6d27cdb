namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.T_Project_Main_Content_Info")]
	public class T_Project_Main_Content_Info : object, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _beiAn_No;
		
		private string _summary_type_name;
		
		private System.Nullable<int> _summary_type_value;
		
		private string _item_type_name;
		
		private System.Nullable<int> _item_type_value;
		
		private string _item_position;
		
		private string _item_material;
		
		private string _item_fireLevel;
		
		private System.Nullable<int> _item_array_order;
		
		private System.Nullable<int> _item_array_mode;
		
		private string _prep_field5;
		
		private string _prep_field1;
		
		private string _prep_field2;
		
		private string _prep_field3;
		
		private string _prep_field4;
		
    	public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public T_Project_Main_Content_Info()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_summary_type_name", DbType="VarChar(50)")]
		public string summary_type_name
		{
			get
			{
				return this._summary_type_name;
			}
			set
			{
				if ((this._summary_type_name != value))
				{
					this.SendPropertyChanging();
					this._summary_type_name = value;
					this.SendPropertyChanged("summary_type_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_summary_type_value", DbType="Int")]
		public System.Nullable<int> summary_type_value
		{
			get
			{
				return this._summary_type_value;
			}
			set
			{
				if ((this._summary_type_value != value))
				{
					this.SendPropertyChanging();
					this._summary_type_value = value;
					this.SendPropertyChanged("summary_type_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_type_name", DbType="VarChar(50)")]
		public string item_type_name
		{
			get
			{
				return this._item_type_name;
			}
			set
			{
				if ((this._item_type_name != value))
				{
					this.SendPropertyChanging();
					this._item_type_name = value;
					this.SendPropertyChanged("item_type_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_type_value", DbType="Int")]
		public System.Nullable<int> item_type_value
		{
			get
			{
				return this._item_type_value;
			}
			set
			{
				if ((this._item_type_value != value))
				{
					this.SendPropertyChanging();
					this._item_type_value = value;
					this.SendPropertyChanged("item_type_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_position", DbType="VarChar(200)")]
		public string item_position
		{
			get
			{
				return this._item_position;
			}
			set
			{
				if ((this._item_position != value))
				{
					this.SendPropertyChanging();
					this._item_position = value;
					this.SendPropertyChanged("item_position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_material", DbType="VarChar(200)")]
		public string item_material
		{
			get
			{
				return this._item_material;
			}
			set
			{
				if ((this._item_material != value))
				{
					this.SendPropertyChanging();
					this._item_material = value;
					this.SendPropertyChanged("item_material");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_fireLevel", DbType="VarChar(50)")]
		public string item_fireLevel
		{
			get
			{
				return this._item_fireLevel;
			}
			set
			{
				if ((this._item_fireLevel != value))
				{
					this.SendPropertyChanging();
					this._item_fireLevel = value;
					this.SendPropertyChanged("item_fireLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_array_order", DbType="Int")]
		public System.Nullable<int> item_array_order
		{
			get
			{
				return this._item_array_order;
			}
			set
			{
				if ((this._item_array_order != value))
				{
					this.SendPropertyChanging();
					this._item_array_order = value;
					this.SendPropertyChanged("item_array_order");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item_array_mode", DbType="Int")]
		public System.Nullable<int> item_array_mode
		{
			get
			{
				return this._item_array_mode;
			}
			set
			{
				if ((this._item_array_mode != value))
				{
					this.SendPropertyChanging();
					this._item_array_mode = value;
					this.SendPropertyChanged("item_array_mode");
				}
			}
		}
		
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
		
	    protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
