/*
 * Maps two SQL Server tables to entity classes for LINQ to SQL. The Table and Column attributes
 * tell a DataContext which table each class reads and writes, and which private field backs each
 * column. Every mapped property follows one pattern: its setter compares the new value with the
 * field, and only on a difference raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. A DataContext tracking these entities can use the
 * changing event to note an object before its first edit, so that event must fire while the old
 * value is still in place. Beyond the instance fields, each class holds only one static event-args
 * object.
 */
namespace Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity for dbo.T_Notice_Info, one instance per row; every column is NOT NULL, and ID is the
	/// identity key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.T_Notice_Info")]
	public class T_Notice_Info : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One args object with an empty property name is reused for every PropertyChanging raise
		/// on every instance, so a set allocates nothing for it, but handlers cannot learn from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Each field is named in its Column attribute's Storage, so LINQ to SQL writes these
		/// fields directly when loading rows, bypassing the setters and raising no events.
		/// </summary>
		private int _ID;
		private string _ProjectName;
		private string _DeclareUnit;
		private string _Declarer;
		/// <summary>
		/// Not nullable, so until assigned it holds DateTime.MinValue, which is earlier than the
		/// SQL DateTime type accepts (1753 onward); a row inserted without setting DeclareDate is
		/// refused by the server.
		/// </summary>
		private System.DateTime _DeclareDate;
		private string _CheckState;
		private int _LicenceType;
		private string _CitySerialNumber;
		private int _GroupID;

		/// <summary>
		/// Every field keeps its default (0, null or DateTime.MinValue) until a setter runs or a
		/// row is loaded.
		/// </summary>
		public T_Notice_Info() {
		}
		
		/// <summary>
		/// The key is produced by the database: IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.OnInsert reads the new identity back into _ID afterwards, so a value set here
		/// before insertion is replaced.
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
				// Setting the value the field already holds raises neither event, so a listening
				// DataContext sees no change.
				if ((this._ID != value))
				{
					// Raised before the write so a listener still sees the old value; swapping
					// this with the assignment would hand it the new one.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

        /// <summary>
        /// The setter itself checks neither for null nor for the 200-character limit of the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProjectName", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string ProjectName
		{
			get
			{
				return this._ProjectName;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string built
				// elsewhere raises no event, while going from null to any string, even an empty
				// one, counts as a change.
				if ((this._ProjectName != value))
				{
					this.SendPropertyChanging();
					this._ProjectName = value;
					this.SendPropertyChanged("ProjectName");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeclareUnit", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string DeclareUnit
		{
			get
			{
				return this._DeclareUnit;
			}
			set
			{
				if ((this._DeclareUnit != value))
				{
					this.SendPropertyChanging();
					this._DeclareUnit = value;
					this.SendPropertyChanged("DeclareUnit");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Declarer", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
		public string Declarer
		{
			get
			{
				return this._Declarer;
			}
			set
			{
				if ((this._Declarer != value))
				{
					this.SendPropertyChanging();
					this._Declarer = value;
					this.SendPropertyChanged("Declarer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclareDate", DbType="DateTime NOT NULL")]
		public System.DateTime DeclareDate
		{
			get
			{
				return this._DeclareDate;
			}
			set
			{
				if ((this._DeclareDate != value))
				{
					this.SendPropertyChanging();
					this._DeclareDate = value;
					this.SendPropertyChanged("DeclareDate");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CheckState", DbType = "VarChar(8) NOT NULL", CanBeNull = false)]
		public string CheckState
		{
			get
			{
				return this._CheckState;
			}
			set
			{
				if ((this._CheckState != value))
				{
					this.SendPropertyChanging();
					this._CheckState = value;
					this.SendPropertyChanged("CheckState");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenceType", DbType="Int NOT NULL")]
		public int LicenceType
		{
			get
			{
				return this._LicenceType;
			}
			set
			{
				if ((this._LicenceType != value))
				{
					this.SendPropertyChanging();
					this._LicenceType = value;
					this.SendPropertyChanged("LicenceType");
				}
			}
		}

		/// <summary>
		/// Same pattern as the other strings; the 12-character width is declared only in DbType and
		/// is not enforced by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CitySerialNumber", DbType="VarChar(12) NOT NULL", CanBeNull=false)]
		public string CitySerialNumber
		{
			get
			{
				return this._CitySerialNumber;
			}
			set
			{
				if ((this._CitySerialNumber != value))
				{
					this.SendPropertyChanging();
					this._CitySerialNumber = value;
					this.SendPropertyChanged("CitySerialNumber");
				}
			}
		}
		
		/// <summary>
		/// Plain int column with no association attribute in this class; if never set, 0 is what
		/// gets stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupID", DbType="Int NOT NULL")]
		public int GroupID
		{
			get
			{
				return this._GroupID;
			}
			set
			{
				if ((this._GroupID != value))
				{
					this.SendPropertyChanging();
					this._GroupID = value;
					this.SendPropertyChanged("GroupID");
				}
			}
		}

		/// <summary>
		/// Fires with emptyChangingEventArgs before each real change, never for an unchanged
		/// assignment.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Fires after each real change with the property's name, e.g. changing ProjectName from
		/// "A" to "B" yields PropertyName "ProjectName".
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can replace the notification; with no subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object per call because each one carries a different property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Entity for dbo.Sys_Log; apart from the key every column allows NULL, so value columns use
    /// nullable types.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Sys_Log")]
	public class Sys_Log : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// As in T_Notice_Info, one shared args object serves every changing notification of this
		/// class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The key is Char(32) and not generated by the database, so the caller must assign it
		/// before an insert; the fixed-width column pads shorter values with trailing spaces when
		/// stored.
		/// </summary>
		private string _ID;
		/// <summary>
		/// Nullable fields carry NULL columns; each Char(1) column maps to char?, holding a single
		/// character or null.
		/// </summary>
		private System.Nullable<System.DateTime> _Logdate;
		private System.Nullable<char> _IsFTP;
		private System.Nullable<int> _FTPFailedNum;
		private System.Nullable<char> _IsWebService;
		private System.Nullable<int> _ServiceFailedNum;
		private System.Nullable<char> _Logtype;
		private System.Nullable<char> _ISFQ;
		private System.Nullable<System.DateTime> _SJQSSJ;
		private System.Nullable<System.DateTime> _SJJSSJ;
		private System.Nullable<System.DateTime> _ChgTime;
		private string _FileName;
		private string _Message;
		private string _Exception;
		private string _Remark;
		private string _Acc;
		private string _AccName;
		private System.Nullable<char> _Deleted;
		private System.Nullable<int> _AuditNum;
		private string _FileFolder;
		private string _FileValidate;

		public Sys_Log()
		{
		}
		
		/// <summary>
		/// Unlike T_Notice_Info.ID there is no IsDbGenerated or AutoSync, so the value set in code
		/// is the value stored.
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
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Logdate
		{
			get
			{
				return this._Logdate;
			}
			set
			{
				// Lifted != on DateTime?: null against null is equal and raises nothing, while
				// null against a date, or two different dates, counts as a change.
				if ((this._Logdate != value))
				{
					this.SendPropertyChanging();
					this._Logdate = value;
					this.SendPropertyChanged("Logdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFTP", DbType="Char(1)")]
		public System.Nullable<char> IsFTP
		{
			get
			{
				return this._IsFTP;
			}
			set
			{
				// The same lifted comparison applies to char?: assigning null when the field is
				// already null raises no event.
				if ((this._IsFTP != value))
				{
					this.SendPropertyChanging();
					this._IsFTP = value;
					this.SendPropertyChanged("IsFTP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTPFailedNum", DbType="Int")]
		public System.Nullable<int> FTPFailedNum
		{
			get
			{
				return this._FTPFailedNum;
			}
			set
			{
				// For int?, going from null to 0 counts as a change, since null and 0 are not
				// equal under the lifted comparison.
				if ((this._FTPFailedNum != value))
				{
					this.SendPropertyChanging();
					this._FTPFailedNum = value;
					this.SendPropertyChanged("FTPFailedNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWebService", DbType="Char(1)")]
		public System.Nullable<char> IsWebService
		{
			get
			{
				return this._IsWebService;
			}
			set
			{
				if ((this._IsWebService != value))
				{
					this.SendPropertyChanging();
					this._IsWebService = value;
					this.SendPropertyChanged("IsWebService");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceFailedNum", DbType="Int")]
		public System.Nullable<int> ServiceFailedNum
		{
			get
			{
				return this._ServiceFailedNum;
			}
			set
			{
				if ((this._ServiceFailedNum != value))
				{
					this.SendPropertyChanging();
					this._ServiceFailedNum = value;
					this.SendPropertyChanged("ServiceFailedNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logtype", DbType="Char(1)")]
		public System.Nullable<char> Logtype
		{
			get
			{
				return this._Logtype;
			}
			set
			{
				if ((this._Logtype != value))
				{
					this.SendPropertyChanging();
					this._Logtype = value;
					this.SendPropertyChanged("Logtype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISFQ", DbType="Char(1)")]
		public System.Nullable<char> ISFQ
		{
			get
			{
				return this._ISFQ;
			}
			set
			{
				if ((this._ISFQ != value))
				{
					this.SendPropertyChanging();
					this._ISFQ = value;
					this.SendPropertyChanged("ISFQ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SJQSSJ", DbType="DateTime")]
		public System.Nullable<System.DateTime> SJQSSJ
		{
			get
			{
				return this._SJQSSJ;
			}
			set
			{
				if ((this._SJQSSJ != value))
				{
					this.SendPropertyChanging();
					this._SJQSSJ = value;
					this.SendPropertyChanged("SJQSSJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SJJSSJ", DbType="DateTime")]
		public System.Nullable<System.DateTime> SJJSSJ
		{
			get
			{
				return this._SJJSSJ;
			}
			set
			{
				if ((this._SJJSSJ != value))
				{
					this.SendPropertyChanging();
					this._SJJSSJ = value;
					this.SendPropertyChanged("SJJSSJ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChgTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ChgTime
		{
			get
			{
				return this._ChgTime;
			}
			set
			{
				if ((this._ChgTime != value))
				{
					this.SendPropertyChanging();
					this._ChgTime = value;
					this.SendPropertyChanged("ChgTime");
				}
			}
		}
		
		/// <summary>
		/// Length limits in DbType, here 200, are not checked by any setter in this class; values
		/// reach the DataContext as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="VarChar(200)")]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="VarChar(2000)")]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exception", DbType="VarChar(4000)")]
		public string Exception
		{
			get
			{
				return this._Exception;
			}
			set
			{
				if ((this._Exception != value))
				{
					this.SendPropertyChanging();
					this._Exception = value;
					this.SendPropertyChanged("Exception");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remark", DbType="VarChar(1000)")]
		public string Remark
		{
			get
			{
				return this._Remark;
			}
			set
			{
				if ((this._Remark != value))
				{
					this.SendPropertyChanging();
					this._Remark = value;
					this.SendPropertyChanged("Remark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Acc", DbType="VarChar(50)")]
		public string Acc
		{
			get
			{
				return this._Acc;
			}
			set
			{
				if ((this._Acc != value))
				{
					this.SendPropertyChanging();
					this._Acc = value;
					this.SendPropertyChanged("Acc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccName", DbType="VarChar(100)")]
		public string AccName
		{
			get
			{
				return this._AccName;
			}
			set
			{
				if ((this._AccName != value))
				{
					this.SendPropertyChanging();
					this._AccName = value;
					this.SendPropertyChanged("AccName");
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
				// The setter accepts any character, so which values are meaningful is decided by
				// callers and the database, not here.
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditNum", DbType="Int")]
		public System.Nullable<int> AuditNum
		{
			get
			{
				return this._AuditNum;
			}
			set
			{
				if ((this._AuditNum != value))
				{
					this.SendPropertyChanging();
					this._AuditNum = value;
					this.SendPropertyChanged("AuditNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileFolder", DbType="VarChar(100)")]
		public string FileFolder
		{
			get
			{
				return this._FileFolder;
			}
			set
			{
				if ((this._FileFolder != value))
				{
					this.SendPropertyChanging();
					this._FileFolder = value;
					this.SendPropertyChanged("FileFolder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileValidate", DbType="VarChar(200)")]
		public string FileValidate
		{
			get
			{
				return this._FileValidate;
			}
			set
			{
				if ((this._FileValidate != value))
				{
					this.SendPropertyChanging();
					this._FileValidate = value;
					this.SendPropertyChanged("FileValidate");
				}
			}
		}
		
		/// <summary>
		/// Raised before each real change, with the shared empty-name args rather than the
		/// property's name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same behaviour as in T_Notice_Info: virtual, and a no-op when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the backing field has been written, so a handler reading the property
		/// sees the new value.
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
