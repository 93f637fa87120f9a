// Stand-in for the framework's error dialog: the title, the message and an OK button.
using System.Drawing;
using System.Windows.Forms;

namespace DVDVideoSoft.DialogForms
{
	public class ShowRetCodeForm : Form
	{
		public ShowRetCodeForm(string title, string message)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(400, 150);
			Label messageLabel = new Label();
			messageLabel.Name = "messageLabel";
			messageLabel.Text = message;
			messageLabel.Location = new Point(12, 12);
			messageLabel.Size = new Size(376, 90);
			Button okButton = new Button();
			okButton.Name = "okButton";
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(313, 113);
			okButton.Size = new Size(75, 25);
			Controls.Add(messageLabel);
			Controls.Add(okButton);
			AcceptButton = okButton;
			CancelButton = okButton;
		}

		public string ProgramPageUrlSubstring { get; set; }

		public DialogResult ShowModal(IWin32Window owner)
		{
			return ShowDialog(owner);
		}
	}
}
