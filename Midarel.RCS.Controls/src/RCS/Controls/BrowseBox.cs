using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// フォルダーのパスを入力するテキストボックスと、フォルダーを選ぶ参照ボタンを表すクラスです。
	/// </summary>
	public class BrowseBox : UserControl
	{
		private readonly TextBox PathTextBox;

		private readonly Button BrowseButton;

		/// <summary>
		/// <see cref="BrowseBox"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public BrowseBox()
		{
			PathTextBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
			BrowseButton = new Button { Dock = DockStyle.Right, Width = 24, Text = "...", UseVisualStyleBackColor = true };
			PathTextBox.TextChanged += (sender, e) => OnPathChanged(EventArgs.Empty);
			BrowseButton.Click += BrowseButton_Click;
			Controls.Add(PathTextBox);
			Controls.Add(BrowseButton);
			Size = new Size(200, 21);
		}

		/// <summary>
		/// パスが変わったときに発生します。
		/// </summary>
		public event EventHandler PathChanged;

		/// <summary>
		/// 入力されたフォルダーのパスを取得または設定します。
		/// </summary>
		[DefaultValue("")]
		public string Path
		{
			get { return PathTextBox.Text; }
			set { PathTextBox.Text = value ?? string.Empty; }
		}

		/// <summary>
		/// フォルダー選択ダイアログに表示する説明を取得または設定します。
		/// </summary>
		[DefaultValue(null)]
		public string Description { get; set; }

		/// <summary>
		/// 既定の拡張子を取得または設定します (フォルダーを選ぶため使われません)。
		/// </summary>
		[DefaultValue(null)]
		public string DefaultExt { get; set; }

		/// <summary>
		/// ファイルの種類のフィルターを取得または設定します (フォルダーを選ぶため使われません)。
		/// </summary>
		[DefaultValue(null)]
		public string Filter { get; set; }

		/// <summary>
		/// 参照ボタンのクリックでフォルダー選択ダイアログを開き、選ばれたフォルダーをパスにします。
		/// </summary>
		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog())
			{
				dialog.Description = Description ?? string.Empty;
				dialog.SelectedPath = Path;
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
				{
					Path = dialog.SelectedPath;
				}
			}
		}

		protected virtual void OnPathChanged(EventArgs e)
		{
			PathChanged?.Invoke(this, e);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			// The grid cell colour set by BrowseBoxEditor is shown by the text box as well.
			PathTextBox.BackColor = BackColor;
		}
	}
}
