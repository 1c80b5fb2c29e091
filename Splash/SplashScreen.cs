/*
 * Builds a borderless, topmost splash form from the given details, shows it at once without
 * blocking, and disposes it when its timer first ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Splash
{
	/// <summary>
	/// Shows the product's details and picture, and closes itself after the given seconds.
	/// </summary>
	public class SplashScreen : Form
	{
		private PictureBox pbImage;
		private Label lblProduct;
		private Label lblDetails;
		private Timer closeTimer;

		public SplashScreen(string product, string version, string licensedTo, string expiration, Image image, int seconds, string productId, Icon icon, string copyrightStart)
		{
			InitializeComponent();
			if (icon != null)
				Icon = icon;
			Text = product;
			pbImage.Image = image;
			lblProduct.Text = product + " " + version;
			lblDetails.Text = "Licensed to: " + licensedTo + "\nExpiration: " + expiration + "\nProduct ID: " + productId
				+ "\nCopyright " + copyrightStart + " - " + DateTime.Now.Year;
			// Seconds below 1 count as 1, so 0 gives 1000 ms and 5 gives 5000 ms.
			closeTimer.Interval = Math.Max(1, seconds) * 1000;
			// Stopping first keeps the tick from firing again.
			closeTimer.Tick += (s, e) => { closeTimer.Stop(); Dispose(); };
			closeTimer.Start();
			Show();
		}

		private void InitializeComponent()
		{
			pbImage = new PictureBox();
			lblProduct = new Label();
			lblDetails = new Label();
			closeTimer = new Timer();
			SuspendLayout();
			// pbImage
			pbImage.Location = new Point(12, 12);
			pbImage.Name = "pbImage";
			pbImage.Size = new Size(128, 128);
			pbImage.SizeMode = PictureBoxSizeMode.Zoom;
			// lblProduct
			lblProduct.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
			lblProduct.Location = new Point(150, 12);
			lblProduct.Name = "lblProduct";
			lblProduct.Size = new Size(240, 30);
			// lblDetails
			lblDetails.Location = new Point(150, 50);
			lblDetails.Name = "lblDetails";
			lblDetails.Size = new Size(240, 90);
			// SplashScreen
			BackColor = Color.White;
			ClientSize = new Size(400, 152);
			Controls.Add(pbImage);
			Controls.Add(lblProduct);
			Controls.Add(lblDetails);
			FormBorderStyle = FormBorderStyle.None;
			Name = "SplashScreen";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ResumeLayout(false);
		}
	}
}
