/*
 * Carries one record's fields as a WCF data contract, each kept in a private backing field and
 * exposed through a property marked for serialization. The string fields start as null and the int
 * and DateTime fields are nullable, so any of them can be absent.
 */
using System;
using System.Runtime.Serialization;

namespace EvteTo.Library
{
    /// <summary>
    /// The contract namespace becomes part of the serialized element names, so the other side of
    /// the exchange must use the same string to read these objects.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BADataIndex")]
    public class BADataIndex
    {
        private string _Beian_No;
        private System.Nullable<int> _Beian_type;
        private string _Project_name;
        private string _Unit_Name;
        private string _validate_code;
        private System.Nullable<int> _group_ID;
        private System.Nullable<System.DateTime> _Beian_DateTime;
        private string _G_CName;

        /// <summary>
        /// DataMember without a Name takes the property name, so renaming this or any other marked
        /// property changes the wire format.
        /// </summary>
        [DataMember()]
        public string G_CName
        {
            get
            {
                return this._G_CName;
            }
            set
            {
                // Setters assign only when the value differs; an equal write is skipped, and the
                // stored value ends up the same either way.
                if ((this._G_CName != value))
                {
                    this._G_CName = value;
                }
            }
        }

        [DataMember()]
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
                    this._Beian_No = value;
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> Beian_type
        {
            get
            {
                return this._Beian_type;
            }
            set
            {
                // Nullable Equals treats two empty values as equal and an empty value against a
                // set one as unequal, so assigning null to a set field still clears it.
                if ((this._Beian_type.Equals(value) != true))
                {
                    this._Beian_type = value;
                }
            }
        }
        
        [DataMember()]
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
                    this._Unit_Name = value;
                }
            }
        }
        
        [DataMember()]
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
                    this._Project_name = value;
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> Beian_DateTime
        {
            get
            {
                return this._Beian_DateTime;
            }
            set
            {
                // DateTime equality compares ticks only, so a new value with the same instant but
                // a different Kind is not stored and the old Kind stays.
                if ((this._Beian_DateTime.Equals(value) != true))
                {
                    this._Beian_DateTime = value;
                }
            }
        }
        
        [DataMember()]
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
                    this._validate_code = value;
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> group_ID
        {
            get
            {
                return this._group_ID;
            }
            set
            {
                if ((this._group_ID.Equals(value) != true))
                {
                    this._group_ID = value;
                }
            }
        }
    }
}
