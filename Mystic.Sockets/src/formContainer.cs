/*
 * Hosts an ActiveX socket control on a small Windows form and exposes it through the Socket
 * property. The form must be constructed before the control can be used.
 */
using AxdsSocketLib;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Mystic.Sockets
{
    public class formContainer : Form
    {
        public AxdsSocket socket;
        private IContainer components = null;
		public formContainer()
		{
			InitializeComponent();
		}
		private void formContainer_Load(object sender, System.EventArgs e)
		{

		}
		public AxdsSocket Socket
		{
			get { return socket; }
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The control's saved ActiveX state is loaded from the form's resources, between BeginInit
		/// and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formContainer));
            this.socket = new AxdsSocketLib.AxdsSocket();
            ((System.ComponentModel.ISupportInitialize)(this.socket)).BeginInit();
            this.SuspendLayout();
            // 
            // socket
            // 
            this.socket.Location = new System.Drawing.Point(12, 12);
            this.socket.Name = "socket";
            this.socket.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("socket.OcxState")));
            this.socket.Size = new System.Drawing.Size(28, 28);
            this.socket.TabIndex = 0;
            // 
            // formContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 58);
            this.Controls.Add(this.socket);
            this.Name = "formContainer";
            this.Text = "Container";
            this.Load += new System.EventHandler(this.formContainer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.socket)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
