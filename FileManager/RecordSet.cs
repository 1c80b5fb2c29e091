/*
 * Keeps records by integer key in memory and saves or loads them as one text document, encrypted
 * by the Cryptographer when UsingEncryption is set. The text starts with TimeCreated and
 * LastSaved, each followed by the last-saved delimiter, then each record's ToString after a record
 * delimiter. LoadRecords splits on both delimiters to recover the two times and the records. A
 * single static Cryptographer is shared by every RecordSet and every default-built Record, and
 * each constructor call replaces it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ErrorHandler;
using Security;

namespace FileManager
{
	public class RecordSet
	{
		public long LastSaved { get; set; }
		public long TimeCreated { get; set; }
		public static Cryptographer Cryptographer { get; set; }
		public String[] CryptographicKeys { get; set; }
		public string FilePath;
		public Boolean UsingEncryption { get; set; }
		public int WorkFactor { 
			get { return _workFactor; }
			set { 
				_workFactor = value; 
				// Changes the shared static Cryptographer, so the last value assigned applies to
				// all record sets.
				Cryptographer.WorkFactor = _workFactor;
			}
		}

		private int _nextKey;
		private int _workFactor;

		public int NextKey { 
			// Each read increments first: after NextKey = 0 the first read returns 1 and the next
			// returns 2.
			get { _nextKey++; return _nextKey; }
			set { _nextKey = value; }
		}

		protected Dictionary<int, Record> Records;
		public int NumberOfRecords { get { return Records.Count; } }
		protected String RecordDelimeter = "<@record>";
		protected String LastSavedDelimeter = "<@lastsaved>";

		public RecordSet()
		{
			NextKey = 0;
			UsingEncryption = true;
			Records = new Dictionary<int, Record>();
			// _workFactor is still 0 here; RecordSet(int) applies the real value afterwards
			// through the WorkFactor setter.
			Cryptographer = new Cryptographer (WorkFactor);
		}

		public RecordSet(int workfactor) : this()
		{
			WorkFactor = workfactor;
		}

		public RecordSet(String path, String[] keys, byte workfactor) : this(workfactor)
		{
			FilePath = path;
			CryptographicKeys = keys;
		}

		public bool UpdateRecord(Record newRecord, Boolean saveChanges)
		{
			Boolean success = true;
			try
			{
				if (Records.ContainsKey(newRecord.RecordKey))
				{
					Records.Remove(newRecord.RecordKey);
				}
				// Sets the back-reference that secure fields need for key derivation.
				newRecord.RecordSet = this;
				Records.Add(newRecord.RecordKey, newRecord);
			}
			catch (Exception ex)
			{
				success = false;
				MessageHandler.AppendToErrorMessage(ex.Message);
			}

			// Saving happens only if the in-memory update succeeded, and the result then reflects
			// the save.
			if (success && saveChanges)
				success = SaveRecords();

			return success;
		}

		public Boolean ContainsKey(int recordKey)
		{ return Records.ContainsKey(recordKey); }
		public override string ToString()
		{
			String text = TimeCreated + LastSavedDelimeter 
						+ LastSaved + LastSavedDelimeter;
			foreach (Record rec in Records.Values)
			{
				text += RecordDelimeter + rec.ToString();
			}

			return text;
		}

		public virtual bool SaveRecords()
		{
			bool success = true;
			bool fileWriteStarted = false;
			byte[] backupBuffer = null;
			try
			{
				if (File.Exists(FilePath))
				{
					// The previous file bytes are kept so a failed write can be undone below.
					backupBuffer = File.ReadAllBytes(FilePath);
				}
				LastSaved = DateTime.Now.Ticks;
				String text = ToString();
				// Set just before writing, so an error while reading the old file or building the
				// text does not trigger a restore.
				fileWriteStarted = true;
				if (UsingEncryption)
				{
					success = Cryptographer.EncryptAndWriteToFile(FilePath, CryptographicKeys, text);
				}
				else
				{
					File.WriteAllBytes(FilePath, Cryptographer.ByteEncoding.GetBytes(text));
				}
			}
			catch (Exception ex)
			{
				MessageHandler.AppendToErrorMessage(ex.Message);
				success = false;
			}
			// If there was some failure replace the original
			if (!success && fileWriteStarted) {
				try {
					File.WriteAllBytes (FilePath, backupBuffer);
				} catch (Exception ex) {
					MessageHandler.AppendToErrorMessage (ex.Message);
				}
			}
			
			return success;
		}

		public IEnumerable<Record> GetRecords()
		{ return Records.Values; }
	
		public Record GetRecord(int recordKey)
		{
			if (!Records.ContainsKey(recordKey))
			{
				// A missing key yields a new empty record that is not added to Records;
				// UpdateRecord is what stores it.
				return new Record(recordKey);
			}
			return Records[recordKey];
		}

		public Boolean RemoveRecord(int recordKey, Boolean saveChanges)
		{
			bool hasKey = Records.ContainsKey(recordKey);
			
			if (hasKey)
			{
				Records.Remove(recordKey);
				if (saveChanges)
					hasKey = SaveRecords();
			}
			// False means the key was absent or, when saving was requested, that the save failed.
			return hasKey;
		}

		public bool LoadFile()
		{
			string directory = Path.GetDirectoryName (FilePath);
			if (!Directory.Exists (directory)) {
				Directory.CreateDirectory (directory);
			}
			return LoadRecords();
		}

		public virtual bool LoadRecords()
		{
			bool success = true;
			String text = "";
			try{

				if (UsingEncryption)
				{
					byte[] byteText = null;
					success = Cryptographer.DecryptFile(FilePath, CryptographicKeys, ref byteText);
					if (success)
						text = Cryptographer.DecodeSecureBuffer(byteText, "FILE_OBFUSCATION_KEY_PLACEHOLDER", 
						                                        Cryptographer.GetFileVersion (FilePath));
				}
				else
				{
					text = Cryptographer.ByteEncoding.GetString(File.ReadAllBytes(FilePath));
				}
				// RemoveEmptyEntries drops the empty piece between the second last-saved delimiter
				// and the first record delimiter, so indexes 0 and 1 are the two times.
				String[] metaData = text.Split(new String[]{LastSavedDelimeter,RecordDelimeter}, StringSplitOptions.RemoveEmptyEntries);
				TimeCreated = long.Parse(metaData[0]);
				LastSaved = long.Parse(metaData[1]);
				for (int i = 2; i < metaData.Length; i++)
				{
					Record rec = new Record(metaData[i], this);
					// Records is not cleared first, so a key already present makes Add throw, and
					// LoadRecords returns false.
					Records.Add(rec.RecordKey, rec);
					if (rec.RecordKey > _nextKey)
					{
						// Assigning sets _nextKey directly, so the next NextKey read returns one
						// past the highest loaded key.
						NextKey = rec.RecordKey;
					}
				}
			}
			catch (Exception ex)
			{
				MessageHandler.AppendToErrorMessage(ex.Message);
				success = false;
			}
			return success;
		}
	}
}
