/*
 * Holds three group labels, for floor, tenant and area. It builds sheet and report titles from
 * them by string formatting on each read, so a title always reflects the current labels. All three
 * labels start as empty strings and have tabs replaced with spaces when assigned.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 名称用Entityクラス
    /// </summary>
    public class GroupNameEntity : IDefinition
    {
        #region プロパティ

        private String _groupNameFloor;

        /// <summary>
        /// フロア団体名称
        /// </summary>
        public String GroupNameFloor
        {
            get { return _groupNameFloor; }
            set {
                // Assigning null throws NullReferenceException from Replace; the same holds for
                // the other two label setters.
                _groupNameFloor = value.Replace('\t', ' ');
            }
        }

        private String _groupNameTenant;

        /// <summary>
        /// テナント団体名称
        /// </summary>
        public String GroupNameTenant
        {
            get { return _groupNameTenant; }
            set {
                _groupNameTenant = value.Replace('\t', ' ');
            }
        }

        private String _groupNameArea;

        /// <summary>
        /// エリア団体名称
        /// </summary>
        public String GroupNameArea
        {
            get { return _groupNameArea; }
            set {
                _groupNameArea = value.Replace('\t', ' ');
            }
        }

        /// <summary>
        /// シート名用のフロア団体名称
        /// </summary>
        public String GroupNameFloorSheet
        {
            get { return String.Format("空調機器　{0}別{1}集計表", _groupNameFloor,_groupNameTenant); }
        }

        /// <summary>
        /// シート名用のテナント団体名称
        /// </summary>
        public String GroupNameTenantSheet
        {
            // Uses only the tenant label; tenant T gives "T別  空調電気料金表", with two half-width
            // spaces.
            get { return String.Format("{0}別  空調電気料金表", _groupNameTenant); }
        }

        /// <summary>
        /// 一般会計用のテナント団体名称
        /// </summary>
        public String GroupNameTenantAccount
        {
            get { return String.Format("{0}別", _groupNameTenant); }
        }

        /// <summary>
        /// シート名用の系統団体名称
        /// </summary>
        public String GroupNameAcSheet
        {
            // Built from the tenant label; the area label feeds no computed title in this class.
            get { return String.Format("空調機器　系統別{0}集計表", _groupNameTenant); }
        }
        
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 指定した値でGroupNameEntityクラスを初期化します。
        /// </summary>
        public GroupNameEntity()
        {
            // Empty starting values keep the formatted titles free of null; with all labels empty,
            // GroupNameTenantAccount is just "別".
            _groupNameFloor = "";
            _groupNameTenant = "";
            _groupNameArea = "";
        }
        #endregion
    }
}
