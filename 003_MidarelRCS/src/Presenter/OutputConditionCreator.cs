/*
 * Builds the list of output conditions that drive report creation. For the main panel, it makes
 * daily conditions from the selected calendar dates, monthly conditions from the report files
 * found for each selected month, and period conditions from the selected history rows, then joins
 * the three sequences. For a period-creation view model, it yields a daily condition for every
 * date in the chosen range, followed by one period condition. Both overloads are lazy, so no work
 * runs until the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Presenter
{
    /// <summary> 操作パネルの表示状態に対応した出力条件を生成します。 </summary>
    public class OutputConditionCreator
    {
        #region メソッド

        /// <summary> 操作パネルの表示状態から出力条件の配列を生成します。 </summary>
        /// <param name="input"> 操作パネルのビューモデルを取得します。 </param>
        public IEnumerable<IOutputCondition> Create(MainViewModel input)
        {
            #region 日報

            // Each date selected in the daily calendar becomes exactly one daily condition.
            var dailyConditions = input.DailyCalendar.SelectedDate
                .Select(OutputConditionFactory.CreateDailyCondition);

            #endregion

            #region 月報

            // 対象月報が見つからない場合、日付選択のカレンダーで複数の月にわたる日付を選択したり
            // 特定の月報が削除されたりして検索する月報がない時、
            // メッセージ表示はなくカレンダーの選択可能状態が変化するのみで終了する
            string searchDirectory = input.SelectedSystem.DataDirectory;
            // The specification is created once and shared by every selected month in the query
            // below.
            MonthlySelectableSpecification spec = new MonthlySelectableSpecification();

            // A selected month may match zero, one or several report files, and each file becomes
            // one monthly condition. A month with no files simply contributes nothing.
            var monthlyConditions = input.MonthlySelector.SelectedDate
                .SelectMany(date => spec.GetReportFiles(searchDirectory, date.Year, date.Month)
                    .Select(OutputConditionFactory.CreateMonthlyCondition));

            #endregion

            #region 期間

            // Each selected history row becomes one period condition, using its begin-side and
            // end-side reading-number ranges.
            var periodConditions = input.CreationHistory.SelectedHistories
                .Select(vm => OutputConditionFactory.CreatePeriodCondition(
                    vm.BeginDate, vm.EndDate,
                    new MeterReadingRange(vm.BeginFirstReadingNo, vm.BeginLastReadingNo),
                    new MeterReadingRange(vm.EndFirstReadingNo, vm.EndLastReadingNo)));

            #endregion

            // Union drops duplicates under the default equality of the conditions and keeps the
            // order daily, monthly, period. Because LINQ is deferred, the file search above runs
            // only when the caller enumerates the result.
            return dailyConditions.Union(monthlyConditions).Union(periodConditions);
        }

        /// <summary> 期間帳票作成ビューモデルから出力条件を生成します。 </summary>
        /// <param name="input"> 期間帳票の作成条件に関する情報を取得します。 </param>
        public IEnumerable<IOutputCondition> Create(PeriodReportCreationViewModel input)
        {
            // Because this method is an iterator, the check runs when enumeration begins, not when
            // Create is called. A missing begin or end date therefore throws at the caller's
            // ToArray or foreach.
            if (input.SelectedBeginDate == null ||
                input.SelectedEndDate == null)
                throw new InvalidOperationException();

            // The dates are produced by EnumerableDt.Range from the selected begin and end dates;
            // the loop below emits one daily condition per date.
            var dates = EnumerableDt.Range(
                input.SelectedBeginDate.Value, input.SelectedEndDate.Value);

            // 日報出力（期間内の全ての日付）
            foreach (var date in dates)
                yield return OutputConditionFactory.CreateDailyCondition(date);

            // 期間出力
            yield return OutputConditionFactory.CreatePeriodCondition(
                input.SelectedBeginDate.Value, input.SelectedEndDate.Value,
                new MeterReadingRange(input.BeginFirstReadingNo, input.BeginLastReadingNo),
                new MeterReadingRange(input.EndFirstReadingNo, input.EndLastReadingNo));
        }

        #endregion
    }
}
