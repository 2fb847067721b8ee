using System;

namespace Midarel.RCS.Calculater
{
	/// <summary>
	/// デバッグ処理を行わせるためのインターフェイス
	/// </summary>
	public interface IDebugger
	{
		/// <summary>
		/// デバッグ情報を追加する
		/// </summary>
		/// <param name="header">ヘッダ部の処理引数</param>
		/// <param name="param">処理引数</param>
		void AddLog(Object header, params Object[] param);
	}
}
