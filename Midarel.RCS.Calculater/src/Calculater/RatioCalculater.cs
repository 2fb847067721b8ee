using System;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
	/// <summary>
	/// 室内機・室外機の割合を計算する
	/// </summary>
	public class RatioCalculater : AbstractDebuggableCalculater
	{
		#region フィールド

		/// <summary>
		/// ＲａｔｉｏＣａｌｃｕｌａｔｅｒオブジェクト
		/// </summary>
		private static RatioCalculater _instance;

		/// <summary>
		/// 時間内の割合計算機
		/// </summary>
		private InTimeRatioCalculater _inTime;

		/// <summary>
		/// 時間外の割合計算機
		/// </summary>
		private OutTimeRatioCalculater _outTime;

		#endregion

		#region プロパティ

		/// <summary>
		/// 時間内の割合計算機
		/// </summary>
		public InTimeRatioCalculater InTime
		{
			get { return _inTime; }
		}

		/// <summary>
		/// 時間外の割合計算機
		/// </summary>
		public OutTimeRatioCalculater OutTime
		{
			get { return _outTime; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ(インスタンスで生成不可としてる)
		/// </summary>
		/// <param name="debugger">デバッガ</param>
		private RatioCalculater(IDebugger debugger) : base(debugger)
		{
			// The in-hours and after-hours calculators are fetched once, when the shared instance
			// is first built.
			_inTime = InTimeRatioCalculater.Instance(debugger);
			_outTime = OutTimeRatioCalculater.Instance(debugger);
		}

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		/// <param name="debugger">デバッガー</param>
		/// <returns>インスタンス</returns>
		public static RatioCalculater Instance(IDebugger debugger)
		{
			// One shared instance per process; later calls only swap the debugger, so logs go to
			// whichever caller asked last.
			if (_instance == null)
			{
				_instance = new RatioCalculater(debugger);
			}
			else
			{
				_instance.Debugger = debugger;
			}
			return _instance;
		}

		#endregion

		#region 自分の割合計算

		/// <summary>
		/// 時間内外の割合を計算する
		/// </summary>
		/// <param name="groupNo">室内機グループ番号</param>
		/// <param name="inTimeRatio">時間内の割合</param>
		/// <param name="outTimeRatio">時間外の割合</param>
		/// <returns>演算された割合</returns>
		[Debuggable(true, "時間内外の比率[室内機グループ番号={0}]", "{0} = {1} + {2}")]
		public Single AllTimeRatio(Int32 groupNo, Single inTimeRatio, Single outTimeRatio)
		{
			// For example in-hours 0.25 plus after-hours 0.5 gives 0.75; the log arguments follow
			// the order of the attribute's expression.
			Single result = inTimeRatio + outTimeRatio;
			this.Debugger.AddLog(groupNo, result, inTimeRatio, outTimeRatio);
			return result;
		}

		#endregion
	}
}
