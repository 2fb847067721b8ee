using System;

using Midarel.RCS.Models.Documents;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// ファイル生成失敗をトークンを提供します。
	/// </summary>
	public class CreationErrorToken
	{
		/// <summary>
		/// クラスの新しいインスタンスを指定された生成に失敗した出力条件と原因となった例外を使用して初期化します。
		/// </summary>
		/// <param name="condition">出力条件</param>
		/// <param name="exception">原因となった例外</param>
		/// <exception cref="ArgumentNullException">
		/// <para><paramref name="condition" /> が <c>null</c> でした。</para>
		/// <para>- または -</para>
		/// <para><paramref name="exception" /> が <c>null</c> でした。</para>
		/// </exception>
		public CreationErrorToken( IOutputCondition condition, Exception exception )
		{
			// Both arguments are checked before anything is assigned, so a token never holds a
			// null condition or a null exception.
			if ( condition == null )
			{
				throw new ArgumentNullException( "condition" );
			}
			if ( exception == null )
			{
				throw new ArgumentNullException( "exception" );
			}

			this.Condition = condition;
			this.Exception = exception;
		}

		/// <summary>
		/// 出力条件を取得します。
		/// </summary>
		public IOutputCondition Condition { get; private set; }

		/// <summary>
		/// 原因となった例外を取得します。
		/// </summary>
		public Exception Exception { get; private set; }
	}
}
