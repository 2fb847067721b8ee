/*
 * Keeps a display name for each ClassificationType and returns the one matching a given kind.
 */
using System;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 分類項目の名称情報を保持するクラス。
    /// </summary>
    public class GroupSetting
    {
        public GroupSetting()
        {
            this.InitializeFields();
        }

        public string LineName { get; set; }

        public string FloorName { get; set; }

        public string TenantName { get; set; }

        public string AreaName { get; set; }

        public string NoneName { get; set; }

        /// <summary>
        /// Every name starts as an empty string, so GetName on a fresh instance returns "" instead
        /// of null.
        /// </summary>
        private void InitializeFields()
        {
            this.LineName = "";
            this.FloorName = "";
            this.TenantName = "";
            this.AreaName = "";
            this.NoneName = "";
        }

        /// <summary>
        /// 分類項目の種別の名称を取得します。
        /// </summary>
        /// <param name="type">分類項目の種別</param>
        /// <returns>指定された分類項目の名称</returns>
        public string GetName(ClassificationType type)
        {
            // Each of the five enum members maps to its own property; a cast value such as
            // (ClassificationType)99 reaches the default branch and throws ArgumentException
            // naming the parameter "type".
            switch (type)
            {
                case ClassificationType.Line:
                    return this.LineName;
                case ClassificationType.Floor:
                    return this.FloorName;
                case ClassificationType.Tenant:
                    return this.TenantName;
                case ClassificationType.Area:
                    return this.AreaName;
                case ClassificationType.None:
                    return this.NoneName;
                default:
                    throw new ArgumentException(String.Format("対応していない分類項目の種別 {0} が指定されました。", type), "type");
            }
        }
    }
}
