#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartControls;

#endregion

namespace Credential_Safe.Controls
{
	public class PhoneNumberEntry : UserControl, ISmartControl
	{
		#region Private Properties

		private SmartField[] mFields;
		private SmartField[] mRequiredFields;
	    private bool mRequired;
        private bool mReadOnly;

		#endregion

		#region Constructors

		public PhoneNumberEntry()
		{
			InitializeComponent();

			mFields = new SmartField[] {
			               	this.tbAreaCode,
							this.tbFirstThree,
							this.tbLastFour,
							this.tbExt
			               };

			// The extension is left out, so Required and ValidateSC never demand it.
			mRequiredFields = new SmartField[] {
											   this.tbAreaCode,
											   this.tbFirstThree,
											   this.tbLastFour
											   };
		}

		#endregion

		#region Properties

		public bool Required
		{
			get
			{
				return mRequired;
			}
			set
			{
				mRequired = value;
				foreach (SmartField tbField in mRequiredFields)
					tbField.Required = mRequired;
			}
		}

		public bool ReadOnly
		{
			get { return mReadOnly; }
			set
			{
                mReadOnly = value;
                foreach (SmartField tbField in mFields)
                    tbField.ReadOnly = mReadOnly;
			}
		}

		public String PhoneNumber
		{
			get
			{
				// Joins the parts with no separators, the same layout the setter splits.
				return this.tbAreaCode.Text + this.tbFirstThree.Text + this.tbLastFour.Text + ( this.tbExt.Text == "" ? "" : this.tbExt.Text );
			}
			set
			{
				// Expects bare digits, e.g. "5551234567890" gives "555", "123", "4567" and
				// extension "890". Shorter input fills only the leading parts it covers and leaves
				// the others unchanged.
				if (value.Length >= 3) this.tbAreaCode.Text = value.Substring(0, 3);
				if (value.Length >= 6) this.tbFirstThree.Text = value.Substring(3, 3);
				if (value.Length >= 10)
				{
					this.tbLastFour.Text = value.Substring(6, 4);
					this.tbExt.Text = value.Substring(10);
				}
			}
		}

		public String GetValidationError()
		{
			return "";
		}
		#endregion
		public void ShowToolTip(object sender, EventArgs e)
		{
		}

		public void MarkInvalid()
		{
		}

		public bool ValidateSC()
		{
			// When required, area code, first three and last four must all be valid. When not
			// required, text in any of them makes all three required, so a partly entered number
			// fails validation; once all three are empty again, none of them is required. Text in
			// the extension alone never triggers this.
			bool aFilledOut = mRequired;
			foreach( SmartField tb in mRequiredFields)
				aFilledOut = aFilledOut || tb.Text != "";

			foreach (SmartField tbField in mRequiredFields)
				tbField.Required = aFilledOut;

			return tbAreaCode.ValidateSC() && tbFirstThree.ValidateSC() && tbLastFour.ValidateSC();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbLastFour = new SmartControls.SmartIntegerField();
            this.tbFirstThree = new SmartControls.SmartIntegerField();
            this.tbAreaCode = new SmartControls.SmartIntegerField();
            this.tbExt = new SmartControls.SmartField();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-1, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 17);
            this.label9.TabIndex = 33;
            this.label9.Text = "( ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 17);
            this.label10.TabIndex = 34;
            this.label10.Text = " )";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(93, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 17);
            this.label11.TabIndex = 35;
            this.label11.Text = " - ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(171, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 17);
            this.label12.TabIndex = 36;
            this.label12.Text = "Ext. ";
            // 
            // tbLastFour
            // 
            this.tbLastFour.Descriptor = "Last Four";
            this.tbLastFour.InvalidColor = System.Drawing.Color.Empty;
            this.tbLastFour.Location = new System.Drawing.Point(111, 4);
            this.tbLastFour.MaxLength = 4;
            this.tbLastFour.MaxValue = 9999;
            this.tbLastFour.MinLength = 4;
            this.tbLastFour.MinValue = 0;
            this.tbLastFour.Name = "tbLastFour";
            this.tbLastFour.Required = false;
            this.tbLastFour.Resizeable = false;
            this.tbLastFour.Size = new System.Drawing.Size(54, 25);
            this.tbLastFour.TabIndex = 48;
            this.tbLastFour.ToolTipText = null;
            this.tbLastFour.XSizePercentage = 0D;
            this.tbLastFour.YSizePercentage = 0D;
            // 
            // tbFirstThree
            // 
            this.tbFirstThree.Descriptor = "First Three";
            this.tbFirstThree.InvalidColor = System.Drawing.Color.Empty;
            this.tbFirstThree.Location = new System.Drawing.Point(57, 4);
            this.tbFirstThree.MaxLength = 3;
            this.tbFirstThree.MaxValue = 999;
            this.tbFirstThree.MinLength = 3;
            this.tbFirstThree.MinValue = 0;
            this.tbFirstThree.Name = "tbFirstThree";
            this.tbFirstThree.Required = false;
            this.tbFirstThree.Resizeable = false;
            this.tbFirstThree.Size = new System.Drawing.Size(39, 25);
            this.tbFirstThree.TabIndex = 47;
            this.tbFirstThree.ToolTipText = null;
            this.tbFirstThree.XSizePercentage = 0D;
            this.tbFirstThree.YSizePercentage = 0D;
            // 
            // tbAreaCode
            // 
            this.tbAreaCode.Descriptor = "Area Code";
            this.tbAreaCode.InvalidColor = System.Drawing.Color.Empty;
            this.tbAreaCode.Location = new System.Drawing.Point(8, 4);
            this.tbAreaCode.MaxLength = 3;
            this.tbAreaCode.MaxValue = 999;
            this.tbAreaCode.MinLength = 3;
            this.tbAreaCode.MinValue = 0;
            this.tbAreaCode.Name = "tbAreaCode";
            this.tbAreaCode.Required = false;
            this.tbAreaCode.Resizeable = false;
            this.tbAreaCode.Size = new System.Drawing.Size(39, 25);
            this.tbAreaCode.TabIndex = 46;
            this.tbAreaCode.ToolTipText = null;
            this.tbAreaCode.XSizePercentage = 0D;
            this.tbAreaCode.YSizePercentage = 0D;
            // 
            // tbExt
            // 
            this.tbExt.Descriptor = "Ext.";
            this.tbExt.InvalidColor = System.Drawing.Color.Empty;
            this.tbExt.Location = new System.Drawing.Point(197, 4);
            this.tbExt.MaxLength = 5;
            this.tbExt.MinLength = 0;
            this.tbExt.Name = "tbExt";
            this.tbExt.Required = false;
            this.tbExt.Resizeable = false;
            this.tbExt.Size = new System.Drawing.Size(65, 25);
            this.tbExt.TabIndex = 45;
            this.tbExt.ToolTipText = null;
            this.tbExt.XSizePercentage = 0D;
            this.tbExt.YSizePercentage = 0D;
            // 
            // PhoneNumberEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLastFour);
            this.Controls.Add(this.tbFirstThree);
            this.Controls.Add(this.tbAreaCode);
            this.Controls.Add(this.tbExt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PhoneNumberEntry";
            this.Size = new System.Drawing.Size(265, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private SmartField tbExt;
		private SmartIntegerField tbAreaCode;
		private SmartIntegerField tbFirstThree;
		private SmartIntegerField tbLastFour;
		private IContainer components;
	}
}
