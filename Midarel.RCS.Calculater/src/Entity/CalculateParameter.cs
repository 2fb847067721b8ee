/*
 * Holds calculation options: the NewAnbunType flag and the list of read-file settings.
 */
using System.Collections.Generic;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 計算用パラメタ
	/// </summary>
	public class CalculateParameter
	{
		/// <summary> 新按分タイプ </summary>
		private bool _newAnbunType;
		/// <summary>新按分タイプを取得または設定します。</summary>
		public bool NewAnbunType
		{
			get { return _newAnbunType; }
			set { _newAnbunType = value; }
		}

		/// <summary>
		/// There is no setter and the list itself is returned, so callers add settings through this
		/// property.
		/// </summary>
		public IList<ReadFileSetting> ReadSettings
		{
			get { return _readSettings; }
		}

		private List<ReadFileSetting> _readSettings = new List<ReadFileSetting>();
	}
}
