/*
 * Models a store dictionary entry whose string value can be typed as int or decimal by a
 * one-letter code. DicTypes maps that code to a DicType, and ValueIsValid uses the result to
 * accept only positive storefee amounts.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
	[Serializable]
	public  class StoreDictItemMaster
	{
		public DicType DicTypes
		{
			get
			{
				// The default is STRING. A null or empty code, or any code other than "i" or "d",
				// stays STRING. The compare ignores case, so "I" and "D" also match.
				DicType type = DicType.STRING;
				if (!string.IsNullOrEmpty(this.dictValueType))
				{
					if (string.Compare(this.dictValueType, "i", true) == 0)
					{
						type = DicType.INT;
					}
					if (string.Compare(this.dictValueType, "d", true) == 0)
					{
						type = DicType.DECIMAL;
					} 
				}
				return type;
			}
		}

		public string id{ get; set; }
		 
		public string storeId{ get; set; }
		 
		public string typeNo{ get; set; }
		 
		public string dictName{ get; set; }
		 
		public string dictValue{ get; set; }
		 
		public string dictValueType{ get; set; }
		 
		public string groupName{ get; set; }
		 
		public string remark{ get; set; }
		 
		public string define1{ get; set; }
		 
		public string define2{ get; set; }
		 
		public int sortNo{ get; set; }
		 
		public int isDelete{ get; set; }
		 
		public string orgCopyId{ get; set; }
		 
		public string createdTime{ get; set; }
		 
		public string createdBy{ get; set; }

		public string createdByName { get; set; }

		public string sysUpdateTime{ get; set; }
		/// <summary>
		/// A new instance starts with status 1 and with both permission flags set to "1".
		/// </summary>
		public int status { get; set; }= 1;
		 public bool check { get; set; }
		 public string isAllowCreateOrDelete { get; set; } = "1";

		 public string isAllowUpdate { get; set; } = "1";

		 public string curValue { get; set; }

        public bool ValueIsValid
        {
            get
            {
                bool isValue = false;
                if (this.DicTypes != DicType.STRING)
                {
                    decimal value;
                    // The ?? "" stops a null typeNo from reaching Equals, and the match on
                    // "storefee" is case-sensitive. Example: type "d", typeNo "storefee" and
                    // dictValue "5.5" give true, while dictValue "0" or "abc" gives false.
                    if (!string.IsNullOrEmpty(this.typeNo ?? "") && this.typeNo.Equals("storefee") && decimal.TryParse(this.dictValue, out value) && value > 0)
                    {
                        isValue = true;
                    }
                }
                return isValue;
            }
        }
    }
}
