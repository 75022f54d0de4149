namespace Obsalin
{
	partial class FrmAllanunciosComCoSetting
	{
		private void InitializeComponent()
		{
			this.Tab1 = new Sunny.UI.UITabControl();
			this.TabOptions = new System.Windows.Forms.TabPage();
			this.TabFilters = new System.Windows.Forms.TabPage();
			this.LblLogin = new Sunny.UI.UILabel();
			this.LblUsername = new Sunny.UI.UILabel();
			this.Username = new Sunny.UI.UITextBox();
			this.LblPassword = new Sunny.UI.UILabel();
			this.Password = new Sunny.UI.UITextBox();
			this.LblOptions = new Sunny.UI.UILabel();
			this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
			this.LblPhoneFormat = new Sunny.UI.UILabel();
			this.PhoneFormat = new Sunny.UI.UIComboBox();
			this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
			this.FilterPhoneInitial = new Sunny.UI.UITextBox();
			this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
			this.LblInterval = new Sunny.UI.UILabel();
			this.LblIntervalList = new Sunny.UI.UILabel();
			this.IntervalListMin = new Sunny.UI.UITextBox();
			this.uiLabel11 = new Sunny.UI.UILabel();
			this.IntervalListMax = new Sunny.UI.UITextBox();
			this.LblSecond1 = new Sunny.UI.UILabel();
			this.LblIntervalNextPage = new Sunny.UI.UILabel();
			this.IntervalNextPageMin = new Sunny.UI.UITextBox();
			this.uiLabel7 = new Sunny.UI.UILabel();
			this.IntervalNextPageMax = new Sunny.UI.UITextBox();
			this.LblSecond2 = new Sunny.UI.UILabel();
			this.LblIntervalDetail = new Sunny.UI.UILabel();
			this.IntervalDetailMin = new Sunny.UI.UITextBox();
			this.uiLabel1 = new Sunny.UI.UILabel();
			this.IntervalDetailMax = new Sunny.UI.UITextBox();
			this.LblSecond3 = new Sunny.UI.UILabel();
			this.BtnReset = new Sunny.UI.UISymbolButton();
			this.LblFilterUrls = new Sunny.UI.UILabel();
			this.FilterUrls = new Sunny.UI.UITextBox();
			//
			// TabOptions
			//
			this.LblLogin.Location = new System.Drawing.Point(10, 10);
			this.LblLogin.Size = new System.Drawing.Size(300, 20);
			this.LblUsername.Location = new System.Drawing.Point(10, 36);
			this.LblUsername.Size = new System.Drawing.Size(125, 23);
			this.Username.Location = new System.Drawing.Point(140, 36);
			this.Username.Size = new System.Drawing.Size(200, 23);
			this.LblPassword.Location = new System.Drawing.Point(10, 66);
			this.LblPassword.Size = new System.Drawing.Size(125, 23);
			this.Password.Location = new System.Drawing.Point(140, 66);
			this.Password.Size = new System.Drawing.Size(200, 23);
			this.Password.PasswordChar = '*';
			this.LblOptions.Location = new System.Drawing.Point(10, 100);
			this.LblOptions.Size = new System.Drawing.Size(300, 20);
			this.IsSaveOnlyHasPhone.Location = new System.Drawing.Point(10, 124);
			this.IsSaveOnlyHasPhone.Size = new System.Drawing.Size(330, 24);
			this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
			this.LblPhoneFormat.Location = new System.Drawing.Point(10, 154);
			this.LblPhoneFormat.Size = new System.Drawing.Size(125, 23);
			this.LblPhoneFormat.Text = "Phone format";
			this.PhoneFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PhoneFormat.Items.AddRange(new object[] { "(XX) XXXXX-XXXX" });
			this.PhoneFormat.Location = new System.Drawing.Point(140, 154);
			this.PhoneFormat.Size = new System.Drawing.Size(200, 23);
			this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
			this.LblFilterPhoneInitial.Location = new System.Drawing.Point(10, 184);
			this.LblFilterPhoneInitial.Size = new System.Drawing.Size(125, 23);
			this.LblFilterPhoneInitial.Text = "Phone prefix";
			this.FilterPhoneInitial.Location = new System.Drawing.Point(140, 184);
			this.FilterPhoneInitial.Size = new System.Drawing.Size(200, 23);
			this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
			this.FilterPhoneInitialInfo.Location = new System.Drawing.Point(140, 212);
			this.FilterPhoneInitialInfo.Size = new System.Drawing.Size(390, 20);
			this.LblInterval.Location = new System.Drawing.Point(10, 242);
			this.LblInterval.Size = new System.Drawing.Size(300, 20);
			this.LblIntervalList.Location = new System.Drawing.Point(10, 268);
			this.LblIntervalList.Size = new System.Drawing.Size(125, 23);
			this.IntervalListMin.Location = new System.Drawing.Point(140, 268);
			this.IntervalListMin.Size = new System.Drawing.Size(50, 23);
			this.uiLabel11.Location = new System.Drawing.Point(194, 268);
			this.uiLabel11.Size = new System.Drawing.Size(16, 23);
			this.uiLabel11.Text = "-";
			this.IntervalListMax.Location = new System.Drawing.Point(214, 268);
			this.IntervalListMax.Size = new System.Drawing.Size(50, 23);
			this.LblSecond1.Location = new System.Drawing.Point(270, 268);
			this.LblSecond1.Size = new System.Drawing.Size(100, 23);
			this.LblIntervalNextPage.Location = new System.Drawing.Point(10, 298);
			this.LblIntervalNextPage.Size = new System.Drawing.Size(125, 23);
			this.IntervalNextPageMin.Location = new System.Drawing.Point(140, 298);
			this.IntervalNextPageMin.Size = new System.Drawing.Size(50, 23);
			this.uiLabel7.Location = new System.Drawing.Point(194, 298);
			this.uiLabel7.Size = new System.Drawing.Size(16, 23);
			this.uiLabel7.Text = "-";
			this.IntervalNextPageMax.Location = new System.Drawing.Point(214, 298);
			this.IntervalNextPageMax.Size = new System.Drawing.Size(50, 23);
			this.LblSecond2.Location = new System.Drawing.Point(270, 298);
			this.LblSecond2.Size = new System.Drawing.Size(100, 23);
			this.LblIntervalDetail.Location = new System.Drawing.Point(10, 328);
			this.LblIntervalDetail.Size = new System.Drawing.Size(125, 23);
			this.IntervalDetailMin.Location = new System.Drawing.Point(140, 328);
			this.IntervalDetailMin.Size = new System.Drawing.Size(50, 23);
			this.uiLabel1.Location = new System.Drawing.Point(194, 328);
			this.uiLabel1.Size = new System.Drawing.Size(16, 23);
			this.uiLabel1.Text = "-";
			this.IntervalDetailMax.Location = new System.Drawing.Point(214, 328);
			this.IntervalDetailMax.Size = new System.Drawing.Size(50, 23);
			this.LblSecond3.Location = new System.Drawing.Point(270, 328);
			this.LblSecond3.Size = new System.Drawing.Size(100, 23);
			this.BtnReset.Location = new System.Drawing.Point(10, 366);
			this.BtnReset.Size = new System.Drawing.Size(160, 30);
			this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
			this.TabOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
				this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat,
				this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.LblInterval,
				this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1,
				this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2,
				this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3,
				this.BtnReset });
			//
			// TabFilters
			//
			this.LblFilterUrls.Location = new System.Drawing.Point(10, 10);
			this.LblFilterUrls.Size = new System.Drawing.Size(500, 20);
			this.FilterUrls.Location = new System.Drawing.Point(10, 34);
			this.FilterUrls.Multiline = true;
			this.FilterUrls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.FilterUrls.Size = new System.Drawing.Size(520, 360);
			this.TabFilters.Controls.Add(this.LblFilterUrls);
			this.TabFilters.Controls.Add(this.FilterUrls);
			//
			// FrmAllanunciosComCoSetting
			//
			this.Tab1.Controls.Add(this.TabOptions);
			this.Tab1.Controls.Add(this.TabFilters);
			this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClientSize = new System.Drawing.Size(560, 470);
			this.Controls.Add(this.Tab1);
			this.Tab1.BringToFront();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FrmAllanunciosComCoSetting_Load);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		}
	}
}
