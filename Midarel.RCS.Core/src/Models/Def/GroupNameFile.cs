/*
 * Reads the group-name definition by handing the file path to a GenericDefFile, which is built for
 * the given system and server types. Only the first GroupName entry is returned.
 */
namespace Midarel.RCS.Models.Def
{
	using System.Linq;
	using Midarel.RCS.Entity;

	/// <summary>集計名定義を扱うクラスを表します。</summary>
	public class GroupNameFile
	{
		private readonly GenericDefFile internalReader;

		/// <summary>初期化処理。</summary>
		/// <param name="systemType">システム区分。</param>
		/// <param name="serverType">サーバー区分。</param>
		public GroupNameFile(Midarel.SystemTypes systemType, Midarel.ServerTypes serverType)
		{
			this.internalReader = new GenericDefFile(systemType, serverType);
		}

		/// <summary>指定したパスから集計名定義ファイルを読み込む。</summary>
		/// <param name="filePath">ファイルパス。</param>
		/// <returns>集計名定義。</returns>
		public GroupNameEntity Read(string filePath)
		{
			// FirstOrDefault keeps the first entry of the GroupName section and gives the default
			// value when the section has none.
			return this.internalReader.Read<GroupNameEntity>(filePath, "GroupName").FirstOrDefault();
		}
	}
}
