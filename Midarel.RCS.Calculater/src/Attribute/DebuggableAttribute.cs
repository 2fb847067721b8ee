namespace Midarel.RCS.Attribute
{
	/// <summary>
	/// デバッグ出力の対象であることを示す属性
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Property)]
	public class DebuggableAttribute : System.Attribute
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debuggable">デバッグ対象かどうか</param>
		public DebuggableAttribute(bool debuggable)
			: this(debuggable, string.Empty)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debuggable">デバッグ対象かどうか</param>
		/// <param name="name">名称</param>
		public DebuggableAttribute(bool debuggable, string name)
			: this(debuggable, name, string.Empty)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debuggable">デバッグ対象かどうか</param>
		/// <param name="name">名称</param>
		/// <param name="expression">計算式</param>
		public DebuggableAttribute(bool debuggable, string name, string expression)
		{
			// The shorter constructors chain here with empty name and expression, so these are
			// never null.
			Debuggable = debuggable;
			Name = name;
			// Holds a format pattern whose placeholders match the order of the values the method
			// logs, result first.
			Expression = expression;
		}

		/// <summary>
		/// デバッグ対象かどうか
		/// </summary>
		public bool Debuggable
		{
			get;
			private set;
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// 計算式
		/// </summary>
		public string Expression
		{
			get;
			private set;
		}
	}
}
