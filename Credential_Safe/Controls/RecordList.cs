/*
 * Shows records as full-row list items and keeps linked controls and menu items in step with the
 * selection. Through ItemSelect, a selection of exactly one item enables the single-item controls
 * and menu items, while ControlToggle and ItemToggle switch the other linked groups when a caller
 * asks. Initialize stores the file and record type and empties the list, and UpdateListing
 * rebuilds the rows from a list of records filtered by search text. The associated arrays and
 * ContextMenu must be assigned before any selection change or right click reaches the handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartControls;
using FileManager;
using Credential_Safe.Models;
using System.Collections.Generic;

namespace Credential_Safe.Controls
{
    /// <summary>
    /// List view of records whose current selection decides which linked buttons and menu
    /// items are enabled.
    /// </summary>
    public class RecordList : SmartListView
    {
        private CredentialFile CredentialFile;
        private System.ComponentModel.IContainer components;
        
        public ToolStripMenuItem[] AssociatedTSMI { get; set; }
        public ContextMenuStrip ContextMenu { get; set; }
        public ToolStripMenuItem[] AssociatedItemTSMI { get; set; }
        public Control[] AssociatedControls { get; set; }
        public Control[] AssociatedItemControls { get; set; }
        public int RecordType { get; set; }
        public RecordList()
        {
            InitializeComponent();
            this.FullRowSelect = true;
            // Every selection change re-evaluates which single-item controls are enabled.
            this.SelectedIndexChanged += ItemSelect;
            this.MouseClick += LVRightClick;
        }

        private void LVRightClick(object sender, MouseEventArgs args)
        {
            if(args.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates, which is what Show takes here, so the
                // menu opens at the pointer.
                ContextMenu.Show(Cursor.Position);
            }
        }
        private void ItemSelect(object sender, EventArgs args)
        {
            foreach (Control C in AssociatedItemControls)
            {
                // These are enabled only when exactly one item is selected, and disabled when none
                // or several are.
                C.Enabled = this.SelectedItems.Count == 1;
            }
            foreach(ToolStripMenuItem TSMI in AssociatedItemTSMI)
            {
                TSMI.Enabled = this.SelectedItems.Count == 1;
            }
        }

        public void ControlToggle(bool enable)
        {
            foreach(Control ctrl in AssociatedControls)
            {
                ctrl.Enabled = enable;
            }
        }
        public void ItemToggle(bool enable)
        {
            foreach(ToolStripMenuItem tsmi in AssociatedTSMI)
            {
                tsmi.Enabled = enable;
            }
        }
        public void DeselectItem()
        {
            // Only a single selection is cleared, and setting Selected to false raises
            // SelectedIndexChanged, so ItemSelect then disables the single-item controls.
            if(this.SelectedItems.Count == 1)
            {
                this.SelectedItems[0].Selected = false;
            }
        }
        public void DeselectAndClear()
        {
            DeselectItem();
            this.Items.Clear();
        }
        public void Initialize(CredentialFile credFile, int recordType)
        {
            this.RecordType = recordType;
            this.CredentialFile = credFile;
            this.Items.Clear();
        }
        public void UpdateListing(string SearchText, List<Record> recList)
        {
            this.BeginUpdate();
            // The sort column is saved before the rebuild and written back before Sort, so the new
            // rows follow the same column.
            int prevSort = Sorter.SortingColumn;
            this.Items.Clear();
            foreach (BaseRecord rec in recList)
            {
                // A record is kept when there is no search text or when its own ContainsText
                // matches.
                if (SearchText == "" || rec.ContainsText(SearchText))
                {
                    this.Items.Add(GenerateLVI(rec.ToStringArray()));
                }
            }
            Sorter.SortingColumn = prevSort;
            this.Sort();
            this.EndUpdate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
