/*
 * Small modeless window reporting that a comparison is running, which centers itself over its
 * owner when first loaded. It is built with the cancel callback to forward and must be shown
 * through ShowWindow, which records the parent the Load handler measures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALBEZA.XmcdDiff
{
	public class DiffProgressDlg : System.Windows.Forms.Form
	{
		#region Setup

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="cancelEventHandler">Invoked when the Cancel button is clicked</param>
		public DiffProgressDlg(NoArgsEventHandler cancelEventHandler)
		{
			CancelHandler += cancelEventHandler;

			InitializeComponent();
			// Manual placement makes the form keep the Location computed in the Load handler
			// below.
			this.StartPosition = FormStartPosition.Manual;
			_inProgressMsg.Text = Properties.Resources.CompareInProgress;

			// Center our window on the parent
			// Executes when the form is loaded
			EventHandler centerOnParent = delegate
			{
				Point parentCenter = CenterPoint(_parentWindow.TopLevelControl.Bounds);
				Point ourCenter = CenterPoint(this.Bounds);
				Point desiredLocation = this.Location;
				// Example: a parent at (100,100) sized 800x600 has center (500,400); a 300x100
				// dialog at (0,0) has center (150,50), so it moves by (350,350). Load runs only on
				// the first Show, so a reused dialog keeps that spot.
				desiredLocation.Offset(parentCenter.X - ourCenter.X, parentCenter.Y - ourCenter.Y);
				this.Location = desiredLocation;
			};
			this.Load += centerOnParent;
		}

		/// <summary>
		/// Shows the dialog, owned by the parent
		/// </summary>
		/// <param name="parent"></param>
		public void ShowWindow(Form parent)
		{
			_parentWindow = parent;
			this.Show(parent);
		}

		#endregion

		#region Cancel

		private event NoArgsEventHandler CancelHandler;

		/// <summary>
		/// User clicked on the cancel button...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.CancelHandler();
		}
		#endregion

		#region Misc

		private System.Drawing.Point CenterPoint(System.Drawing.Rectangle rect)
		{
			// Integer division truncates, so a width of 301 puts the center 150 pixels from the
			// left.
			return new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Generated Designer Code
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Label used to broadcast status messages
		/// </summary>
		protected internal System.Windows.Forms.Label _inProgressMsg;

		/// <summary>
		/// Asks the running comparison to stop
		/// </summary>
		private System.Windows.Forms.Button _btnCancel;

		/// <summary>
		/// Initializes all controls; automatically called by constructor
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiffProgressDlg));
			this._inProgressMsg = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _inProgressMsg
			// 
			resources.ApplyResources(this._inProgressMsg, "_inProgressMsg");
			this._inProgressMsg.Name = "_inProgressMsg";
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// DiffProgressDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this._inProgressMsg);
			this.Controls.Add(this._btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DiffProgressDlg";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Private Stuff

		private Form _parentWindow;
		#endregion
	}
}
