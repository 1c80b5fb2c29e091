using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Credential_Safe.Controls;
using Credential_Safe.Models;
using Credential_Safe.Views;
using CustomMessaging;
using ErrorHandler;
using FileManager;
using ImageSequence;
using ProductRegistration;
using Security;
using Splash;

namespace Credential_Safe.Views
{
    public partial class Dashboard : SmartControls.SmartForm, Update.Updateable
    {
        private CredentialFile CredentialFile;                  //The Underlying encrypted file
        private Control[] ControlsEnableUponFileLoad;           //All controls that must be enabled/disabled when a file is loaded/discarded
        private int NumberOfRecentItems;                        //The number of recent items that will be displayed
        private RelatedControls Action1Controls,                //The related controls of action 1 
                                Action2Controls,                //The related controls of action 2
                                Action3Controls;                //The related controls of action 3
        private ToolStripMenuItem[] ItemsEnableUponFileLoad;    //All menuStrip items that must be enabled/disabled when a file is loaded/discarded
        private ToolStripMenuItem[] RecentFiles;                //All recent file menu items
        private TabPage SelectedTab;                            //The selected tab
        public static Icon programIcon;                         //The icon of the program
        private string NoFileLoaded;                            //The default text for a loaded file path textbox
        private string CLLaunchPath;                            //The path given to the program during launch by a command prompt/desktop shortcut
        public RecordSet settings;                              //The settings file
        public static Setting CurrentSetting;                   //The current settings of the program
        private Dictionary<int, RecordList> recordLists;        //All ListViews and their matching tab indexes

        //Constructors
        ///<summary>
        ///Overloaded Constructor with no Launch Path
        ///</summary>
        public Dashboard()
        {
            Licensing.ProductName = "Credential Safe";
            Licensing.ReadLicense();
            Licensing.BuildDate = "April 2021";
            Licensing.CopyrightStart = "2019";
            Licensing.ProductVersion = "1.0.4";

            InitializeComponent();
            new SplashScreen(Licensing.ProductName, Licensing.ProductVersion, Licensing.LicensedTo, "No Expiration", Properties.Resources.Safe_128x128, 3, Licensing.ProductID, Icon, Licensing.CopyrightStart);

            // The lists and tab tags must exist before the tab and selection handlers are wired up
            // and fired.
            InitializeLV();
            // Must run before anything below that reads CurrentSetting: foreground, inactivity,
            // recent files and the update check.
            InitializeSettings();

            Action1Controls = new RelatedControls(Action1TSMI, ctAction1TSMI, btnAction1, Action1);
            Action2Controls = new RelatedControls(Action2TSMI, ctAction2TSMI, btnAction2, Action2);
            Action3Controls = new RelatedControls(Action3TSMI, ctAction3TSMI, btnAction3, Action3);

            new RelatedControls(addRecordTSMI, ctAddRecordTSMI, btnAddRecord, AddRecord);
            new RelatedControls(editRecordTSMI, ctEditRecordTSMI, btnEditRecord, EditRecord);
            new RelatedControls(viewRecordTSMI, ctViewRecordTSMI, btnViewRecord, ViewRecord);
            new RelatedControls(deleteRecordTSMI, ctDeleteRecordTSMI, btnDeleteRecord, DeleteRecord);

            new RelatedControls(newFileTSMI, btnNewFile, NewCredentialFile);
            new RelatedControls(loadFileTSMI, btnLoadFile, LoadCredentialFile);
            new RelatedControls(exportFileTSMI, btnExportFile, Export);
            new RelatedControls(changeKeyTSMI, btnChangeKey, ChangeMasterKey);
            new RelatedControls(aboutTSMI, btnAbout, About);
            new RelatedControls(settingsTSMI, btnSettings, LaunchSettings);
            new RelatedControls(helpTSMI, btnHelp, OpenHelp);

            UpdateForeground();
            // The recent items array must be filled before UpdateRecentFiles indexes into it.
            InitializeRecentItems();
            // Captures the designer placeholder text before any file sets the path box, so
            // UnloadCredentialFile can restore it.
            NoFileLoaded = tbCredentialPath.Text;
            SmartControls.InactivityListener.Initialize(this, CurrentSetting.InactivityTimer, 20);

            // Kept static so the static ProcessUpdateResult and other dialogs can use the form's
            // icon.
            programIcon = Icon;

            UpdateRecentFiles(false);

            // These controls depend on an item being selected in the list. Those set in
            // InitializeLV depend only on a file being loaded.
            _lvCards.AssociatedItemControls = new Control[] { btnEditRecord, btnDeleteRecord, btnViewRecord, btnAction1, btnAction2, btnAction3 };
            _lvCards.AssociatedItemTSMI = new ToolStripMenuItem[] { editRecordTSMI, deleteRecordTSMI, viewRecordTSMI, Action1TSMI, Action2TSMI, Action3TSMI, ctEditRecordTSMI, ctDeleteRecordTSMI, ctViewRecordTSMI, ctAction1TSMI, ctAction2TSMI, ctAction3TSMI };

            _lvCredentials.AssociatedItemControls = new Control[] { btnEditRecord, btnDeleteRecord, btnViewRecord, btnAction1, btnAction2, btnAction3 };
            _lvCredentials.AssociatedItemTSMI = new ToolStripMenuItem[] { editRecordTSMI, deleteRecordTSMI, viewRecordTSMI, Action1TSMI, Action2TSMI, Action3TSMI, ctEditRecordTSMI, ctDeleteRecordTSMI, ctViewRecordTSMI, ctAction1TSMI, ctAction2TSMI, ctAction3TSMI };

            ControlsEnableUponFileLoad = new Control[] { btnAddRecord, btnChangeKey, _tbSearch, btnExportFile, btnClear };
            ItemsEnableUponFileLoad = new ToolStripMenuItem[] { addRecordTSMI, changeKeyTSMI, updatePathTSMI, exportFileTSMI, addRecordTSMI };

            // Every edit to the search text refilters both lists against the loaded file.
            _tbSearch.TextChanged += UpdateLists;
            updatePathTSMI.Click += UpdateFilePath;
            DashboardTabs.SelectedIndexChanged += TabChange;

            ProcessAndAssignControlActions();

            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += CheckClose;

            // The check runs only when the setting is on. Its result comes back through
            // CheckedForUpdate.
            if(CurrentSetting.CheckUpdate)
                new Update.Checker(URL.VersionCheck, Licensing.ProductName, Licensing.ProductVersion, this);
        }

