using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartControls
{
	/// <summary>
	/// A button with a tooltip, and background images for its enabled and disabled looks.
	/// </summary>
	public class SmartButton : Button
	{
		readonly ToolTip _toolTip = new ToolTip();
		string _toolTipText;

		public Image BGImageColor { get; set; }
		public Image BGImageGray { get; set; }

		public string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				_toolTipText = value;
				_toolTip.SetToolTip(this, value);
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (BGImageColor != null && BGImageGray != null)
				BackgroundImage = Enabled ? BGImageColor : BGImageGray;
		}
	}
}
