using System.Collections.Generic;

namespace Midarel.RCS.ViewModels
{
    public static class GroupSelectableViewModelExtensions
    {
        public static IEnumerable<ValueListItemViewModel> CreateGroupKey1Items(this IGroupSelectableViewModel self,
            SystemSettingViewModel activeViewModel)
        {
            // The line choice is offered only when DivideResult is 1. In that case key 1 yields 4,
            // 3, 2, 1; otherwise it yields 3, 2, 1.
            if (activeViewModel.DivideResult == 1)
            {
                yield return new ValueListItemViewModel()
                {
                    DisplayText = activeViewModel.Group.LineName,
                    DataValue = 4
                };
            }
            foreach (var g in CreateGroupKey2Items(self, activeViewModel))
            {
                yield return g;
            }
        }

        /// <summary>
        /// This is an iterator, so the captions are read when the sequence is enumerated, not when
        /// the method is called. Caption edits made in between therefore show up.
        /// </summary>
        public static IEnumerable<ValueListItemViewModel> CreateGroupKey2Items(this IGroupSelectableViewModel self,
            SystemSettingViewModel activeViewModel)
        {
            yield return new ValueListItemViewModel()
            {
                DisplayText = activeViewModel.Group.FloorName,
                DataValue = 3
            };

            yield return new ValueListItemViewModel()
            {
                DisplayText = activeViewModel.Group.TenantName,
                DataValue = 2
            };

            yield return new ValueListItemViewModel()
            {
                DisplayText = activeViewModel.Group.AreaName,
                DataValue = 1
            };
        }

        public static ValueListItemViewModel CreateNoneItem(this IGroupSelectableViewModel self, SystemSettingViewModel activeViewModel)
        {
            return new ValueListItemViewModel(activeViewModel.Group.NoneName, 0);
        }
    }
}