        public static void ProcessUpdateResult(int result)
        {
            // A result of -1 means the server did not answer and 0 means a newer version exists.
            // Any other value shows nothing.
            if (result == -1)
            {
                MessageHandler.AppendToErrorMessage("Update server is offline - please try again later.");
                new ErrorDialog("Server Offline", Dashboard.programIcon);
            }
            else if (result == 0)
            {
                if( CustomMessager.ShowMessage(MessageCategory.YesNo, "Update Available", "A new version of this product is available. Do you want to download it?", Dashboard.programIcon) == DialogResult.Yes)
                {
                    Process.Start(URL.Download);
                }
            }
        }

        public void CheckedForUpdate(int result)
        {
            Dashboard.ProcessUpdateResult(result);
        }

        private void OpenHelp(object sender, EventArgs e)
        {
            Process.Start(URL.Help);
        }

        private void CheckClose(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the user answers No. With the setting off, the form
            // always closes.
            if(CurrentSetting.CheckBeforeQuit)
                e.Cancel = (CustomMessager.ShowMessage(MessageCategory.YesNo, "Are You Sure", "Are you sure that you want to exit the application?", Icon) == DialogResult.No); 
        }

        ///<summary>
        ///Overloaded Constructor with a pre-determined launching path
        ///</summary>
        ///<param name="filepath">The path provided at launch time</param>
        public Dashboard(string filepath) : this() 
        {
            CLLaunchPath = filepath;
            // Opening is deferred to Load so the key dialogs appear once the form exists.
            Load += CLLaunch;
        }

        //Methods
        ///<summary>
        ///Initializes the setting file with values from previous launches
        ///</summary>
        public void InitializeSettings()
        {
            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string directory = appdata + "\\Credential Safe";

            // Settings live in a fixed file under the user's roaming application data folder.
            settings = new RecordSet(directory + "\\Settings.dat", new string[] { "settings" }, 4);

            try
            {
                //Create the directory if it doesnt exist
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                //Attempt to open the file, if it fails its because there is nothing in it
                if (!settings.LoadRecords())
                {
                    settings.UpdateRecord(new Setting(), true);
                }

                CurrentSetting = new Setting(settings.GetRecord(0));
            }
            catch (Exception)
            {
                // Any failure here leaves default settings in memory, and startup continues.
                CurrentSetting = new Setting();
            }

            // Assigned even after the fallback, so later saves through CurrentSetting still have a
            // target file.
            CurrentSetting.SettingsFile = settings;
        }

