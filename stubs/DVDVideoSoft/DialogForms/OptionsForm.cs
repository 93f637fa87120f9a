// Stand-in for the framework's options dialog: output folder, output same as input, shut down
// when done, language and a check-for-updates button; values go to the settings only on OK.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.DialogForms
{
	public class OptionsForm : Form, ILocalizable
	{
		private const string OutputSameAsInputName = "OutputSameAsInput";
		private const string CultureName = "Culture";

		private readonly Form owner;
		private readonly TextBox outputFolderBox = new TextBox();
		private readonly CheckBox outputSameAsInputBox = new CheckBox();
		private readonly CheckBox shutDownBox = new CheckBox();
		private readonly ComboBox languageBox = new ComboBox();
		private readonly Button checkUpdatesButton = new Button();
		private readonly Button okButton = new Button();
		private readonly Button cancelButton = new Button();
		private bool filling;

		public event Action<string> CultureChanged;
		public event EventHandler<EventArgs> CheckUpdatesClicked;

		public OptionsForm(Form owner)
		{
			this.owner = owner;
			Text = "Options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 210);

			Add(new Label(), "outputFolderLabel", "Output folder:", 12, 15, 100, 20);
			Add(outputFolderBox, "outputFolderBox", "", 115, 12, 293, 20);
			Add(outputSameAsInputBox, "outputSameAsInputBox", "Output same as input", 12, 45, 396, 22);
			Add(shutDownBox, "shutDownBox", "Shut down the computer when done", 12, 72, 396, 22);
			Add(new Label(), "languageLabel", "Language:", 12, 107, 100, 20);
			Add(languageBox, "languageBox", "", 115, 104, 150, 21);
			Add(checkUpdatesButton, "checkUpdatesButton", "Check for updates", 12, 140, 150, 25);
			Add(okButton, "okButton", "OK", 252, 175, 75, 25);
			Add(cancelButton, "cancelButton", "Cancel", 333, 175, 75, 25);

			languageBox.DropDownStyle = ComboBoxStyle.DropDownList;
			languageBox.Items.AddRange(new object[] { "en-US", "de-DE", "fr-FR" });
			languageBox.SelectedIndexChanged += OnLanguageChanged;
			checkUpdatesButton.Click += OnCheckUpdatesClick;
			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private void Add(Control control, string name, string text, int x, int y, int width, int height)
		{
			control.Name = name;
			control.Text = text;
			control.Location = new Point(x, y);
			control.Size = new Size(width, height);
			Controls.Add(control);
		}

		public DialogResult ShowModal(SettingsProvider provider)
		{
			filling = true;
			outputFolderBox.Text = provider.Get(Defs.PN.OutputFolder.ToString(), FileUtils.GetMyVideoFolderPath());
			outputSameAsInputBox.Checked = provider.GetBool(OutputSameAsInputName);
			shutDownBox.Checked = provider.GetBool(Defs.PN.ShutDown.ToString());
			string culture = provider.Get(CultureName, CultureInfo.CurrentUICulture.Name);
			languageBox.SelectedIndex = languageBox.Items.IndexOf(culture);
			filling = false;

			DialogResult result = ShowDialog(owner);
			if (result == DialogResult.OK)
			{
				provider.Set(Defs.PN.OutputFolder.ToString(), outputFolderBox.Text);
				provider.Set(OutputSameAsInputName, outputSameAsInputBox.Checked);
				provider.Set(Defs.PN.ShutDown.ToString(), shutDownBox.Checked);
			}
			return result;
		}

		public void ApplyCulture(CultureInfo culture) { }

		private void OnLanguageChanged(object sender, EventArgs e)
		{
			if (!filling && CultureChanged != null)
			{
				CultureChanged((string)languageBox.SelectedItem);
			}
		}

		private void OnCheckUpdatesClick(object sender, EventArgs e)
		{
			if (CheckUpdatesClicked != null)
			{
				CheckUpdatesClicked(this, EventArgs.Empty);
			}
		}
	}
}
