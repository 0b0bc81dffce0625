/*
 * Shows the terms of a tournament or Sit & Go table before the player joins. On load,
 * PopulateSettings reads the RegistrationDetail passed to the constructor and sets TableType,
 * which rewrites the label and buttons for the mode. It then fills three list groups: table
 * settings, payouts and blind schedule. Sign Up sends a SIGNUP packet with the user name and
 * closes the dialog; the close button ends the whole application in tournament mode and only
 * closes the dialog otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Mystic.UICommon;
using Mystic.Utility;

namespace Mystic.Client.Poker {
	public class formRegistration : Form
	{
		/// <summary>
		/// PopulateSettings casts the numeric table type straight to this enum, so 0 is Tournament
		/// and 1 is SitAndGo; any other number matches neither branch of the TableType setter.
		/// </summary>
		public enum RegistrationMode
		{
			Tournament,
			SitAndGo
		}

		#region Designer Controls
		private GelButton buttonClose;
		private GelButton buttonRegister;
		private Label labelInformation;
		private ListView listViewGameSettings;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		
		private IContainer components = null;

		#endregion

		#region Private Fields
		private RegistrationMode _tableType;
		/// <summary>
		/// Null when the parameterless constructor is used; PopulateSettings then throws on its
		/// first line, and the catch leaves the list empty.
		/// </summary>
		private RegistrationDetail _gameSettings = null;
		#endregion

		public formRegistration() {
			InitializeComponent(); 
		}

		public formRegistration(RegistrationDetail r) {
			InitializeComponent();
			_gameSettings = r;
		}

		private void formRegistration_Load(object sender, EventArgs e)
		{
			PopulateSettings();
		}

        /// <summary>
        /// Paints a diagonal gradient whose sigma bell shape puts black at the middle and slate
        /// gray at both corners; the brush is rebuilt and disposed on every paint.
        /// </summary>
        private void formRegistration_Paint(object sender, PaintEventArgs e) {
            using (LinearGradientBrush brush = new LinearGradientBrush(
                 ClientRectangle, Color.LightSlateGray, Color.Black, LinearGradientMode.ForwardDiagonal)) {
                brush.SetSigmaBellShape(0.5f);
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

		public void AddEventParameter(string Description, string Value) {
			listViewGameSettings.Items.Add(new ListViewItem(new[] {Description, Value}));
		}

		/// <summary>
		/// Groups[0], [1] and [2] are Table Settings, Payouts and Blind Schedule, in the order
		/// InitializeComponent adds them. An exception stops filling at that row and keeps the rows
		/// already added.
		/// </summary>
		private void PopulateSettings() {

			try {
				TableType = (RegistrationMode) _gameSettings.TableType.ToInt(0);

				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Entry Fee", _gameSettings.EntryFee.ToInt(0) == 0 ? "FREE" : _gameSettings.EntryFee }) { Group = listViewGameSettings.Groups[0] });
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Your Chip Balance", Global.MyChipBalance }) { Group = listViewGameSettings.Groups[0] });
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Blind Level Intervals", _gameSettings.BlindRoundDuration }) { Group = listViewGameSettings.Groups[0] });
				if(_gameSettings.BountyCount.ToInt(0) > 0) {
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Bounties", _gameSettings.BountyCount }) { Group = listViewGameSettings.Groups[0] });
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Bounty Reward", _gameSettings.BountyBonus }) { Group = listViewGameSettings.Groups[0] });
				} else {
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Bounties", "None" }) { Group = listViewGameSettings.Groups[0] });
				}
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Game Format", _gameSettings.GetTableType() }) { Group = listViewGameSettings.Groups[0] });
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Passholders Only", _gameSettings.PassholdersOnly }) { Group = listViewGameSettings.Groups[0] });
				// Mode 0 lists maximum players, the prize pool and only the bonuses that are
				// positive; other modes list the required player count and prize pool.
				if(_gameSettings.TableType.ToInt(0) == 0) { //Multi-Table Tournament
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Maximum Players", _gameSettings.MaxPlayers }) { Group = listViewGameSettings.Groups[0] });
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Tournament Prize Pool", _gameSettings.TournamentPrizePool }) { Group = listViewGameSettings.Groups[0] });
					if(_gameSettings.EliminationBonusReward.ToInt(0) > 0) listViewGameSettings.Items.Add(new ListViewItem(new[] { "Elimination Bonus", _gameSettings.EliminationBonusReward }) { Group = listViewGameSettings.Groups[0] });
					if(_gameSettings.LowHandBonusReward.ToInt(0) > 0) listViewGameSettings.Items.Add(new ListViewItem(new[] { "Low Hand Bonus", _gameSettings.LowHandBonusReward }) { Group = listViewGameSettings.Groups[0] });
					if(_gameSettings.HighHandBonusReward.ToInt(0) > 0) listViewGameSettings.Items.Add(new ListViewItem(new[] { "High Hand Bonus", _gameSettings.HighHandBonusReward }) { Group = listViewGameSettings.Groups[0] });
				} else { //Sit & Go Table
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Players", _gameSettings.RequiredPlayers }) { Group = listViewGameSettings.Groups[0] });
					listViewGameSettings.Items.Add(new ListViewItem(new[] { "Prize Pool", _gameSettings.PrizePool }) { Group = listViewGameSettings.Groups[0] });
				}
			
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Progressives", _gameSettings.Progressives }) { Group = listViewGameSettings.Groups[0] });
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Starting Chips", _gameSettings.StartingChips }) { Group = listViewGameSettings.Groups[0] });
				listViewGameSettings.Items.Add(new ListViewItem(new[] { "Turn Time Limit", _gameSettings.AllowedActionTime }) { Group = listViewGameSettings.Groups[0] });

				foreach (string y in _gameSettings.GetPayoutStructure()) {
					// Each payout entry is split at '|' into label and value; an entry without '|'
					// throws, and the catch ends population there.
					listViewGameSettings.Items.Add(new ListViewItem(new[] { y.Split('|')[0], y.Split('|')[1] }) { Group = listViewGameSettings.Groups[1] });
				}

				var roundCount = 0;
				// Entries starting with "break", in any case, show as a break row without
				// advancing the counter: 10/20, Break, 20/40 become Round 1, BREAK, Round 2.
				foreach (string y in _gameSettings.GetBlindSchedule()) {
					if(!y.ToLower().StartsWith("break")) {
						listViewGameSettings.Items.Add(new ListViewItem(new[] { "Round " + (++roundCount), y }) { Group = listViewGameSettings.Groups[2] });
					} else {
						listViewGameSettings.Items.Add(new ListViewItem(new[] { "-- BREAK -- ", "-- BREAK --" }) { Group = listViewGameSettings.Groups[2] });
					}

				}

			} catch (Exception) {}
		}

		/// <summary>
		/// %BUTTON% is replaced only while it is still in the label, so a second assignment leaves
		/// the text as it is. Sit &amp; Go hides Sign Up, relabels the close button and lengthens
		/// the list into the space of the hidden button.
		/// </summary>
		public RegistrationMode TableType {
			get { return _tableType; }
			set {
				_tableType = value;
				if(_tableType == RegistrationMode.SitAndGo) {
					labelInformation.Text = labelInformation.Text.Replace("%BUTTON%", "taking a seat");
					buttonClose.Text = "I Understand";
					listViewGameSettings.Height = 286;
					buttonRegister.Visible = false;
				}

				if(_tableType == RegistrationMode.Tournament) {
					labelInformation.Text = labelInformation.Text.Replace("%BUTTON%", "clicking 'Sign Up'");
					buttonRegister.Visible = true;
				}
			}
		}

		/// <summary>
		/// Disabled first so a second click cannot send another SIGNUP before the form closes.
		/// </summary>
		private void buttonRegister_Click(object sender, EventArgs e) {
			buttonRegister.Enabled = false;
			ConnectionManager.Instance.SendPacket(new PokerPacket("SIGNUP", new[] {Global.UserName}));
			this.Close();
		}

		/// <summary>
		/// buttonClose is also the form's CancelButton, so pressing Escape raises this click too;
		/// in tournament mode that exits the application.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e) {
			if(_tableType == RegistrationMode.Tournament) {
				//User declined the tournament, exit the application
				Application.Exit();
			} else {
				//User agrees
				this.Close();
			}
		}

		/// <summary>
		/// Reads TableType as it stands at the time of the call; before Load runs it is still the
		/// default Tournament. Setting false replaces the whole label, which removes the %BUTTON%
		/// placeholder.
		/// </summary>
		public bool SignupsAllowed {
			set {
				buttonRegister.Enabled = value;
				if(!value) {
					labelInformation.Text = "This {0} is not accepting registrations.".FormatWith(TableType == RegistrationMode.Tournament ? "tournament event" : "Sit & Go table");
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			var listViewGroup1 = new ListViewGroup("Table Settings", HorizontalAlignment.Center);
			var listViewGroup2 = new ListViewGroup("Payouts", HorizontalAlignment.Center);
			var listViewGroup3 = new ListViewGroup("Blind Schedule", HorizontalAlignment.Center);
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(formRegistration));
			this.buttonClose = new Mystic.UICommon.GelButton();
			this.buttonRegister = new Mystic.UICommon.GelButton();
			this.labelInformation = new System.Windows.Forms.Label();
			this.listViewGameSettings = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.CheckBoxMode = false;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.DisableHighlightEffects = false;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClose.ForeColor = System.Drawing.Color.White;
			this.buttonClose.GradientBottom = System.Drawing.Color.Black;
			this.buttonClose.GradientTop = System.Drawing.Color.ForestGreen;
			this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonClose.ImageSize = new System.Drawing.Size(0, 0);
			this.buttonClose.IsChecked = false;
			this.buttonClose.Location = new System.Drawing.Point(192, 366);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(177, 37);
			this.buttonClose.StretchImage = false;
			this.buttonClose.TabIndex = 10;
			this.buttonClose.Text = "Cancel";
			this.buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonRegister
			// 
			this.buttonRegister.BackColor = System.Drawing.Color.SpringGreen;
			this.buttonRegister.CheckBoxMode = false;
			this.buttonRegister.DisableHighlightEffects = false;
			this.buttonRegister.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRegister.ForeColor = System.Drawing.Color.White;
			this.buttonRegister.GradientBottom = System.Drawing.Color.Black;
			this.buttonRegister.GradientTop = System.Drawing.Color.ForestGreen;
			this.buttonRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonRegister.ImageSize = new System.Drawing.Size(0, 0);
			this.buttonRegister.IsChecked = false;
			this.buttonRegister.Location = new System.Drawing.Point(192, 312);
			this.buttonRegister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.Size = new System.Drawing.Size(177, 37);
			this.buttonRegister.StretchImage = false;
			this.buttonRegister.TabIndex = 9;
			this.buttonRegister.Text = "Sign Up";
			this.buttonRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonRegister.UseVisualStyleBackColor = false;
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// labelInformation
			// 
			this.labelInformation.BackColor = System.Drawing.Color.Transparent;
			this.labelInformation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInformation.ForeColor = System.Drawing.Color.White;
			this.labelInformation.Location = new System.Drawing.Point(12, 10);
			this.labelInformation.Name = "labelInformation";
			this.labelInformation.Size = new System.Drawing.Size(541, 42);
			this.labelInformation.TabIndex = 12;
			this.labelInformation.Text = "By %BUTTON% at this table, you agree to the entry fee and game format listed belo" +
    "w, and the entry fee will be deducted from your chip balance.";
			this.labelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listViewGameSettings
			// 
			this.listViewGameSettings.BackColor = System.Drawing.Color.Black;
			this.listViewGameSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewGameSettings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewGameSettings.ForeColor = System.Drawing.Color.White;
			this.listViewGameSettings.FullRowSelect = true;
			listViewGroup1.Header = "Table Settings";
			listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			listViewGroup1.Name = "listViewGroup1";
			listViewGroup2.Header = "Payouts";
			listViewGroup2.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			listViewGroup2.Name = "listViewGroup2";
			listViewGroup3.Header = "Blind Schedule";
			listViewGroup3.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			listViewGroup3.Name = "listViewGroup3";
			this.listViewGameSettings.Groups.Add(listViewGroup1);
			this.listViewGameSettings.Groups.Add(listViewGroup2);
			this.listViewGameSettings.Groups.Add(listViewGroup3);
			this.listViewGameSettings.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewGameSettings.Location = new System.Drawing.Point(92, 63);
			this.listViewGameSettings.MultiSelect = false;
			this.listViewGameSettings.Name = "listViewGameSettings";
			this.listViewGameSettings.Size = new System.Drawing.Size(374, 224);
			this.listViewGameSettings.TabIndex = 13;
			this.listViewGameSettings.UseCompatibleStateImageBehavior = false;
			this.listViewGameSettings.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 171;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 165;
			// 
			// formRegistration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(558, 420);
			this.Controls.Add(this.listViewGameSettings);
			this.Controls.Add(this.labelInformation);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonRegister);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formRegistration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Table Registration";
			this.Load += new System.EventHandler(this.formRegistration_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.formRegistration_Paint);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