        public void TabChange(object sender, EventArgs e)
        {
            UpdateNumberLoaded();
            LVSelectionChange(null, null);
            // DashboardTabs.SelectedIndex is used as the record type throughout. This only works
            // while the tab indexes equal the RecordTypes values.
            if (DashboardTabs.SelectedIndex == Models.RecordTypes.CardRecordType)
            {
                Action3Controls.ApplyAttributes(Properties.Resources.ccnum_32x32, "Copy Card Number");
                Action2Controls.ApplyAttributes(Properties.Resources.cccsc_32x32, "Copy CSC");
                Action1Controls.ApplyAttributes(Properties.Resources.ccexp_32x32, "Copy Expiration Date");
            }
            else
            {
                Action3Controls.ApplyAttributes(Properties.Resources.CopyP_32x32, "Copy Password");
                Action2Controls.ApplyAttributes(Properties.Resources.CopyU_32x32, "Copy Username");
                Action1Controls.ApplyAttributes(Properties.Resources.Browser_32x32, "Visit URL");
            }
        }

        private void UpdateNumberLoaded()
        {
            SelectedTab = DashboardTabs.SelectedTab;
            RecordList selectedLV = (RecordList)SelectedTab.Tag;
            // The noun comes from the list's Tag, set in the designer, for example "3 card(s)
            // loaded."
            tbNumberLoaded.Text = selectedLV.Items.Count + " " + selectedLV.Tag.ToString() + " loaded.";
        }

        ///<summary>
        ///Launches the decryptor based on program arguments
        ///</summary>
        ///<param name="sender">The control that invoked this function</param>
        ///<param name="e">EvenArgs</param>
        public void CLLaunch(Object sender, EventArgs e)
        {
            LaunchDecryptor(CLLaunchPath);
        }

        public override void InactivityNotification()
        {
            using (InactivityWarning iw = new InactivityWarning(this, SmartControls.InactivityListener.GetTimeRemaining()))
            {
                // The window is restored from minimized first, so the warning can be centred over
                // a visible parent.
                WindowState = FormWindowState.Normal;
                iw.RelocateCenterParent(this);
                iw.ShowDialog();
            }
        }

        ///<summary>
        ///Unloads the credential file
        ///</summary>
        public void UnloadCredentialFile()
        {
            foreach (RecordList rl in recordLists.Values)
            {
                rl.DeselectAndClear();
            }

            // Setting this text can raise UpdateLists, which reads CredentialFile. So it has to
            // happen before the field is set to null below.
            _tbSearch.Text = "No file loaded.";
            tbLastModified.Text = "No file loaded.";
            CredentialFile = null;
            tbCredentialPath.Text = NoFileLoaded;

            ToggleEnableDisable(false);
            // Stops the inactivity timer that LaunchDecryptor starts, so no warning appears with
            // nothing loaded.
            SmartControls.InactivityListener.TimerRunning = false;
        }

        ///<summary>
        ///Initializes the recent items file dynamically so that I can easily pull information from the settings file
        ///</summary>
        private void InitializeRecentItems()
        {
            NumberOfRecentItems = 10;
            // All ten menu slots are created up front and hidden. UpdateRecentFiles fills and
            // shows them.
            RecentFiles = new ToolStripMenuItem[NumberOfRecentItems];
            for (int i = 0; i < NumberOfRecentItems; i++)
            {
                ToolStripMenuItem RecentItem = new ToolStripMenuItem();
                RecentItem.Visible = false;
                RecentItem.Click += RecentTSMIClick;
                RecentFiles[i] = RecentItem;
                recentToolStripMenuItem.DropDownItems.Add(RecentItem);
            }
        }

