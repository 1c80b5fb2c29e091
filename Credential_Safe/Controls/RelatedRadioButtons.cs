/*
 * Tracks which radio button in a group is checked, keyed by each button's Text. The constructor
 * records the initially checked button and subscribes to CheckedChanged, and from then on
 * SelectionChange keeps SelectedButton current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Credential_Safe.Controls
{
    public class RelatedRadioButtons
    {
        private Dictionary<string, RadioButton> _related;
        private RadioButton _selected;
        public RadioButton SelectedButton
        {
            get { return _selected; }
            set { _selected = value; }
        }
        public RelatedRadioButtons(RadioButton[] RBs)
        {
            _related = new Dictionary<string, RadioButton>();
            foreach (RadioButton RB in RBs)
            {
                // Two buttons with the same Text make Dictionary.Add throw ArgumentException.
                _related.Add(RB.Text, RB);
                if (RB.Checked) { _selected = RB; }
                RB.CheckedChanged += SelectionChange;
            }
        }
        public void ButtonCheck(string text)
        {
            // An unknown text throws KeyNotFoundException, and checking a known button raises
            // CheckedChanged when its state changes, which updates SelectedButton.
            _related[text].Checked = true;
        }
        private void SelectionChange(object sender, EventArgs e)
        {
            RadioButton Sender = (RadioButton)sender;
            if (Sender.Checked) { SelectedButton = Sender; }
        }
        public void DisableUnchecked()
        {
            foreach (RadioButton RB in _related.Values)
			{
                if(!RB.Checked) { RB.Enabled = false; }
			}
        }

    }
}
