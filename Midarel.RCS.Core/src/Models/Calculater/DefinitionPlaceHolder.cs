/*
 * Keeps copies of a calculation data entity's public read-write list properties whose names end in
 * Def, so they can be put back after the engine changes them. Hold is meant to run before the
 * calculation and Release after it, on the same entity. Both share the held map, which Release
 * empties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Models.Calculater
{
    /// <summary>
    /// 按分計算の間、計算データの定義（名称の付いた *Def コレクション）を預かり、計算後に元に戻します。
    /// 計算エンジンが定義を書き換えても、次の報告書の計算は読み込んだときの定義で行われます。
    /// </summary>
    public class DefinitionPlaceHolder
    {
        /// <summary>
        /// Keyed by property, so Release writes each copy back to the property it came from.
        /// </summary>
        private readonly IDictionary<PropertyInfo, IList> held = new Dictionary<PropertyInfo, IList>();

        /// <summary>定義の内容を写して預かります。</summary>
        public void Hold(CalculateDataEntity data)
        {
            // Clearing drops copies left by an earlier Hold that was never released.
            this.held.Clear();
            foreach (var property in GetDefinitionProperties(data))
            {
                var current = property.GetValue(data, null) as IList;
                // A property whose value is null is not held, so Release leaves it as the engine
                // left it.
                if (current == null)
                    continue;
                // The new list has the same runtime type, which needs a parameterless constructor.
                // Items are added by reference, so changes made inside an item are not undone.
                var copy = (IList)System.Activator.CreateInstance(current.GetType());
                foreach (var item in current)
                    copy.Add(item);
                this.held[property] = copy;
            }
        }

        /// <summary>預かった定義を戻します。</summary>
        public void Release(CalculateDataEntity data)
        {
            foreach (var pair in this.held)
            {
                pair.Key.SetValue(data, pair.Value, null);
            }
            this.held.Clear();
        }

        private static IEnumerable<PropertyInfo> GetDefinitionProperties(CalculateDataEntity data)
        {
            return data.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.Name.EndsWith("Def") && p.CanRead && p.CanWrite && typeof(IList).IsAssignableFrom(p.PropertyType));
        }
    }
}
