/*
 * Renames daily report files found anywhere under a temporary folder, letting RenameSpecification
 * decide which files qualify against the configured data folder and what each one is renamed to.
 * The parameterless Change takes the temporary folder from the stored setting.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// 日報ファイルの名称を変更するための機能を提供します。
	/// </summary>
	public class DailyNameChanger
	{
		private SystemSetting systemSetting;

		/// <summary>
		/// クラスの新しいインスタンスを指定されたシステム設定を使用して初期化します。
		/// </summary>
		/// <param name="systemSetting">システム設定</param>
		public DailyNameChanger( SystemSetting systemSetting )
		{
			this.systemSetting = systemSetting;
		}

		/// <summary>
		/// 日報ファイルの名称を変更します。
		/// </summary>
		/// <exception cref="InvalidOperationException">名称変更後のファイルと同じ名称のファイルが存在しました。</exception>
		public void Change()
		{
			this.Change( this.systemSetting.TempDirectory );
		}

		/// <summary>
		/// Even with an explicit folder, this overload still reads the data folder from the stored
		/// setting.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void Change( string tempDirectory )
		{
			var files = Directory.GetFiles( tempDirectory, "*.*", SearchOption.AllDirectories );
			var spec = new RenameSpecification();
			files
				.Where( file => spec.IsSatisfied( file, systemSetting.DataDirectory ) )
				.Select( file => new { Source = file, NewName = spec.GetNewName( file ) } )
				.Iterate( t =>
				{
					// The new name is kept in the source file's own folder.
					var renamed = Path.Combine( Path.GetDirectoryName( t.Source ), t.NewName );
					if ( File.Exists( renamed ) )
					{
						// Files moved before a name collision keep their new names.
						throw new InvalidOperationException( "名称変更後のファイルと同じ名称のファイルが存在します。" );
					}
					File.Move( t.Source, renamed );
				} );
		}
	}
}
