/*
 * Edits the program's settings: values read in Load from Settings.Default, PublicInfo and a
 * per-database Setting record are shown on the tabs, and btnConfirm_Click writes them back and
 * closes the form. The year switch on the database tab works apart from Confirm: it saves its own
 * choice and ends the process. PrintDialog holds the printer settings that Load restores,
 * btnSelectPrinter_Click changes and Confirm serialises. The insurer list lives only in the list
 * box until Confirm saves it.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElvoNex.EPM.Appointment.Domain;
using ElvoNex.EPM.Appointment.PubliClass;
using ElvoNex.EPM.Appointment.Properties;
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Models.Manager;
using ElvoNex.Pharmacy.Models.Pyramid;
using Setting = ElvoNex.EPM.Appointment.Domain.Setting;
namespace ElvoNex.EPM.Appointment.Others {
	public partial class frmSetting : frmBase {
		public frmSetting() {
			this.InitializeComponent();
			// Clearing the box would otherwise hand an empty string to the numeric IdleTimeout
			// setting through the binding; the Parse handler substitutes 0.
			this.txtIdleTimeout.DataBindings["Text"].Parse += (s, e) => { if (string.IsNullOrEmpty(e.Value as string)) e.Value = 0; };
			this.lDatabaseInfo.Text = Settings.Default.ServerAddress;
			this.Text = "تنظيمات نرم افزار نوبت دهي نسخه الکترونيک : " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
		}
		private void frmSetting_Load(object sender, EventArgs e) {
			// Year.GetAll is called between ConnectManager and ConnectDefault. A null list shows
			// the error and returns before ConnectDefault, so no control below is filled.
			Manager.ConnectManager();
			var years = ElvoNex.Pharmacy.Models.Manager.Year.GetAll();
			if (years == null) {
				MessageBox.Show(new Form {
					TopMost = true
				}, "خطا در دريافت ليست بانکهاي اطلاعاتي", "Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// A saved default database code that matches no year leaves the label empty.
			this.lCurrentDatabase.Text = years.SingleOrDefault(x => x.Code.Equals(Settings.Default.DefaultDatabase))
					?.Name.CorrectFarsi();
			Manager.ConnectDefault();

			// With a single year, the list without the current default would be empty, so
			// switching is disabled.
			if (years.Count != 1) {
				// Names are corrected in place on the year objects, then the current default is
				// filtered out; with years A, B, C and default B the combo offers A and C.
				years.Select(delegate(ElvoNex.Pharmacy.Models.Manager.Year year) {
					year.Name = year.Name.CorrectFarsi();
					return year;
				}).Where(x => !x.Code.Equals(Settings.Default.DefaultDatabase)).ToList()
					.SetBinding(this.cbYears, "Code", "Name");
			} else {
				// Disables both the combo and the check button.
				this.cbYears.Enabled = (this.btnCheckDatabase.Enabled = false);
			}

			this.txtIHIOUsername.Text = PubliClass.PublicInfo.Settings.CpartyUsername;
			this.txtTaminUsername.Text = PubliClass.PublicInfo.Settings.TaminUsername;
			this.chUseDefaultPrinter.Checked = Settings.Default.UseDefaultPrinter;
			// Printer details are restored only when the default printer is not used. An empty
			// saved string yields a fresh PrinterSettings. The page label reads like "A4
			// Portrait".
			if (!this.chUseDefaultPrinter.Checked) {
				this.gcPrinterSetting.Enabled = true;
				this.PrintDialog.PrinterSettings = (string.IsNullOrEmpty(Settings.Default.PrintSetting)
					? new PrinterSettings()
					: Settings.Default.PrintSetting.Base64To<PrinterSettings>());
				this.lPrinterName.Text = this.PrintDialog.PrinterSettings.PrinterName;
				string orientation = this.PrintDialog.PrinterSettings.DefaultPageSettings.Landscape ? "Landscape" : "Portrait";
				this.lPageSize.Text = this.PrintDialog.PrinterSettings.DefaultPageSettings.PaperSize.Kind + "  " + orientation;
			}

			// Setting Checked here raises CheckedChanged, so each reason box starts enabled to
			// match its saved status.
			this.chIHIOActiveStatus.Checked = Settings.Default.IHIOActiveStatus;
			this.txtIHIOInactiveReason.Text = Settings.Default.IHIOInactiveReason;
			this.chTaminActiveStatus.Checked = Settings.Default.TaminActiveStatus;
			this.txtTaminInactiveReason.Text = Settings.Default.TaminInactiveReason;
			this.chArmyActiveStatus.Checked = Settings.Default.ArmyActiveStatus;
			this.txtArmyInactiveReason.Text = Settings.Default.ArmyInactiveReason;
			this.chPaperActiveStatus.Checked = Settings.Default.PaperActiveStatus;
			this.txtPaperInactiveReason.Text = Settings.Default.PaperInactiveReason;
			this.txtIdleTimeout.Text = Settings.Default.IdleTimeout.ToString();
			this.LoadDBSetting();
		}

		private void LoadDBSetting() {
			// Refreshes PublicInfo.DBSetting; a null record or a null insurer list stops it before
			// the list box is touched.
			Manager.LoadDBSetting();
			if (PubliClass.PublicInfo.DBSetting == null) {
				return;
			}
			chActiveSupplementaryInsurance.Checked = PubliClass.PublicInfo.DBSetting.ActiveSupplementaryInsurance;
			if (PubliClass.PublicInfo.DBSetting.SupplementaryInsurances == null) {
				return;
			}
			// ToList forces the lazy Select so each Add runs. Names are appended to the existing
			// items.
			PubliClass.PublicInfo.DBSetting.SupplementaryInsurances.Select(
				x => lbSupplementaryInsurance.Items.Add(x.Name)).ToList();
		}

		private void btnCheckDatabase_Click(object sender, EventArgs e) {
			// The question defaults to No (Button2).
			if (MessageBox.Show(new Form {
				TopMost = true
			}, "براي تغيير سال مالي پيش فرض مطمئن هستيد ؟", "سال مالي", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
				return;
			}

			try {
				base.ShowWaiting("در حال بررسي اتصال به سال مالي [ " + this.cbYears.Text + " ] منتظر بمانيد");
				// ConnectDefault to the chosen code and Warehouse.Get act as the check; an
				// exception from either goes to the catch. DefaultDatabase is saved only after
				// both succeed.
				Manager.ConnectDefault(this.cbYears.SelectedValue.ToString());
				Warehouse.Get();
				base.StopWaiting();
				PubliClass.Extensions.Alert(" سال مالي پيش فرض : " + this.cbYears.Text + " ", AlertType.Success,
					AlertSize.Large);
				Settings.Default.DefaultDatabase = this.cbYears.SelectedValue.ToString();
				Settings.Default.Save();
				Settings.Default.Reload();
				MessageBox.Show(new Form {
					TopMost = true
				}, "نرم افزار را مجدداً اجرا نمایید ، اتصال به سال مالي با موفقيت انجام شد", "سال مالي", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The process ends so the new year takes effect on the next start.
				Environment.Exit(0);
			} catch (Exception ex) {
				base.StopWaiting();
				// The inner exception's message is preferred when there is one.
				string errorMessage = (ex.InnerException != null) ? ex.InnerException.Message : ex.Message;
				MessageBox.Show(
					new Form {
						TopMost = true
					},
					"خطا در اتصال به سال مالي انتخاب شده " + Environment.NewLine + " " + Environment.NewLine + " " +
					errorMessage, "سال مالي", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// Reconnects to the saved default so the failed attempt does not stay active.
				Manager.ConnectDefault();
				this.cbYears.Focus();
			}
		}

		private void chUseDefaultPrinter_CheckedChanged(object sender, EventArgs e) {
			// The printer group is usable only when the default printer is off.
			this.gcPrinterSetting.Enabled = !this.chUseDefaultPrinter.Checked;
		}

		private void btnSelectPrinter_Click(object sender, EventArgs e) {
			try {
				// Labels change only on OK. An error raised while the dialog runs shows a message
				// and an alert and leaves the labels as they were.
				if (this.PrintDialog.ShowDialog(this) == DialogResult.OK) {
					this.lPrinterName.Text = this.PrintDialog.PrinterSettings.PrinterName;
					string orientation = this.PrintDialog.PrinterSettings.DefaultPageSettings.Landscape
						? "Landscape"
						: "Portrait";
					this.lPageSize.Text = this.PrintDialog.PrinterSettings.DefaultPageSettings.PaperSize.Kind + "  " +
					                      orientation;
				}
			} catch (Exception ex) {
				MessageBox.Show("خطا در انتخاب پرینتر ، درایور پرینتر انتخاب شده به درستی نصب نشده است",
					"خطا در انتخاب چاپگر", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				PubliClass.Extensions.Alert(ex.Message, AlertType.Error, AlertSize.Large);
			}
		}

		private void btnConfirm_Click(object sender, EventArgs e) {
			// Several of these checkboxes are also bound to the same settings with
			// OnPropertyChanged; the explicit copies write the same values.
			Settings.Default.UseDefaultPrinter = this.chUseDefaultPrinter.Checked;
			Settings.Default.PrintAppointmentPaperReceipt = this.chAppointmentReceiptPrint.Checked;
			Settings.Default.PrintOrderedPrescription = this.chOrderedPrescriptionPrint.Checked;
			Settings.Default.PrintPreview = this.chShowPrintPreview.Checked;
			Settings.Default.DigitalCashPrint = this.chAppointmentReceiptDigitalCashPrint.Checked;
			// An empty PrintSetting is what Load reads as "no saved printer".
			Settings.Default.PrintSetting = (this.chUseDefaultPrinter.Checked
				? string.Empty
				: this.PrintDialog.PrinterSettings.ToBase64());
			Settings.Default.IHIOActiveStatus = this.chIHIOActiveStatus.Checked;
			Settings.Default.IHIOInactiveReason = this.txtIHIOInactiveReason.Text;
			Settings.Default.TaminActiveStatus = this.chTaminActiveStatus.Checked;
			Settings.Default.TaminInactiveReason = this.txtTaminInactiveReason.Text;
			Settings.Default.ArmyActiveStatus = this.chArmyActiveStatus.Checked;
			Settings.Default.ArmyInactiveReason = this.txtArmyInactiveReason.Text;
			Settings.Default.PaperActiveStatus = this.chPaperActiveStatus.Checked;
			Settings.Default.PaperInactiveReason = this.txtPaperInactiveReason.Text;
			// Typing is limited to digits and three characters, so "15" gives 15 and
			// SetIdleSetting(true, 15); an empty box gives 0.
			Settings.Default.IdleTimeout = string.IsNullOrEmpty(this.txtIdleTimeout.Text)
				? 0
				: Convert.ToInt32(this.txtIdleTimeout.Text);
			Settings.Default.Save();
			Settings.Default.Reload();
			// A timeout of 0 turns the idle handling off.
			base.SetIdleSetting(Settings.Default.IdleTimeout > 0, Settings.Default.IdleTimeout);

			PubliClass.Extensions.Alert("تنظيمات ثبت شد", AlertType.Success, AlertSize.Large);
			// The insurer list and its flag are saved as a new Setting record, then reloaded into
			// PublicInfo.DBSetting before the form closes.
			new Setting {
				SupplementaryInsurances = lbSupplementaryInsurance.Items.Cast<string>().ToList().Select(si => new SupplementaryInsurance {
					Name = si
				}).ToList(),
				ActiveSupplementaryInsurance = chActiveSupplementaryInsurance.Checked
			}.Save();
			
			LoadDBSetting();

			base.Close();
		}

		/// <summary>
		/// The text box is editable only while the checkbox is checked. Checking it also puts the
		/// caret at the end of the text.
		/// </summary>
		private void checkControl(CheckBox check, TextBox txt) {
			txt.Enabled = check.Checked;
			if (!check.Checked) {
				return;
			}

			txt.Focus();
			txt.SelectionStart = txt.TextLength;
		}

		/// <summary>
		/// Wired to both Click and CheckedChanged, so a mouse click runs it twice with the same
		/// result.
		/// </summary>
		private void chIHIOActiveStatus_CheckedChanged(object sender, EventArgs e) {
			this.checkControl(sender as CheckBox, this.txtIHIOInactiveReason);
		}

		private void chTaminActiveStatus_CheckedChanged(object sender, EventArgs e) {
			this.checkControl(sender as CheckBox, this.txtTaminInactiveReason);
		}

		private void chArmyActiveStatus_CheckedChanged(object sender, EventArgs e) {
			this.checkControl(sender as CheckBox, this.txtArmyInactiveReason);
		}

		private void chPaperActiveStatus_CheckedChanged(object sender, EventArgs e) {
			this.checkControl(sender as CheckBox, this.txtPaperInactiveReason);
		}

		private void txtIdleTimeout_KeyPress(object sender, KeyPressEventArgs e) {
			// Control keys such as Backspace still pass.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}

		private void btnExit_Click(object sender, EventArgs e) {
			// Ends the process at once; edits not confirmed are not saved.
			Environment.Exit(0);
		}

		private void btnAddInsurance_Click(object sender, EventArgs e) {
			string name = this.txtInsuranceName.Text.Trim();
			// Only the same whole name counts as already added; an empty name is never added.
			if (name.Length > 0 && this.lbSupplementaryInsurance.FindStringExact(name) == ListBox.NoMatches) {
				this.lbSupplementaryInsurance.Items.Add(name);
				this.txtInsuranceName.Clear();
				this.txtInsuranceName.Focus();
				return;
			}

			// Shown for an empty name as well as a duplicate.
			MessageBox.Show("نام بیمه ی وارد شده قبلاٌ ثبت شده", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.txtInsuranceName.Focus();
		}

		private void btnRemoveInsurance_Click(object sender, EventArgs e) {
			// Returning early when no insurer is selected keeps RemoveAt from running with index -1.
			if (this.lbSupplementaryInsurance.SelectedIndex == -1) {
				return;
			}

			// With SortOrder Ascending, the selected index refers to the sorted order shown.
			this.lbSupplementaryInsurance.Items.RemoveAt(this.lbSupplementaryInsurance.SelectedIndex);
			this.lbSupplementaryInsurance.Refresh();
			this.txtInsuranceName.Clear();
			this.txtInsuranceName.Focus();
		}
	}
}
