using System;
using System.Collections.Generic;
using System.Linq;

using VALRIVIA.Framework.Util;
using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Extensions;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Def
{
	/// <summary>
	/// 分析データ転送実行スケジュールを表す定義ファイルを扱う機能を提供します。
	/// </summary>
	public class ReportFile : DefFile
	{
		private readonly ServerTypes serverType;

		/// <summary>
		/// クラスの新しいインスタンスを指定されたシステム種別とサーバ種別を使用して初期化します。
		/// </summary>
		/// <param name="systemType">システム種別</param>
		/// <param name="serverType">サーバ種別（情報サーバ・基幹LANサーバ）</param>
		public ReportFile( SystemTypes systemType, ServerTypes serverType )
			: base( systemType, serverType )
		{
			this.serverType = serverType;	// 初期化順序の都合で、他に受け渡せる値がない…
		}
	
		/// <summary>
		/// 指定のファイルから読み込んだ内容を表す <see cref="ReportSchedule" /> の新しいインスタンスを生成して返します。
		/// </summary>
		/// <param name="filePath">読み込むファイルのパス</param>
		/// <returns><see cref="ReportSchedule" /> のインスタンス</returns>
		public ReportSchedule Read( string filePath )
		{
			var template = this.GetTemplate();
			var encoding = template.GetAdjustedEncoding();
			var lines = System.IO.File.ReadAllLines( filePath, encoding );

			// The standard schedule must be read first because the year-round pass adds its
			// entries to the same result object.
			var result = this.ReadStandardSchedule( lines, template );
			return this.ReadYearRoundsSchedule( lines, template, result );
		}

		private ReportSchedule ReadStandardSchedule( IEnumerable<string> lines, TemplateEntity template )
		{
			var result = new ReportSchedule();
			// Only the first non-blank, non-comment line is taken as the standard schedule. Its fields are
			// mapped to template properties by position, so a field order that differs from the
			// template's order would put values into the wrong properties. Empty fields are
			// removed, which shifts every later field down by one position. An input with no
			// non-comment line throws from First.
			var fields = lines.First( s => !string.IsNullOrWhiteSpace( s ) && !s.StartsWith( template.LineComment ) ).Split( new[] { template.Separator }, StringSplitOptions.RemoveEmptyEntries );
			for ( int i = 0; i < fields.Length; i++ )
			{
				var property = template.GetTemplate( FormatAreas.ReportSchedules, i );
				var value = this.ConvertValueInvariant( fields[ i ], property.Type );
				ReflectionUtils.SetPropertyValue( property.Value, result, value );
			}
			return result;
		}

		private ReportSchedule ReadYearRoundsSchedule( IEnumerable<string> lines, TemplateEntity template, ReportSchedule result )
		{
			// Blank lines and comment lines are dropped, then the standard-schedule line is
			// skipped, so every remaining line is treated as a year-round entry.
			var schedules = lines
				.Where( s => !string.IsNullOrWhiteSpace( s ) )
				.Where( s => !s.StartsWith( template.LineComment ) )
				.Skip( 1 )
				.Select( s => YearRoundSchedule.Parse( s, this.serverType ) )
				.Where( r => ( r.ScheduleDay != 0 ) || ( r.SufScheduleDay != 0 ) );
			foreach ( var schedule in schedules )
			{
				result.YearRounds.Add( schedule );
			}
			return result;
		}

		private TemplateEntity GetTemplate()
		{
			return this.Templates.GetTemplate( "Report" );
        }
    }
}
