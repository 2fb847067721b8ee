/*
 * Builds value lists for data grid dropdowns from the equipment definition, which is read once
 * through EquipmentSerializer and cached. One list maps system types to controller names. Another
 * lists the models of every controller, and a third lists the models of a single system type.
 * Model entries use a ModelKey of number, system type, server type and SSL flag as their value.
 */
namespace Midarel.RCS.Presenter
{
    using System.Linq;
    using Midarel.RCS.Extensions;
    using Midarel.RCS.Models;
    using Midarel.RCS.Models.Connects;
    using Midarel.RCS.ViewModels;

    /// <summary>
    /// データグリッド用の値リストを作成するクラスです。
    /// </summary>
    public class EquipmentValueListCreator
    {
        /// <summary>
        /// 形式一覧を取得または設定します。
        /// </summary>
        private Equipment equipment;

        /// <summary>
        /// システム形式用の値リストを作成します。
        /// </summary>
        /// <returns>値リストモデルを返します。</returns>
        public ValueListViewModel CreateSystemTypeList()
        {
            // One entry per controller, with the integer system type as the value and the
            // controller name as the text; the query is deferred until enumerated.
            var items = this.Read().Controllers.Select(
                c => new ValueListItemViewModel
                {
                    DataValue = c.SystemType.ToInt(),
                    DisplayText = c.Name,
                });

            return new ValueListViewModel("SystemTypes", items);
        }

        /// <summary>
        /// モデル形式用の値リストを作成します。
        /// </summary>
        /// <returns>値リストモデルを返します。</returns>
        public ValueListViewModel CreateAllModelTypeList()
        {
            // SelectMany flattens the models of all controllers into one sequence, in controller
            // order.
            var items = this.Read().Controllers.SelectMany(c => c.Models).Select(
                m => new ValueListItemViewModel
                {
                    DataValue = new ModelKey(m.No, m.SystemType, m.ServerType, m.UseConnectionSSL),
                    DisplayText = m.Name,
                });

            return new ValueListViewModel("ModelTypes", items);
        }

        /// <summary>
        /// モデル形式用の値リストを作成します。
        /// </summary>
        /// <param name="systemType">システム形式を指定します。</param>
        /// <returns>値リストモデルを返します。</returns>
        public ValueListViewModel CreateModelTypeList(int systemType)
        {
            // The first controller whose system type as an integer equals the argument is used;
            // for example, 3 matches a controller whose SystemType.ToInt() is 3. No match gives an
            // empty list.
            var controller = this.Read().Controllers.FirstOrDefault(c => c.SystemType.ToInt() == systemType);
            var items = controller != null ? 
                controller.Models.Select(m => new ValueListItemViewModel(){ DataValue = new ModelKey(m.No, m.SystemType, m.ServerType, m.UseConnectionSSL), DisplayText = m.Name }) : 
                new System.Collections.Generic.List<ValueListItemViewModel>();

            // Uses the same ModelTypes name as CreateAllModelTypeList.
            return new ValueListViewModel("ModelTypes", items);
        }

        /// <summary>
        /// システム形式を読込ます。
        /// </summary>
        /// <returns>システム形式を返します。</returns>
        private Equipment Read()
        {
            // The definition is read only on the first call; later calls to any of the list
            // methods reuse the cached Equipment.
            if (this.equipment == null)
            {
                var equipmentSerializer = new EquipmentSerializer();
                this.equipment = equipmentSerializer.Read();
            }

            return this.equipment;
        }
    }
}
