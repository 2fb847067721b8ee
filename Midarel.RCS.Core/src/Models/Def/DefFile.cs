/*
 * Abstract base for definition files: its constructor looks up the template path for the given
 * system and server types and loads it through the inherited Load, so that load runs before any
 * subclass constructor body.
 */
namespace Midarel.RCS.Models.Def
{
	using System.IO;
	using Midarel.Manager;
	using Midarel.RCS.Utilities;

	/// <summary>定義ファイルの共通クラス。</summary>
	public abstract class DefFile : AbstractTemplateManager
	{
		/// <summary>初期化処理。</summary>
		/// <param name="systemType">システム区分。</param>
		/// <param name="serverType">サーバー区分。</param>
		protected DefFile(SystemTypes systemType, ServerTypes serverType)
		{
			base.Load(GetDefaultPath(systemType, serverType));
		}

		private static string GetDefaultPath(SystemTypes systemType, ServerTypes serverType)
		{
			var serializer = new BmsSerializer();
			var entity = serializer.Read().GetEntity(systemType, serverType);
			// The entity's TemplateFilePath is taken as relative and joined to the application
			// path.
			return Path.Combine(ApplicationUtility.GetApplicationPath(), entity.TemplateFilePath);
		}
	}
}
