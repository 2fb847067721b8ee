/*
 * Builds the option lists for system types and equipment model types out of one equipment
 * definition. Each public method calls Read(), which loads that definition through
 * EquipmentSerializer on first use and keeps it for later calls on the same instance. System items
 * carry the controller's system type as an int. Model items carry a ModelKey made from the model's
 * number, system type and server type. All items display the name.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Presenter
{
    public class EquipmentValueListCreator
    {
        /// <summary>
        /// Cached equipment definition. It stays null until Read() first succeeds and is then
        /// reused for the life of this creator.
        /// </summary>
        private Equipment equipment;

        /// <summary>
        /// システム種類リストを生成します。
        /// </summary>
        /// <returns>
        /// システム種類リスト
        /// </returns>
        public ValueListViewModel CreateSystemTypeList()
        {
            // 空調システムオプションリストを作成
            var valueItems = Read().Controllers
                .Select(c => new ValueListItemViewModel { DataValue = c.SystemType.ToInt(), DisplayText = c.Name });

            var valueList = new ValueListViewModel("SystemTypes", valueItems);
            return valueList;
        }

        /// <summary>
        /// 装置種類リストを生成します。
        /// </summary>
        /// <returns>
        /// 装置種類リスト
        /// </returns>
        public ValueListViewModel CreateAllModelTypeList()
        {
            // 装置種類リストを作成
            var valueItems = Read().Controllers
                .SelectMany(c => c.Models)
                .Select(m => new ValueListItemViewModel { DataValue = new ModelKey(m.No, m.SystemType, m.ServerType), DisplayText = m.Name });

            var valueList = new ValueListViewModel("ModelTypes", valueItems);
            return valueList;
        }

        /// <summary>
        /// 装置種類リストを生成します。
        /// </summary>
        /// <param name="systemType">
        /// システム種類
        /// </param>
        /// <returns>
        /// 装置種類リスト
        /// </returns>
        public ValueListViewModel CreateModelTypeList(int systemType)
        {
            // 装置モデルリストを取得する。取得できなかった場合は装置モデルの無い空のリストを作成
            var controller = this.Read().Controllers.FirstOrDefault(c => c.SystemType.ToInt() == systemType);
            // If no controller has the requested system type, the list is empty rather than null.
            // If several controllers match, FirstOrDefault takes the first one.
            var items = controller == null ? new List<ValueListItemViewModel>() : controller.Models.Select(m => new ValueListItemViewModel { DataValue = new ModelKey(m.No, m.SystemType, m.ServerType), DisplayText = m.Name });

            // Uses the same "ModelTypes" name as CreateAllModelTypeList, but holds only one
            // controller's models.
            var valueList = new ValueListViewModel("ModelTypes", items);
            return valueList;
        }

        /// <summary>
        /// equipment
        /// </summary>
        /// <returns>
        /// 装置モデル
        /// </returns>
        private Equipment Read()
        {
            // The cache is only set when the serializer returns something non-null. A null result
            // makes the next call read again.
            if (this.equipment == null)
            {
                var serializer = new EquipmentSerializer();
                this.equipment = serializer.Read();
            }

            return this.equipment;
        }
    }
}
