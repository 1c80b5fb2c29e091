/*
 * Builds a 3 by 3 grid of numbered tile buttons in the constructor. Each click appends the tile's
 * number, 1 to 9, to _clicks, repeats included, and OK turns the list into SequenceKey. Clear
 * empties the list, and Cancel closes with SequenceKey still null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Security;

namespace ImageSequence
{
	/// <summary>
	/// The user clicks picture tiles in an order; the same clicks always give the same
	/// SequenceKey. Each tile shows its number over its picture.
	/// </summary>
	public class SequenceForm : Form
	{
		const int Tiles = 9, TileSize = 64;
		readonly List<int> _clicks = new List<int>();
		private Label lblInfo;
		private Button btnClear;
		private Button btnOK;
		private Button btnCancel;

		public string SequenceKey { get; private set; }

		public SequenceForm()
		{
			InitializeComponent();
			TopMost = Application.OpenForms.Cast<Form>().Any(form => form.TopMost);
			for (int i = 0; i < Tiles; i++)
			{
				Button tile = new Button();
				tile.BackgroundImage = new Bitmap(TileSize, TileSize);
				tile.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
				// Column is i % 3 and row is i / 3, with 70-pixel steps; tile index 4 lands at
				// (82, 104).
				tile.Location = new Point(12 + (i % 3) * (TileSize + 6), 34 + (i / 3) * (TileSize + 6));
				tile.Name = "tile" + (i + 1);
				tile.Size = new Size(TileSize, TileSize);
				tile.Tag = i + 1;
				tile.Text = (i + 1).ToString();
				tile.Click += TileClick;
				Controls.Add(tile);
			}
		}

		void TileClick(object sender, EventArgs e)
		{
			_clicks.Add((int)((Button)sender).Tag);
			lblInfo.Text = _clicks.Count + " image(s) chosen.";
		}

		void btnClear_Click(object sender, EventArgs e)
		{
			_clicks.Clear();
			lblInfo.Text = "Click the images in your order.";
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			if (_clicks.Count == 0)
			{
				lblInfo.Text = "Choose at least one image.";
				return;
			}
			// Tiles 3, 1, 3 give the text "3,1,3", so order and repeats change the key, which is
			// the hex SHA-256 of that text.
			SequenceKey = Cryptographer.SHA256HashPassPhrase(string.Join(",", _clicks));
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			lblInfo = new Label();
			btnClear = new Button();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			// lblInfo
			lblInfo.Location = new Point(12, 9);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(212, 20);
			lblInfo.Text = "Click the images in your order.";
			// btnClear
			btnClear.Location = new Point(12, 250);
			btnClear.Name = "btnClear";
			btnClear.Size = new Size(66, 28);
			btnClear.Text = "Clear";
			btnClear.Click += btnClear_Click;
			// btnCancel
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(84, 250);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(66, 28);
			btnCancel.Text = "Cancel";
			// btnOK
			btnOK.Location = new Point(156, 250);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(66, 28);
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// SequenceForm
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(236, 288);
			Controls.Add(lblInfo);
			Controls.Add(btnClear);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SequenceForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Image Sequence";
			ResumeLayout(false);
		}
	}
}