        ///<summary>
        ///Updates the file path that the file is saved at
        ///</summary>
        ///<param name="sender">The control that invoked this function</param>
        ///<param name="e">EventArgs</param>
        public void UpdateFilePath(Object sender, EventArgs e)
        {
            // The old path is captured before FilePath is overwritten, because it is needed for
            // the delete below.
            string oldPath = CredentialFile.FilePath;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.InitialDirectory = GetInitialDirectory();
                sfd.Title = "New Save Path";
                sfd.Filter = "Credential Files (.cscf)|*.cscf";
                
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    CredentialFile.FilePath = sfd.FileName;
                    // The old file is deleted only after the save to the new path succeeds, and not
                    // when the new path is the old one. If the delete throws, the error is shown and
                    // the new path is still kept.
                    if (CredentialFile.SaveRecords())
                    {
                        // Remembers the new location for GetInitialDirectory and persists it at
                        // once.
                        CurrentSetting.LastSavePath = CredentialFile.FilePath;
                        CurrentSetting.SettingsFile.SaveRecords();

                        try
                        {
                            if (!string.Equals(Path.GetFullPath(oldPath), Path.GetFullPath(CredentialFile.FilePath), StringComparison.OrdinalIgnoreCase))
                                File.Delete(oldPath);
                        }
                        catch (Exception ex)
                        {
                            MessageHandler.AppendToErrorMessage(ex.Message);
                            new ErrorDialog("Credential Safe", Dashboard.programIcon);
                        }

                        tbCredentialPath.Text = CredentialFile.FilePath;
                    }
                }
            }
        }

        ///<summary>
        ///Enables or disables controls after a credential file is loaded or unloaded
        ///</summary>
        ///<param name="enable">The flag that dictates if the controls should be enabled (true) or disabled (false)</param>
        private void ToggleEnableDisable(bool enable)
        {
            foreach (Control c in ControlsEnableUponFileLoad)
            {
                c.Enabled = enable;
            }

            foreach (ToolStripMenuItem tsmi in ItemsEnableUponFileLoad)
            {
                tsmi.Enabled = enable;
            }

            // The lists also enable or disable their own associated controls and menu items.
            foreach (RecordList rl in recordLists.Values)
            {
                rl.ControlToggle(enable);
                rl.ItemToggle(enable);
            }
        }

        ///<summary>
        ///A function to post processing of a credential file 
        ///</summary>
        private void ProcessCredentialFile()
        {
            _lvCards.Initialize(CredentialFile, RecordTypes.CardRecordType);
            _lvCredentials.Initialize(CredentialFile, RecordTypes.CredentialRecordType);

            tbCredentialPath.Text = CredentialFile.FilePath;
            // On a first load the search box still holds the placeholder text. Changing it fires
            // UpdateLists, which fills both lists unfiltered and sets the last modified time.
            _tbSearch.Text = "";
            UpdateRecentFiles(true);
            // Refreshes the loaded count and the action labels for the tab that is already
            // selected.
            TabChange(null, null);

            ToggleEnableDisable(true);
        }

        private void InitializeLV() 
        {
            recordLists = new Dictionary<int, RecordList>();

            recordLists.Add(RecordTypes.CredentialRecordType, _lvCredentials);
            recordLists.Add(RecordTypes.CardRecordType, _lvCards);
            
            foreach (int index in recordLists.Keys)
            {
                RecordList lv = recordLists[index];

                lv.AssociatedTSMI = new ToolStripMenuItem[] { addRecordTSMI, ctAddRecordTSMI };
                lv.AssociatedControls = new Control[] { btnAddRecord };
                lv.RecordType = index;
                lv.MouseDoubleClick += ViewRecord;
                lv.KeyDown += KeyPressed;
                lv.ContextMenu = LVContextMenu;
                lv.SelectedIndexChanged += LVSelectionChange;

                string[] columns = (index == RecordTypes.CardRecordType ? Card.Columns : Credential.Columns);
                int[] columnSizes = (index == RecordTypes.CardRecordType ? Card.ColumnSizes : Credential.ColumnSizes);
                int[] DataTypes = (index == RecordTypes.CardRecordType ? Card.DataTypes : Credential.DataTypes);

                lv.Sorter.DataTypes = DataTypes;

                for (int j = 0; j < columns.Length; j++)
                {
                    lv.Columns.Add(columns[j], columnSizes[j], HorizontalAlignment.Left);
                }
                
                // Each tab page's Tag points to its list, and UpdateNumberLoaded reads it back
                // from there. This relies on tab page order matching the RecordTypes values used
                // as keys.
                DashboardTabs.TabPages[index].Tag = lv;
            }
        }

        ///<summary>
        ///A function to handle key press events on listview items
        ///</summary>
        private void KeyPressed(object sender, KeyEventArgs args)
        {
            if (args.KeyCode == Keys.Return)
            {
                ViewRecord(sender, args);
            }
        }

        ///<summary>
        ///Updates the recent files
        ///</summary>
        ///<param name="saveFile">Flag that determines if recent files should be saved (true) or not (false)</param>
        public void UpdateRecentFiles(bool saveFile) 
        {
            if (CurrentSetting.RecentFilesEnabled)
            {
                string delimiter = "[:]";
                // An empty RecentFiles setting yields an empty list and no visible menu items.
                List<string> RecentFilesList = CurrentSetting.RecentFiles.Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries).ToList();

                if (CredentialFile != null)
                {
                    string filepath = CredentialFile.FilePath;

                    // An entry that is already listed is moved rather than duplicated. Remove then
                    // Add puts it at the end, which is the newest position.
                    if (RecentFilesList.Contains(filepath))
                        RecentFilesList.Remove(filepath);

                    RecentFilesList.Add(filepath);

                    // Only one entry is dropped, the oldest at index 0. That holds the list at
                    // NumberOfRecentItems when it held at most that many before this call.
                    if (RecentFilesList.Count > NumberOfRecentItems)
                        RecentFilesList.RemoveAt(0);
                }

                foreach (ToolStripMenuItem rfi in RecentFiles)
                {
                    rfi.Visible = false;
                }

                int count = 0;
                string newRecentFiles = "";
                // Walks the list backwards so the newest entry gets slot 0 and label "1:". For
                // example, a stored "[:]a[:]b[:]c" shows as "1: c", "2: b", "3: a".
                for (int i = RecentFilesList.Count - 1; i > -1; i--)
                {
                    string file = RecentFilesList[i];
                    RecentFiles[count].Text = (count + 1) + ": " + file;
                    RecentFiles[count].Tag = file;
                    RecentFiles[count].Visible = true;

                    count++;
                }

                // Every entry is written with a leading delimiter, so ["a","b"] becomes
                // "[:]a[:]b". The split above uses RemoveEmptyEntries, which drops the empty piece
                // before the first delimiter.
                for (int i = 0; i < RecentFilesList.Count; i++)
                {
                    newRecentFiles += delimiter + RecentFilesList[i];
                }

                // Passing false only refreshes the menu. The setting keeps its stored string and
                // nothing is written to disk.
                if (saveFile)
                {
                    CurrentSetting.RecentFiles = newRecentFiles;
                    CurrentSetting.SettingsFile.SaveRecords();
                }
            }
            else
            {
                foreach (ToolStripMenuItem tsmi in RecentFiles)
                {
                    tsmi.Visible = false;
                }
            }
        }

        ///<summary>
        ///Updates the credentials list view
        ///</summary>
        ///<param name="sender">Control that invoked this function</param>
        ///<param name="e">EventArgs</param>
        public void UpdateLists(Object sender, EventArgs e)
        {
            // LastSaved holds the save time in ticks, which FromBinary reads back as that time.
            DateTime time = DateTime.FromBinary(CredentialFile.LastSaved);
            tbLastModified.Text = time.ToShortDateString() + " " + time.ToShortTimeString();

            _lvCredentials.UpdateListing(_tbSearch.Text, CredentialFile.GetRecordListing(RecordTypes.CredentialRecordType));
            _lvCards.UpdateListing(_tbSearch.Text, CredentialFile.GetRecordListing(RecordTypes.CardRecordType));

            UpdateNumberLoaded();
        }

        ///<summary>
        ///A change of selection into one list view will remove selection of items in other list views
        ///</summary>
        private void LVSelectionChange(Object s, EventArgs e)
        {
            // Clears the selection in whichever list is not on the current tab. Selection-driven
            // buttons and GetSelectedRecord then only ever act on the visible list.
            RecordList other = recordLists[DashboardTabs.SelectedIndex].RecordType == RecordTypes.CardRecordType ? recordLists[RecordTypes.CredentialRecordType] : recordLists[RecordTypes.CardRecordType] ;
            other.DeselectItem();
        }

        ///<summary>
        ///Gets the selected record
        ///</summary>
        ///<returns>BaseRecord</returns>
        private BaseRecord GetSelectedRecord()
        {
            Record rawRecord = CredentialFile.GetRecord(recordLists[DashboardTabs.SelectedIndex].GetSelectedItemKey());
            // Any tab other than the card tab is read as a credential record.
            return DashboardTabs.SelectedIndex != RecordTypes.CardRecordType ? (BaseRecord)new Credential(rawRecord) : new Card(rawRecord);
        }

        ///<summary>
        ///Opens the URL of the selected credential
        ///</summary>
        ///<param name="sender">The control that invoked this method</param>
        ///<param name="e">EventArgs</param>
        private void VisitURL(Object sender, EventArgs e)
        {
            string url = ((Credential)GetSelectedRecord()).URL;

            if (url != "")
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    MessageHandler.AppendToErrorMessage(ex.Message);
                    new ErrorDialog("Credential Safe", Dashboard.programIcon);
                }
            }
        }

        ///<summary>
        ///Gets the initial directory based off of default or last save path
        ///</summary>
        ///<returns>The Initial Directory to open dialog boxes too</returns>
        private string GetInitialDirectory()
        {
            // Falls back to the user's Personal folder when last-save is disabled or the
            // remembered file no longer exists.
            return CurrentSetting.LastSaveEnabled && File.Exists(CurrentSetting.LastSavePath) ? Path.GetDirectoryName(CurrentSetting.LastSavePath) : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        ///<summary>
        ///Creates a new credential file
        ///</summary>
        ///<param name="sender">Control that invoked this function</param>
        ///<param name="e">EventArgs</param>
        private void NewCredentialFile(Object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "New Credential File";
                sfd.Filter = "Credential Files (.cscf)|*.cscf";
                sfd.InitialDirectory = GetInitialDirectory();

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The keys are collected before anything is unloaded, so cancelling here
                    // leaves the current file open.
                    using (UpdateKeys enterKey = new UpdateKeys()) 
                    {
                        if (enterKey.ShowDialog() == DialogResult.OK)
                        {
                            //Unload any other file if one is currently loaded
                            if (CredentialFile != null)
                                UnloadCredentialFile();

                            //Create the file, save it, then add all records stored in matching database
                            CredentialFile = new CredentialFile(sfd.FileName, enterKey.CryptographicKeys, this);

                            // Creation time is stamped in ticks, and the file is saved at once so
                            // it exists on disk before the lists are filled.
                            CredentialFile.TimeCreated = DateTime.Now.Ticks;
                            CredentialFile.SaveRecords();

                            ProcessCredentialFile();
                            
                            enterKey.Close();
                        }
                    }
                }
            }
        }

        public bool Authenticate()
        {
            bool authenticated = true;

            //Check if a second key exists, and authenticate it
            if (CredentialFile.CryptographicKeys.Length == 2)
            {
                using (SequenceForm sf = new SequenceForm())
                {
                    sf.Text = "Image Sequence Authentication";

                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        // The entered sequence must equal the stored second key exactly.
                        authenticated = (sf.SequenceKey == CredentialFile.CryptographicKeys[1]);
                    }
                    else
                    {
                        authenticated = false;
                    }
                }
            }


            if (authenticated)
            {
                using (EnterDecryptionKey enterKey = new EnterDecryptionKey())
                {
                    enterKey.Text = "Encryption Key Authentication";
                    if (enterKey.ShowDialog() == DialogResult.OK)
                    {
                        // The typed key must equal the stored first key exactly.
                        authenticated = (enterKey.Key == CredentialFile.CryptographicKeys[0]);
                    }
                    else
                    {
                        authenticated = false;
                    }
                }
            }

            if(!authenticated)
                CustomMessager.ShowMessage(MessageCategory.Notice, "Authentication Failure", "Failed to authenticate using the credentials provided.", Icon);

            return authenticated;
        }

        ///<summary>
        ///Launches the decryptor with the given filepath
        ///</summary>
        ///<param name="filepath">The path of the credential file to decrypt</param>
        public void LaunchDecryptor(string filepath)
        {
            string secondKey = null;

            //Check if this is a two factor credentials file (prompt for extra input)
            if (Cryptographer.FileUsesTwoFactor(filepath))
            {
                using (SequenceForm sf = new SequenceForm())
                {
                    if (sf.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    secondKey = sf.SequenceKey;
                }
            }

            using (EnterDecryptionKey enterKey = new EnterDecryptionKey())
            {
                if (enterKey.ShowDialog() == DialogResult.OK)
                {
                    //Unload any other file if one is currently loaded
                    if (CredentialFile != null)
                        UnloadCredentialFile();

                    //Open the file, ensure the key is correct, then add all records stored in matching database
                    CredentialFile = new CredentialFile(filepath, secondKey == null ? new string[] { enterKey.Key } : new string[] { enterKey.Key, secondKey }, this);

                    // A false result from LoadRecords is reported to the user as a wrong key.
                    if (CredentialFile.LoadRecords())
                    {
                        // The inactivity timer starts only after a successful load, and only if
                        // the setting is on.
                        if (CurrentSetting.CheckInactivity)
                            SmartControls.InactivityListener.LaunchTimer();

                        ProcessCredentialFile();

                        _tbSearch.Text = "";
                        enterKey.Close(); //close the key dialog
                    }
                    else
                        new ErrorHandler.ErrorDialog("Invalid decryption key.", Icon);

                }
            }
        }

        ///<summary>
        ///Loads a credential file
        ///</summary>
        ///<param name="sender">The control that invoked this function</param>
        ///<param name="e">EventArgs</param>
        private void LoadCredentialFile(Object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Load Credential File";
                ofd.Filter = "Credential Files (.cscf)|*.cscf";
                ofd.InitialDirectory = GetInitialDirectory();

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    LaunchDecryptor(ofd.FileName);
                }
            }
        }

        ///<summary>
        ///A function used to export all credentails to a plain text file
        ///</summary>
        ///<param name="sender">The control that invoked this function</param>
        ///<param name="e">EvetnArgs</param>
        public void Export(Object sender, EventArgs e)
        {
            // Starts true, so cancelling the save dialog shows no error.
            bool success = true;

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.InitialDirectory = GetInitialDirectory();
                sfd.Title = "Export Credentials";
                sfd.Filter = "Text File (.txt)|*.txt";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.WriteAllText(sfd.FileName, CredentialFile.GetExportText());

                        // The user is offered to open the exported file only after it was written
                        // without an exception.
                        if (CustomMessager.ShowMessage(MessageCategory.YesNo, "Export Successful", "The operation completed successfully. Would you like to open the file for viewing?", programIcon) == DialogResult.Yes)
                        {
                            Process.Start(sfd.FileName);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageHandler.AppendToErrorMessage(ex.Message);
                        success = false;
                    }
                }

                if (!success)
                {
                    new ErrorDialog("Failed to Export", programIcon);
                }
            }
        }

        ///<summary>
        ///A function to handle the show in foreground setting
        ///</summary>
        private void UpdateForeground()
        {
            //Check Setting
            TopMost = CurrentSetting.KeepInForeground;
            // The setting is shared with the form manager so other forms follow the same topmost
            // state.
            SmartControls.SmartFormManager.TopMost = TopMost;
        }

        ///<summary>
        ///A function to launch the settings form
        ///</summary>
        ///<param name="sender">Control that invoked this function</param>
        ///<param name="e">EventArgs</param>
        private void LaunchSettings(Object sender, EventArgs e)
        {
            using (AdjustSettings aDialog = new AdjustSettings())
            {
                if (aDialog.ShowDialog() == DialogResult.OK)
                {
                    //Update selected files and save option
                    UpdateRecentFiles(false);
                    UpdateWorkFactor();
                    UpdateForeground();
                }
            }
        }

        ///<summary>
        ///Deletes the selected record
        ///</summary>
        ///<param name="sender">The control that invoked this method</param>
        ///<param name="e">EventArgs</param>
        private void DeleteRecord(Object sender, EventArgs e)
        {
            //Get the selected item, if there is one
            int key = recordLists[DashboardTabs.SelectedIndex].GetSelectedItemKey();
            // A key of -1 means nothing is selected, and the method then does nothing.
            if (key != -1)
            {
                if (CustomMessager.ShowMessage(MessageCategory.YesNo, "Are You Sure?", "Are you sure that you want to delete " + (DashboardTabs.SelectedIndex == RecordTypes.CardRecordType ? "card" : "credential") + " record: " + new BaseRecord(CredentialFile.GetRecord(key)).Descriptor + "?", programIcon) == DialogResult.Yes)
                {
                    CredentialFile.RemoveRecord(key, true);
                    // The lists are reloaded from the file so the deleted record disappears and
                    // the count updates.
                    UpdateLists(null, null);
                }
            }
        }

        private void Action1(Object sender, EventArgs e)
        {
            // On the credential tab this opens the URL. On the card tab it copies the expiration
            // date.
            if (DashboardTabs.SelectedIndex == RecordTypes.CredentialRecordType)
            {
                VisitURL(sender, e);
            }
            else
            {
                Card c = (Card)GetSelectedRecord();
                Clipboard.SetText(c.Expiration);
            }
        }

        private void Action2(Object sender, EventArgs e)
        {
            // On the credential tab this copies the user name. On the card tab it copies the
            // security code.
            CopyBaseRecordAttribute(DashboardTabs.SelectedIndex == RecordTypes.CredentialRecordType ? Credential.att_UserName : Card.att_CVV);
        }

        private void Action3(Object sender, EventArgs e)
        {
            // On the credential tab this copies the password. On the card tab it copies the card
            // number.
            CopyBaseRecordAttribute(DashboardTabs.SelectedIndex == RecordTypes.CredentialRecordType ? Credential.att_Password : Card.att_CardNumber);
        }

        private void CopyBaseRecordAttribute(string attribute)
        {
            BaseRecord br = new BaseRecord(CredentialFile.GetRecord(recordLists[DashboardTabs.SelectedIndex].GetSelectedItemKey()));
            br.CopyAttribute(attribute);
        }

        private void ViewRecord(Object sender, EventArgs e)
        {
            GetSelectedRecord().ViewRecord(new Object[] { CredentialFile });
        }

        private void EditRecord(Object sender, EventArgs e)
        {
            GetSelectedRecord().EditRecord(new Object[] { CredentialFile });
        }

        private void About(Object sender, Object EventArgs)
        {
            new About(Properties.Resources.Safe_128x128, programIcon);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _tbSearch.Text = "";
        }

        private void ChangeMasterKey(Object sender, EventArgs e)
        {
            // Both current keys must be confirmed before new ones are accepted.
            if (Authenticate())
            {
                using (UpdateKeys enterKey = new UpdateKeys())
                {
                    if (enterKey.ShowDialog() == DialogResult.OK)
                    {
                        // The new keys are saved straight away, so the file on disk uses them from
                        // now on.
                        CredentialFile.CryptographicKeys = enterKey.CryptographicKeys;
                        CredentialFile.SaveRecords();
                        CustomMessager.ShowMessage(MessageCategory.Notice, "Update Successful", "Authentication keys updated successfully.", this.Icon);
                    }
                }
            }
        }

        private void AddRecord(Object sender, EventArgs e)
        {
            //Registration Check
            if (!Licensing.Registered && CredentialFile.NumberOfRecords >= 25)
            {
                CustomMessager.ShowMessage(MessageCategory.Notice, "Please Register", "The unregistered version of this product can store up to 25 credentials. Register the product to store as many credentials as you want.", Icon);
            }
            else
            {
                GetSelectedRecord().AddRecord(new Object[] { CredentialFile });
            }
        }

        private void updateKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CredentialFile.CryptographicKeys[0] = Cryptographer.SHA256HashPassPhrase(CredentialFile.CryptographicKeys[0]);
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterProduct regDialog = new RegisterProduct(URL.Register);
            regDialog.ShowDialog();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void importCredentialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string[] file = Encoding.UTF8.GetString(File.ReadAllBytes(ofd.FileName)).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                    foreach (string line in file)
                    {
                        string[] chunks = line.Split(new string[] { CurrentSetting.ExportDelimeter }, StringSplitOptions.None);
                        // A blank line, such as the one after a final newline, or a line short of the
                        // six exported fields holds no credential.
                        if (chunks.Length < 6)
                            continue;
                        CredentialFile.UpdateRecord(new Credential(CredentialFile.NextKey, chunks[1], chunks[0], chunks[3], chunks[4], chunks[2], chunks[5], CredentialFile), true);
                    }
                }

                UpdateLists(null, null);
            }
        }

        private void RecentTSMIClick(Object sender, EventArgs e)
        {
            // Tag holds the bare path. Text carries the "n: " prefix and cannot be used as a path.
            LaunchDecryptor(((ToolStripMenuItem)sender).Tag.ToString());
        }

        private void CategoryChange(Object sender, EventArgs e)
        {
            UpdateLists(null, null);
        }

        ///<summary>
        ///Updates the work factor with respect to a credential file
        ///</summary>
        private void UpdateWorkFactor()
        {
            // Only a file that is currently loaded picks up the new strength.
            if (CredentialFile != null)
            {
                CredentialFile.WorkFactor = CurrentSetting.EncryptionStrength;
            }
        }
    }
}
