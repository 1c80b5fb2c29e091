/*
 * Holds one row of a RecordSet as a key/value dictionary and converts it to and from a delimited
 * text line. The parsing constructor reads back what ToString writes. AddRecordData and
 * GetRecordData encode and decode fields listed in SecureFields through the Cryptographer. The key
 * for that comes from the owning set's TimeCreated plus RecordKey, so RecordSet must be set before
 * any secure field is read or written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Security;

namespace FileManager
{
	/*
	 * Data object to hold key value pairs of data for a row in a data file (RecordSet)
	 * data chunks are stored in the record by keys, generally a property name string
	 * extend the record class to add more operations or more data fields to the record
	 * extended records should be stored in the same main RecordSet class
	 */

	public class Record
	{
		public RecordSet RecordSet
		{ get; set; }

		public int RecordKey
		{ get; set; }

		public int RecordType
		{ get; set; }
		protected Dictionary<object, object> RecordData;
		protected HashSet<Object> SecureFields;
		public Cryptographer Cryptographer
		{ get; set; }

		public Record(int recordKey)
			: this()
		{
			RecordKey = recordKey;
		}

		/// <summary>
		/// Copies references, so the new record shares the same RecordData dictionary and
		/// SecureFields set with the source, and changes made through either show in both.
		/// </summary>
		public Record(Record record)
		{
			RecordKey = record.RecordKey;
			RecordData = record.RecordData;
			RecordSet = record.RecordSet;
			RecordType = record.RecordType;
			SecureFields = record.SecureFields;
			Cryptographer = record.Cryptographer;
		}

		public Record()
		{
			RecordData = new Dictionary<object, object>();
			SecureFields = new HashSet<object>();
			// Defaults to the static Cryptographer of RecordSet, which the most recent RecordSet
			// constructor replaced.
			Cryptographer = FileManager.RecordSet.Cryptographer;
		}

		protected String ParamDelimeter = "<@param>";
		protected String ValueDelimeter = "<@paramvalue>";
		protected String SecureDelimeter = "<@secure>";

		public Record(String recordString, RecordSet OwningSet)
			: this()
		{
			RecordSet = OwningSet;
			// Entry 0 holds the key and entry 1 the type, in the order ToString writes them. Later
			// entries are field pairs, and the part after the value delimiter sits at index 1.
			String[] individualRecords = recordString.Split(new String[] { ParamDelimeter }, StringSplitOptions.RemoveEmptyEntries);
			// Retrieve the record key
			RecordKey = int.Parse(individualRecords[0].Split(new String[] { ValueDelimeter }, StringSplitOptions.None)[1]);
			RecordType = int.Parse(individualRecords[1].Split(new string[] { ValueDelimeter }, StringSplitOptions.None)[1]);
			RecordData = new Dictionary<object, object>();
			for (int i = 2; i < individualRecords.Length; i++)
			{
				// Split and add the record to the record data list
				String[] KVPair = individualRecords[i].Split(new String[] { ValueDelimeter }, StringSplitOptions.None);
				// SecureFields is still empty here, so each value is stored as the text that was
				// read, and each key becomes a string.
				AddRecordData(KVPair[0], KVPair[1]);
			}
		}

		public virtual void ViewRecord(object[] args)
		{ }

		public virtual void EditRecord(object[] args)
		{ }

		public virtual void AddRecord(object[] args)
		{ }

		public String GetRecordText()
		{
			String text = "";
			foreach (Object key in RecordData.Keys)
			{
				if (!SecureFields.Contains(key.ToString()))
				{
					text += RecordData[key].ToString();
				}
			}
			return text;
		}

		public bool ContainsText(String text)
		{
			// Case-insensitive search over the concatenated values of fields not listed as secure.
			return GetRecordText().ToLower().Contains(text.ToLower());
		}

		public Object GetRecordData(object key)
		{
			if (!SecureFields.Contains(key))
				return RecordData[key];
			else
			{
				return Cryptographer.DecodeSecureString(RecordData[key].ToString(), DeriveKey(RecordSet.TimeCreated+RecordKey), 0);
			}
		}

		public Dictionary<Object, Object> GetRecords()
		{ return RecordData; }

		public void AddRecordData(Object key, Object value)
		{
			if (SecureFields.Contains(key))
			{
				// Secure values are stored only in encoded form; a repeated key overwrites the
				// earlier value.
				string temp = Cryptographer.GenerateSecureString(value.ToString(),DeriveKey(RecordSet.TimeCreated+RecordKey), 0);
				
				if (RecordData.ContainsKey(key))
				{	RecordData[key] = temp; }
				else
				{ RecordData.Add(key,temp); }
			}
			else
			{
				if (RecordData.ContainsKey(key))
				{ RecordData[key] = value; }
				else
				{ RecordData.Add(key, value); }
			}
		}
		public virtual string DeriveKey(object input)
		{
			// The unboxing cast needs input to be a boxed long, which TimeCreated plus RecordKey
			// is.
			long interval = (long)input;
			// Example: RecordKey 4 gives multiplier 2, so an even input 10 becomes 10<<2 = 40 and
			// returns "40", while an odd input 7 becomes 7>>2 = 1.
			int derived_key_multiplier = (RecordKey % 3) + 1;
			return (interval%2 == 0 ? (interval<<derived_key_multiplier) : (interval>>derived_key_multiplier)).ToString();
		}

		public override string  ToString()
		{
			// Writes the key and type first, then each field, matching the order the parsing
			// constructor reads.
			String text = ParamDelimeter + "recordkey" + ValueDelimeter + RecordKey.ToString()
						+ ParamDelimeter + "recordtype" + ValueDelimeter + RecordType.ToString();
			foreach (var de in RecordData.Keys)
			{
				text += ParamDelimeter + de.ToString() + ValueDelimeter + RecordData[de].ToString();
			}

			return text;
		}
	}
}
