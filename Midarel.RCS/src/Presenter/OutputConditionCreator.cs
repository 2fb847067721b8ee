/*
 * Turns the user's selections into output conditions. The main-screen overload combines daily,
 * monthly and period conditions lazily. The period-creation overload yields a daily condition for
 * each date, followed by one period condition. Callers fix the results at a point of their
 * choosing by enumerating them, for example with ToArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 外部出力条件を作成します。
    /// </summary>
    public class OutputConditionCreator
    {

        public IEnumerable<IOutputCondition> Create(MainViewModel input)
        {

            // 1) 日報出力の条件を作成します。
            var dailyConditions = input.DailyCalendar.SelectedDate
                .Select(OutputConditionFactory.CreateDailyCondition);

            // 2) 月報出力の条件を作成します。
            var systemSetting = input.SelectedSystem;
            // Monthly conditions come from the report files that the specification finds in the
            // selected system's data directory for each chosen year and month.
            string searchDirectory = systemSetting.DataDirectory;
            var spec = new MonthlySelectableSpecification();
            var monthlyConditions = input.MonthlySelector.SelectedDate.SelectMany(
                date => spec.GetReportFiles(searchDirectory, date.Year, date.Month).Select(
                    OutputConditionFactory.CreateMonthlyCondition)
                    );

            // 3) 期間集計出力の条件を作成します。
            var periodConditions = input.CreationHistory.SelectedHistories.Select(vm =>
                OutputConditionFactory.CreatePeriodCondition(
                    vm.BeginDate, vm.EndDate, 
                    new MeterReadingRange(vm.BeginFirstReadingNo, vm.BeginLastReadingNo), 
                    new MeterReadingRange(vm.EndFirstReadingNo, vm.EndLastReadingNo)
                )
            );

            // Union drops conditions that compare equal, so a condition produced by two sources
            // appears only once.
            return dailyConditions.Union(monthlyConditions).Union(periodConditions);
        }

        public IEnumerable<IOutputCondition> Create(PeriodReportCreationViewModel input)
        {

            // Because this method is an iterator, the InvalidOperationException is thrown only
            // when enumeration starts, not at the call.
            if (input.SelectedBeginDate.HasValue == false
                || input.SelectedEndDate.HasValue == false)
            {
                throw new InvalidOperationException();
            }

            var dates = EnumerableDt.Range(input.SelectedBeginDate.Value, input.SelectedEndDate.Value);

            foreach (var date in dates)
            {
                yield return OutputConditionFactory.CreateDailyCondition(date);
            }

            // The period condition always comes last, after every daily one.
            yield return OutputConditionFactory.CreatePeriodCondition(
                input.SelectedBeginDate.Value,
                input.SelectedEndDate.Value,
                new MeterReadingRange(input.BeginFirstReadingNo, input.BeginLastReadingNo),
                new MeterReadingRange(input.EndFirstReadingNo, input.EndLastReadingNo)
                );

        }

    }
}
