/*
 * Generates report documents for each output condition that the loaded output setting allows for
 * the media type, one document per subject type of that media. Existing files are skipped unless
 * overwriting is requested. Each failure is logged, then either rethrown as a
 * FileCreationException, which ends the run, or recorded as a creation error on the server state
 * token, depending on that token's evaluation mode.
 */
using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Models.Media;
using Midarel.RCS.Preferences;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Midarel.RCS.Models.Connects
{
	public class DocumentController
	{
		SystemSetting systemSetting = null;
		string dataDirectory = null;
		ServerStateToken state = null;

		public DocumentController(SystemSetting systemSetting, string dataDirectory)
		{
			this.systemSetting = systemSetting;
			this.dataDirectory = dataDirectory;
			// The state token is taken once here; Output reads its evaluation mode and adds
			// creation errors to it.
			this.state = ServerState.GetState(this.systemSetting);
		}

		public void Output(MediaType mediaType, string destinationDirectory, IEnumerable<IOutputCondition> outputConditions, bool overwrite)
		{
			var dataCreator = new ListDataCreator();
			var generator = GeneratorFactory.Create(mediaType);

			// 出力設定を読み込む
			var outputSetting = LoadOutputSetting();

			foreach (var detail in outputConditions.Where(condition => outputSetting.IsOutputable(mediaType, condition.Type))
												   .SelectMany(condition => mediaType.CorrespondingSubject(), (condition, subjectType) => new { Condition = condition, Subject = subjectType }))
			{
				// Declared outside the try so the catch can log it; it stays null if path creation
				// itself throws.
				string path = null;
				try
				{
					path = DestinationPathCreator.Create(mediaType, detail.Subject, destinationDirectory, detail.Condition);    // 生成パス取得
					if (!overwrite && File.Exists(path)) continue;                               // 文書が存在しない、または上書きされる場合
					var data = dataCreator.Create(systemSetting, detail.Condition, dataDirectory);  // 一覧データ取得
					// Checked after the list data is built but before the generator is called, so
					// an invalid range fails before the document is written.
					detail.Condition.ThrowIfInvalidDateRange();    // 期間範囲のチェック
					generator.Generate(path, detail.Subject, data, systemSetting);   // 検針票生成

					Logger.Diagnosis(EventType.DiagnosisReportCreationSuccess, systemSetting.Name, Path.GetFileName(path));
				}
				catch (Exception exception)
				{
					AddFailureLog(path, detail.Condition.Type, exception.Message);

					// Strict rethrows and stops the remaining details; the enum's default value
					// records the error and continues; any other value leaves only the logs.
					switch (state.CreationExceptionEvaluation)
					{
						case ExceptionEvaluation.Strict: throw new FileCreationException(path, detail.Condition.Type, exception.Message, exception);
						case default(ExceptionEvaluation): state.AddCreationError(new CreationErrorToken(detail.Condition, exception)); break;
					}
				}

			}
		}

		OutputSetting LoadOutputSetting()
		{
			var serializer = new OutputSettingSerializer();

			return serializer.Read(systemSetting.ReportDirectory);
		}

		void AddFailureLog(string path, DocumentType type, string message)
		{
			Logger.Diagnosis(EventType.DiagnosisReportCreationFailure, systemSetting.Name, Path.GetFileName(path));

			// Types with no mapped event get only the diagnosis entry; Scheduled and SufScheduled
			// both log a monthly failure.
			var eventType = GetFailureEventType(type);
			if (eventType != EventType.None) Logger.Add(eventType, systemSetting.Name, Path.GetFileName(path), message);
		}

		static EventType GetFailureEventType(DocumentType type)
		{
			switch (type)
			{
				case DocumentType.Daily: return EventType.DailyReportFileCreationFailure;
				case DocumentType.Scheduled:
				case DocumentType.SufScheduled: return EventType.MonthlyReportFileCreationFailure;
				case DocumentType.Manually: return EventType.ManuallyReportFileCreationFailure;
				default: return EventType.None;
			}
		}
	}
}
