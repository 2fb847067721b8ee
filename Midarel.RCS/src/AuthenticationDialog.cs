/*
 * Asks for a password in a modal dialog and compares it with an application setting. Authenticate
 * reports true only when the OK handler has set DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using VALRIVIA.Framework.Util;
using Midarel.RCS.Extensions;

namespace Midarel.RCS
{
	/// <summary>
	/// 隠しモードに入る前にパスワードを確認するダイアログです。
	/// パスワードはプログラムの設定ファイルの appSettings "HiddenModePassword" に置き、空のときはどの入力も受け付けません。
	/// </summary>
	public partial class AuthenticationDialog : BaseWindow
	{
		/// <summary>
		/// 隠しモードのパスワードを保持する appSettings のキーです。
		/// </summary>
		public const string PasswordSettingKey = "HiddenModePassword";

		/// <summary>
		/// 認証ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public AuthenticationDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// パスワードを入力させ、設定と一致するかどうかを返します。
		/// </summary>
		/// <param name="owner">ダイアログの親ウィンドウ</param>
		/// <returns>入力が設定と一致した場合は true、キャンセルまたは不一致の場合は false</returns>
		public static bool Authenticate(IWin32Window owner)
		{
			using (var dialog = new AuthenticationDialog()) {
				// The Cancel button, Esc and a failed check all end with a result other than OK,
				// so each returns false.
				return dialog.ShowDialog(owner) == DialogResult.OK;
			}
		}

		/// <summary>
		/// 入力されたパスワードを設定と照合します。一致しなければメッセージを表示し、認証せずに閉じます。
		/// </summary>
		private void OKActionButton_Click(object sender, EventArgs e)
		{
			string password = AppUtils.GetAppSetting(PasswordSettingKey);
			// An empty or missing setting rejects every input, and the comparison is exact and
			// case-sensitive.
			if (!string.IsNullOrEmpty(password) && string.Equals(this.PasswordTextBox.Text, password, StringComparison.Ordinal)) {
				this.DialogResult = DialogResult.OK;
				return;
			}
			this.MessageManager.Show(MessageID.M402, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Setting Cancel closes the modal dialog, so a wrong password gets no second try.
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
