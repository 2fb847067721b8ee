namespace Midarel.RCS.Controls.Properties
{
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// コントロールのリソースを表すクラスです。<see cref="Culture"/> はプログラムが起動時に設定し、
	/// カレンダーの日付と曜日の表示に使われます。プログラム (010 の Bootstrapper) が設定するため public です。
	/// </summary>
	public static class ControlsResources
	{
		private static ResourceManager resourceManager;

		/// <summary>
		/// このクラスで使用されるキャッシュされた <see cref="ResourceManager"/> を取得します。
		/// </summary>
		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
				{
					resourceManager = new ResourceManager("Midarel.RCS.Controls.Properties.ControlsResources", typeof(ControlsResources).Assembly);
				}
				return resourceManager;
			}
		}

		/// <summary>
		/// リソースの検索と日付の書式に使うカルチャを取得または設定します。
		/// </summary>
		public static CultureInfo Culture { get; set; }
	}
}
