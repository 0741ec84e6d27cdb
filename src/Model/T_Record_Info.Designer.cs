namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.T_Record_Info")]
	public class T_Record_Info : object, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Beian_No;
		
		private System.Nullable<int> _Beian_type;
		
		private string _Unit_Name;
		
		private string _Contact_Person;
		
		private string _Contact_Tel;
		
		private string _Project_name;

		private string _province;
		private string _city;
		private string _country;

		private string _Project_Addr;
		
		private string _ShiGongXuke_No;
		
		private string _UseProperty;
		
		private System.Nullable<System.DateTime> _ShiGongXuKe_Time;
		
		private string _Design_no;
		
		private System.Nullable<System.DateTime> _Finish_time;

        private string _monitorOrg;
		
		private string _Project_Desc;
		
		private string _ConstractUnit_Suggestions;
		
		private string _DesignUnit_Suggestions;
		
		private string _ContractorUnit_Suggestion;
		
		private string _EstablishmentUnit_Suggestion;
		
		private string _PrjectMonitorUnit_Suggestion;
		
		private string _EstablishmentCheckUnit_Suggestion;
		
		private string _Check_Flag;
		
		private System.Nullable<System.DateTime> _Beian_DateTime;
		
		private System.Nullable<System.DateTime> _Check_date;
		
		private string _validate_code;
		
		private System.Nullable<int> _group_ID;
		
		private string _group_code;
		
		private System.Nullable<int> _delete_flag;
		
		private string _prep_field1;
		
		private string _prep_field2;
		
		private string _prep_field3;
		
		private string _prep_field4;
		
		private string _prep_field5;
		
    	public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public T_Record_Info()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beian_No", DbType="VarChar(50)")]
		public string Beian_No
		{
			get
			{
				return this._Beian_No;
			}
			set
			{
				if ((this._Beian_No != value))
				{
					this.SendPropertyChanging();
					this._Beian_No = value;
					this.SendPropertyChanged("Beian_No");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beian_type", DbType="Int")]
		public System.Nullable<int> Beian_type
		{
			get
			{
				return this._Beian_type;
			}
			set
			{
				if ((this._Beian_type != value))
				{
					this.SendPropertyChanging();
					this._Beian_type = value;
					this.SendPropertyChanged("Beian_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Name", DbType="VarChar(100)")]
		public string Unit_Name
		{
			get
			{
				return this._Unit_Name;
			}
			set
			{
				if ((this._Unit_Name != value))
				{
					this.SendPropertyChanging();
					this._Unit_Name = value;
					this.SendPropertyChanged("Unit_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contact_Person", DbType="VarChar(50)")]
		public string Contact_Person
		{
			get
			{
				return this._Contact_Person;
			}
			set
			{
				if ((this._Contact_Person != value))
				{
					this.SendPropertyChanging();
					this._Contact_Person = value;
					this.SendPropertyChanged("Contact_Person");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contact_Tel", DbType="VarChar(20)")]
		public string Contact_Tel
		{
			get
			{
				return this._Contact_Tel;
			}
			set
			{
				if ((this._Contact_Tel != value))
				{
					this.SendPropertyChanging();
					this._Contact_Tel = value;
					this.SendPropertyChanged("Contact_Tel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Project_name", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string Project_name
		{
			get
			{
				return this._Project_name;
			}
			set
			{
				if ((this._Project_name != value))
				{
					this.SendPropertyChanging();
					this._Project_name = value;
					this.SendPropertyChanged("Project_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_province", DbType="VarChar(50)")]
		public string province
		{
			get
			{
				return this._province;
			}
			set
			{
				if ((this._province != value))
				{
					this.SendPropertyChanging();
					this._province = value;
					this.SendPropertyChanged("province");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_city", DbType="VarChar(50)")]
		public string city
		{
			get
			{
				return this._city;
			}
			set
			{
				if ((this._city != value))
				{
					this.SendPropertyChanging();
					this._city = value;
					this.SendPropertyChanged("city");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_country", DbType="VarChar(50)")]
		public string country
		{
			get
			{
				return this._country;
			}
			set
			{
				if ((this._country != value))
				{
					this.SendPropertyChanging();
					this._country = value;
					this.SendPropertyChanged("country");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Project_Addr", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string Project_Addr
		{
			get
			{
				return this._Project_Addr;
			}
			set
			{
				if ((this._Project_Addr != value))
				{
					this.SendPropertyChanging();
					this._Project_Addr = value;
					this.SendPropertyChanged("Project_Addr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiGongXuke_No", DbType="VarChar(50)")]
		public string ShiGongXuke_No
		{
			get
			{
				return this._ShiGongXuke_No;
			}
			set
			{
				if ((this._ShiGongXuke_No != value))
				{
					this.SendPropertyChanging();
					this._ShiGongXuke_No = value;
					this.SendPropertyChanged("ShiGongXuke_No");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseProperty", DbType="VarChar(200)")]
		public string UseProperty
		{
			get
			{
				return this._UseProperty;
			}
			set
			{
				if ((this._UseProperty != value))
				{
					this.SendPropertyChanging();
					this._UseProperty = value;
					this.SendPropertyChanged("UseProperty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiGongXuKe_Time", DbType="DateTime")]
		public System.Nullable<System.DateTime> ShiGongXuKe_Time
		{
			get
			{
				return this._ShiGongXuKe_Time;
			}
			set
			{
				if ((this._ShiGongXuKe_Time != value))
				{
					this.SendPropertyChanging();
					this._ShiGongXuKe_Time = value;
					this.SendPropertyChanged("ShiGongXuKe_Time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Design_no", DbType="VarChar(100)")]
		public string Design_no
		{
			get
			{
				return this._Design_no;
			}
			set
			{
				if ((this._Design_no != value))
				{
					this.SendPropertyChanging();
					this._Design_no = value;
					this.SendPropertyChanged("Design_no");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Finish_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> Finish_time
		{
			get
			{
				return this._Finish_time;
			}
			set
			{
				if ((this._Finish_time != value))
				{
					this.SendPropertyChanging();
					this._Finish_time = value;
					this.SendPropertyChanged("Finish_time");
				}
			}
		}
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_monitorOrg", DbType = "NVarChar(200)")]
        public string monitorOrg
        {
            get
            {
                return this._monitorOrg;
            }
            set
            {
                if ((this._monitorOrg != value))
                {
                    this.SendPropertyChanging();
                    this._monitorOrg = value;
                    this.SendPropertyChanged("monitorOrg");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Project_Desc", DbType="VarChar(800)")]
		public string Project_Desc
		{
			get
			{
				return this._Project_Desc;
			}
			set
			{
				if ((this._Project_Desc != value))
				{
					this.SendPropertyChanging();
					this._Project_Desc = value;
					this.SendPropertyChanged("Project_Desc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConstractUnit_Suggestions", DbType="VarChar(500)")]
		public string ConstractUnit_Suggestions
		{
			get
			{
				return this._ConstractUnit_Suggestions;
			}
			set
			{
				if ((this._ConstractUnit_Suggestions != value))
				{
					this.SendPropertyChanging();
					this._ConstractUnit_Suggestions = value;
					this.SendPropertyChanged("ConstractUnit_Suggestions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignUnit_Suggestions", DbType="VarChar(500)")]
		public string DesignUnit_Suggestions
		{
			get
			{
				return this._DesignUnit_Suggestions;
			}
			set
			{
				if ((this._DesignUnit_Suggestions != value))
				{
					this.SendPropertyChanging();
					this._DesignUnit_Suggestions = value;
					this.SendPropertyChanged("DesignUnit_Suggestions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractorUnit_Suggestion", DbType="VarChar(500)")]
		public string ContractorUnit_Suggestion
		{
			get
			{
				return this._ContractorUnit_Suggestion;
			}
			set
			{
				if ((this._ContractorUnit_Suggestion != value))
				{
					this.SendPropertyChanging();
					this._ContractorUnit_Suggestion = value;
					this.SendPropertyChanged("ContractorUnit_Suggestion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstablishmentUnit_Suggestion", DbType="VarChar(500)")]
		public string EstablishmentUnit_Suggestion
		{
			get
			{
				return this._EstablishmentUnit_Suggestion;
			}
			set
			{
				if ((this._EstablishmentUnit_Suggestion != value))
				{
					this.SendPropertyChanging();
					this._EstablishmentUnit_Suggestion = value;
					this.SendPropertyChanged("EstablishmentUnit_Suggestion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrjectMonitorUnit_Suggestion", DbType="VarChar(500)")]
		public string PrjectMonitorUnit_Suggestion
		{
			get
			{
				return this._PrjectMonitorUnit_Suggestion;
			}
			set
			{
				if ((this._PrjectMonitorUnit_Suggestion != value))
				{
					this.SendPropertyChanging();
					this._PrjectMonitorUnit_Suggestion = value;
					this.SendPropertyChanged("PrjectMonitorUnit_Suggestion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstablishmentCheckUnit_Suggestion", DbType="VarChar(800)")]
		public string EstablishmentCheckUnit_Suggestion
		{
			get
			{
				return this._EstablishmentCheckUnit_Suggestion;
			}
			set
			{
				if ((this._EstablishmentCheckUnit_Suggestion != value))
				{
					this.SendPropertyChanging();
					this._EstablishmentCheckUnit_Suggestion = value;
					this.SendPropertyChanged("EstablishmentCheckUnit_Suggestion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Flag", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string Check_Flag
		{
			get
			{
				return this._Check_Flag;
			}
			set
			{
				if ((this._Check_Flag != value))
				{
					this.SendPropertyChanging();
					this._Check_Flag = value;
					this.SendPropertyChanged("Check_Flag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beian_DateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> Beian_DateTime
		{
			get
			{
				return this._Beian_DateTime;
			}
			set
			{
				if ((this._Beian_DateTime != value))
				{
					this.SendPropertyChanging();
					this._Beian_DateTime = value;
					this.SendPropertyChanged("Beian_DateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Check_date
		{
			get
			{
				return this._Check_date;
			}
			set
			{
				if ((this._Check_date != value))
				{
					this.SendPropertyChanging();
					this._Check_date = value;
					this.SendPropertyChanged("Check_date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_validate_code", DbType="VarChar(10)")]
		public string validate_code
		{
			get
			{
				return this._validate_code;
			}
			set
			{
				if ((this._validate_code != value))
				{
					this.SendPropertyChanging();
					this._validate_code = value;
					this.SendPropertyChanged("validate_code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_group_ID", DbType="Int")]
		public System.Nullable<int> group_ID
		{
			get
			{
				return this._group_ID;
			}
			set
			{
				if ((this._group_ID != value))
				{
					this.SendPropertyChanging();
					this._group_ID = value;
					this.SendPropertyChanged("group_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_group_code", DbType="VarChar(20)")]
		public string group_code
		{
			get
			{
				return this._group_code;
			}
			set
			{
				if ((this._group_code != value))
				{
					this.SendPropertyChanging();
					this._group_code = value;
					this.SendPropertyChanged("group_code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_delete_flag", DbType="Int")]
		public System.Nullable<int> delete_flag
		{
			get
			{
				return this._delete_flag;
			}
			set
			{
				if ((this._delete_flag != value))
				{
					this.SendPropertyChanging();
					this._delete_flag = value;
					this.SendPropertyChanged("delete_flag");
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
