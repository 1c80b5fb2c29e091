/*
 * Stores each setting as a value in record 0 and reads it back through Get, which turns the stored
 * value into text or falls back to a fixed default. Numbers and flags are then parsed from that
 * text, so a stored value that doesn't parse makes the getter throw FormatException. Setters store
 * the typed value, whose ToString gives text that the matching parse accepts, such as True for a
 * flag.
 */
using FileManager;

namespace Credential_Safe.Models
{
    /// <summary>
    /// The program's settings, kept as record 0 of the settings file. A value not yet stored
    /// reads as its default.
    /// </summary>
    public class Setting : Record
    {
        static string att_InactivityTimer = "InactivityTimer";
        static string att_CheckInactivity = "CheckInactivity";
        static string att_CheckUpdate = "CheckUpdate";
        static string att_CheckBeforeQuit = "CheckBeforeQuit";
        static string att_KeepInForeground = "KeepInForeground";
        static string att_RecentFilesEnabled = "RecentFilesEnabled";
        static string att_RecentFiles = "RecentFiles";
        static string att_LastSaveEnabled = "LastSaveEnabled";
        static string att_LastSavePath = "LastSavePath";
        static string att_EncryptionStrength = "EncryptionStrength";
        static string att_ExportDelimeter = "ExportDelimeter";

        public RecordSet SettingsFile { get; set; }

        public Setting() : base(0) { }

        public Setting(Record record) : base(record) { }

        /// <summary>
        /// Seconds without mouse or keyboard use before a loaded file is closed.
        /// </summary>
        public int InactivityTimer { get { return int.Parse(Get(att_InactivityTimer, "300")); } set { AddRecordData(att_InactivityTimer, value); } }
        public bool CheckInactivity { get { return bool.Parse(Get(att_CheckInactivity, "True")); } set { AddRecordData(att_CheckInactivity, value); } }
        public bool CheckUpdate { get { return bool.Parse(Get(att_CheckUpdate, "True")); } set { AddRecordData(att_CheckUpdate, value); } }
        public bool CheckBeforeQuit { get { return bool.Parse(Get(att_CheckBeforeQuit, "True")); } set { AddRecordData(att_CheckBeforeQuit, value); } }
        public bool KeepInForeground { get { return bool.Parse(Get(att_KeepInForeground, "False")); } set { AddRecordData(att_KeepInForeground, value); } }
        public bool RecentFilesEnabled { get { return bool.Parse(Get(att_RecentFilesEnabled, "True")); } set { AddRecordData(att_RecentFilesEnabled, value); } }
        public string RecentFiles { get { return Get(att_RecentFiles, ""); } set { AddRecordData(att_RecentFiles, value); } }
        public bool LastSaveEnabled { get { return bool.Parse(Get(att_LastSaveEnabled, "True")); } set { AddRecordData(att_LastSaveEnabled, value); } }
        public string LastSavePath { get { return Get(att_LastSavePath, ""); } set { AddRecordData(att_LastSavePath, value); } }
        /// <summary>
        /// Defaults to 4 when unset; CredentialFile casts it to a byte for its record set.
        /// </summary>
        public int EncryptionStrength { get { return int.Parse(Get(att_EncryptionStrength, "4")); } set { AddRecordData(att_EncryptionStrength, value); } }
        /// <summary>
        /// Defaults to a tab character, which separates the six fields of each credential's export
        /// line.
        /// </summary>
        public string ExportDelimeter { get { return Get(att_ExportDelimeter, "\t"); } set { AddRecordData(att_ExportDelimeter, value); } }

        /// <summary>
        /// Returns the default only when the attribute is absent; a stored empty string is returned
        /// as it is.
        /// </summary>
        string Get(string attribute, string defaultValue)
        {
            return RecordData.ContainsKey(attribute) ? GetRecordData(attribute).ToString() : defaultValue;
        }
    }
}
