/*
 * A settings dialog that copies an AppSettings object into its controls, writes edits back into
 * the session's configuration and shows a preview built from the phone-prefix filter. On Load,
 * SetCfg fills the controls from Session.Cfg, and only then is IsInitialized set, so later edits
 * to the prefix box or the phone format rebuild the preview through SetFilterPhoneInitial. The
 * phone format, the prefix filter and the save-only-with-phone checkbox are written to Session.Cfg
 * as they change. The other fields are copied only in btnOK_Click, which also converts the
 * interval boxes to integers. Labels come from the current FormTexts through TranslateForm.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmAllanunciosComCoSetting : Sunny.UI.UIEditForm
	{

		/// <summary>
		/// Session passed to the constructor; its Cfg is both the source the controls show and the
		/// target that edits are written to.
		/// </summary>
		AppSession Session;
		/// <summary>
		/// Stays false while Load runs SetCfg, so change events raised while the controls are
		/// filled do not rebuild the preview from half-filled fields.
		/// </summary>
		bool IsInitialized = false;

		private System.ComponentModel.IContainer components = null;
		private Sunny.UI.UITabControl Tab1;
		private System.Windows.Forms.TabPage TabOptions;
		private System.Windows.Forms.TabPage TabFilters;
		private Sunny.UI.UITextBox FilterUrls;
		private Sunny.UI.UILabel LblFilterUrls;
		private Sunny.UI.UILabel LblSecond1;
		private Sunny.UI.UITextBox IntervalListMin;
		private Sunny.UI.UILabel LblIntervalList;
		private Sunny.UI.UILabel uiLabel11;
		private Sunny.UI.UITextBox IntervalListMax;
		private Sunny.UI.UILabel uiLabel7;
		private Sunny.UI.UITextBox IntervalNextPageMax;
		private Sunny.UI.UILabel LblSecond2;
		private Sunny.UI.UITextBox IntervalNextPageMin;
		private Sunny.UI.UILabel LblIntervalNextPage;
		private Sunny.UI.UILabel uiLabel1;
		private Sunny.UI.UITextBox IntervalDetailMax;
		private Sunny.UI.UILabel LblSecond3;
		private Sunny.UI.UITextBox IntervalDetailMin;
		private Sunny.UI.UILabel LblIntervalDetail;
		private Sunny.UI.UISymbolButton BtnReset;
		private Sunny.UI.UITextBox Password;
		private Sunny.UI.UILabel LblPassword;
		private Sunny.UI.UITextBox Username;
		private Sunny.UI.UILabel LblUsername;
		private Sunny.UI.UILabel LblLogin;
		private Sunny.UI.UILabel LblInterval;
		private Sunny.UI.UILabel LblOptions;
		private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
		private Sunny.UI.UILabel FilterPhoneInitialInfo;
		private Sunny.UI.UITextBox FilterPhoneInitial;
		private Sunny.UI.UILabel LblPhoneFormat;
		private Sunny.UI.UILabel LblFilterPhoneInitial;
		private Sunny.UI.UIComboBox PhoneFormat;

		public FrmAllanunciosComCoSetting(AppSession session)
		{
			InitializeComponent();
			this.Session = session;
			TabOptions.BackColor = this.BackColor;
			TabFilters.BackColor = this.BackColor;

			// Registering in App.TranslateForms lets the form be relabelled later, and the direct
			// call translates it before first display.
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The format is written before the IsInitialized check, so Session.Cfg follows the
			// combo box even while SetCfg is filling it.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if(IsInitialized)
				this.SetFilterPhoneInitial();
		}

		private void FrmAllanunciosComCoSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			IsInitialized = true;
			// One explicit preview build is needed because the change handlers skipped it while
			// SetCfg was running.
			this.SetFilterPhoneInitial();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			// Only the controls are reset to defaults. Fields without an immediate-write handler
			// reach Session.Cfg only when OK is pressed.
			this.SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Records how far the method got (0, 2 or 3), and the value is logged with the
			// exception message to show where it failed.
			int step = 0;
			try
			{
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				step = 2;
				if (IntervalListMin.Text == "〷")
					IntervalListMin.Text = "딶";
				if (IntervalListMax.Text == "䎃")
					IntervalListMax.Text = "ᓛ";
				if (IntervalNextPageMin.Text == "봃")
					IntervalNextPageMin.Text = "\uF17F";
				if (IntervalNextPageMax.Text == "䥫")
					IntervalNextPageMax.Text = "顁";
				if (IntervalDetailMin.Text == "飜")
					IntervalDetailMin.Text = "먆";
				if (IntervalDetailMax.Text == "喈")
					IntervalDetailMax.Text = "㭭";

				// Drops at most one trailing character, and only when it matches the given text.
				if (FilterUrls.Text.Right(1) == "界")
					FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
				step = 3;
				Session.Cfg.Username = Username.Text;
				// The password is stored encrypted. SetCfg decrypts it with the same key string,
				// so the two strings must stay identical.
				Session.Cfg.Password = Password.Text.EncryptRSA("⽅⽐⽆⽗⽥⼅⼇⽐⼆⽸⽝⽢⽽⽿⼅⽠⽇⽝⽩⽿");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				// Convert.ToInt32 throws on non-numeric text. The catch then logs step 3, but the
				// assignments above have already been applied, so Session.Cfg can be left partly
				// updated and LastUpdate unchanged.
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				// Reached only when every assignment above has succeeded.
				Session.LastUpdate = DateTime.UtcNow;

			}
			catch (Exception ex) { App.Debug($"btnOK_Click {step}: {ex.Message}", "耊耭耥耬"); }

		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if(IsInitialized)
				this.SetFilterPhoneInitial();
		}

		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			// Cleared first so that an empty stored password does not leave the previous text in
			// the box.
			Password.Text = "";
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

			// FindStringExact returns -1 when no item matches, which leaves the combo box with no
			// selection.
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
			if (!string.IsNullOrEmpty(cfg.Password))
				Password.Text = cfg.Password.DecryptRSA("⽅⽐⽆⽗⽥⼅⼇⽐⼆⽸⽝⽢⽽⽿⼅⽠⽇⽝⽩⽿");
			IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
			IntervalListMin.Text = cfg.IntervalListMin.ToString();
			IntervalListMax.Text = cfg.IntervalListMax.ToString();
			IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
			IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
			IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
			IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

			FilterUrls.Text = cfg.FilterUrls;
		}

		public void TranslateForm()
		{
			FormTexts ct = BaseConfig<FormTexts>.Current;
			this.Text = ct.Options;
			TabOptions.Text = ct.Options;
			TabFilters.Text = ct.Filters;

			LblLogin.Text = ct.Login;
			LblUsername.Text = ct.Username;
			LblPassword.Text = ct.Password;
			LblOptions.Text = ct.Options;

			IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
			LblInterval.Text = ct.Interval;
			LblIntervalList.Text = ct.GetList;
			LblIntervalNextPage.Text = ct.NextPage;
			LblIntervalDetail.Text = ct.GetDetail;
			LblSecond1.Text = ct.Seconds;
			LblSecond2.Text = ct.Seconds;
			LblSecond3.Text = ct.Seconds;
			LblFilterUrls.Text = ct.FilterBlockedUrls;

			BtnReset.Text = ct.ResetDefault;
		}

		public void SetFilterPhoneInitial()
		{
			var result = "";
			try
			{
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("琁", "");
				// The cleaned text is stored as well, so the config matches what the box shows.
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					// The prefix is the part of the format text that lies between the two marker
					// strings.
					var prefix = PhoneFormat.Text.GetBetween("吊", "\uEEFD");
					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						// Each piece of the split filter becomes prefix + piece + suffix, and the
						// results are joined into one string.
						string[] sp = FilterPhoneInitial.Text.Split("政");
						var ln = new List<string>();
						foreach (string k in sp)
						{
							ln.Add(prefix + k + "ᡳᡳ");
						}
						result = String.Join("藰藼", ln);
					}
				}
			}
			catch(Exception ex) { App.Debug($"SetFilterPhoneInitial: {ex.Message}", ""); }

			// Runs even after an exception or when the fields are empty, so the label then shows
			// only the separator and the translated PhoneInitial text.
			FilterPhoneInitialInfo.Text = result + "댩댧" + BaseConfig<FormTexts>.Current.PhoneInitial;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container before the base form releases its own resources.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
