/*
 * Groups a menu item, a toolbar button and an optional context-menu item that perform one action,
 * so that one handler, enabled state, image and text are applied to all of them together.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SmartControls;

namespace Credential_Safe.Controls
{
    public class RelatedControls
    {
        private ToolStripMenuItem _TSMI;
        private ToolStripMenuItem _ContextTSMI;
        private SmartButton _Button;
        public bool Enabled
        {
            // Built without a context-menu item, there is none to update.
            set { _TSMI.Enabled = _Button.Enabled = value; if (_ContextTSMI != null) _ContextTSMI.Enabled = value; }
        }
        /// <summary>
        /// Chains to the three-argument constructor first, so the menu item and button are wired
        /// before the context item gets the same handler.
        /// </summary>
        public RelatedControls(ToolStripMenuItem TSMI, ToolStripMenuItem Context, SmartButton button, EventHandler handler) : this(TSMI, button, handler)
        {
            _ContextTSMI = Context;
            _ContextTSMI.Click += handler;
        }
        public RelatedControls(ToolStripMenuItem TSMI, SmartButton button, EventHandler handler)
        {
            _TSMI = TSMI;
            _Button = button; 
            _TSMI.Click += handler;
            _Button.Click += handler;
        }
        public void ApplyAttributes(Image image, string text)
        {

            _TSMI.Image = image;
            if (_ContextTSMI != null) _ContextTSMI.Image = image;
            _Button.Image = image;
            _TSMI.Text = text;
            if (_ContextTSMI != null) _ContextTSMI.Text = text;
            // The button shows the text as its tooltip rather than as a label.
            _Button.ToolTipText = text;
        }
    }
}
