/*
 * Wraps a generic Record as a license entry, keeping product name, holder name, key, seed and
 * expiration as string values under fixed attribute names in the record's data. Each getter
 * returns an empty string when its attribute is absent, except Expiration, which falls back to
 * "Never". A License either wraps a Record already loaded from a license file or is built from
 * seed, product and holder name with no key.
 */
using System;
using SmartControls;
using FileManager;
using Security;
using Debugger;

namespace ProductRegistration
{
	[Serializable]
	public class License : Record
	{
		/// <summary>
		/// Keys under which each property is stored and looked up in RecordData; each getter and
		/// setter pair must use the same name.
		/// </summary>
		string att_ProductName = "ProductName";
		string att_Name = "Name";
		string att_Key = "Key";
		string att_Seed = "Seed";
		string att_Expiration = "Expiration";

		public License(Record rec) : base(rec) { }
		/// <summary>
		/// LicenseKey is left unset here, so a license built this way fails validation until a key
		/// is assigned.
		/// </summary>
		public License(string _seed, string _productName, string _name) : base(1)
		{
			Seed = _seed;
			FullName = _name;
			ProductName = _productName;
		}

		public string ProductName{
			get{
				return RecordData.ContainsKey(att_ProductName) ? GetRecordData(att_ProductName).ToString() : "";
			}
			set{
				AddRecordData(att_ProductName, (object)value);
			}
		}
		public string FullName{
			get{
				return RecordData.ContainsKey(att_Name) ? GetRecordData(att_Name).ToString() : "";
			}
			set{
				AddRecordData(att_Name, (object)value);
			}
		}
		public string LicenseKey{
			get{
				return RecordData.ContainsKey(att_Key) ? GetRecordData(att_Key).ToString() : "";
			}
			set{
				AddRecordData(att_Key, (object)value);
			}
		}
		public string Seed{
			get{
				return RecordData.ContainsKey(att_Seed) ? GetRecordData(att_Seed).ToString() : "";
			}
			set{
				AddRecordData(att_Seed, (object)value);
			}
		}
		public string Expiration{
			get{
				return RecordData.ContainsKey(att_Expiration) ? GetRecordData(att_Expiration).ToString() : "Never";
			}
			set{
				AddRecordData(att_Expiration, (object)value);
			}
		}
	}
}
