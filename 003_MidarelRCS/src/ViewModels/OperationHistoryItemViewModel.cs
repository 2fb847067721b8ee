using System;
using System.Linq;

using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 操作履歴の項目に関するビューモデルを表します。
	/// </summary>
	public class OperationHistoryItemViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 操作ログ。
		/// </summary>
		private OperationLog baseLog;

		/// <summary>
		/// 選択状態のビューを取得します。
		/// </summary>
		private bool selected;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="OperationHistoryItemViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="baseLog">操作ログ。</param>
		public OperationHistoryItemViewModel( OperationLog baseLog )
		{
			this.baseLog = baseLog;

			// Content is formatted once at construction and does not follow later changes to the
			// log. Keywords fill the placeholders in order, and string.Format throws if the
			// message needs more keywords than there are.
			this.Content = string.Format( HistoryMessage.GetMessageOrDefault( baseLog.Type.GetMessageKey(), "" ), baseLog.Keywords.OfType<object>().ToArray() );
		}

		#endregion

		#region Properties

		/// <summary>
		/// 選択状態を表す値を取得または設定します。
		/// </summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				// Selected is raised only on an actual change. HistoryViewModel listens for it to
				// refresh CanDelete.
				if ( this.selected != value )
				{
					this.selected = value;
					this.OnPropertyChanged( "Selected" );
				}
			}
		}

		/// <summary>
		/// 操作日時を取得します。
		/// </summary>
		public DateTime Date
		{
			get { return this.baseLog.Created; }
		}

		/// <summary>
		/// 操作内容を取得または設定します。
		/// </summary>
		public string Content { get; private set; }

		/// <summary>
		/// 項目の背景色の分類を取得します。
		/// </summary>
		public bool IsError
		{
			get { return this.baseLog.Type.IsError(); }
		}

		/// <summary>
		/// 操作ログを取得します。
		/// </summary>
		public OperationLog Model
		{
			get { return this.baseLog; }
		}

		#endregion
	}
}
