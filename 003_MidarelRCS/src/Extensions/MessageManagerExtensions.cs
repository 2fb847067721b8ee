using System.Windows.Forms;
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.Extensions
{
	/// <summary>
	/// メッセージ アラートの表示と、データリソースファイルのメッセージ テキストの取り出しを実行する手段を拡張メソッドで提供します。
	/// </summary>
	public static class MessageManagerExtensions
	{
		/// <summary>
		/// 指定されたメッセージ識別子に応じたメッセージ テキストを表示し、メッセージ ボックスで選択されたボタンを返します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <returns>アラートで実行されたボタン</returns>
		public static DialogResult Show(this MessageManager self, MessageID id)
		{
			// The cast matters: MessageManager's int overload is chosen only because the argument
			// is an int. Without it the call binds back to this extension and recurses until the
			// stack overflows. The enum's numeric value is the key, so renumbering a MessageID
			// member shows a different message.
			return self.Show((int)id);
		}

		/// <summary>
		/// 指定されたメッセージ識別子に応じたメッセージ テキストを表示し、メッセージ ボックスで選択されたボタンを返します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <param name="buttons">アラートに表示するボタン</param>
		/// <returns>アラートで実行されたボタン</returns>
		public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons)
		{
			// Same int cast as the one-argument overload; buttons passes through unchanged.
			return self.Show((int)id, buttons);
		}

		/// <summary>
		/// 指定されたメッセージ識別子に応じたメッセージ テキストを表示し、メッセージ ボックスで選択されたボタンを返します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <param name="buttons">アラートに表示するボタン</param>
		/// <param name="icon">アラートに表示するアイコン</param>
		/// <returns>アラートで実行されたボタン</returns>
		public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return self.Show((int)id, buttons, icon);
		}

		/// <summary>
		/// 指定されたメッセージ識別子に応じたメッセージ テキストを表示し、メッセージ ボックスで選択されたボタンを返します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <param name="buttons">アラートに表示するボタン</param>
		/// <param name="icon">アラートに表示するアイコン</param>
		/// <param name="defaultButton">アラートの既定のボタン</param>
		/// <returns>アラートで実行されたボタン</returns>
		public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return self.Show((int)id, buttons, icon, defaultButton);
		}

		/// <summary>
		/// メッセージ識別子に対するメッセージ テキストを取得します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <returns>メッセージ識別子に対するメッセージ テキスト</returns>
		public static string GetMessage(this MessageManager self, MessageID id)
		{
			// The cast also keeps this from recursing; the text is looked up by the int
			// identifier.
			return self.GetMessage((int)id);
		}

		/// <summary>
		/// メッセージ テキストの検索とテキスト内の指定書式の置換を同時に実行し、結果文字列を返します。
		/// </summary>
		/// <param name="self">実行アセンブリの MessageManager クラスのインスタンス</param>
		/// <param name="id">メッセージの一意の識別子</param>
		/// <param name="args">書式設定パラメータを含んだオブジェクトの配列</param>
		/// <returns>メッセージ識別子に対するメッセージ テキストに書式設定パラメータを適用した結果文字列</returns>
		public static string GetMessage(this MessageManager self, MessageID id, params object[] args)
		{
			// Placeholders in the looked-up text are filled from args.
			return self.GetMessage((int)id, args);
		}
	}
}
