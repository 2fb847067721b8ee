/*
 * Pairs a number with a display name and orders instances by that number. The matching collection
 * relies on this when it searches with a probe built from the number alone. Tab characters in a
 * name become spaces when it is stored.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// ACNoの名称用Entityクラス
    /// </summary>
    public class AcNameEntity : IDefinition, IComparable, IComparable<AcNameEntity>
    {
        #region プロパティ
        private Int32 _no;

        /// <summary>
        /// No
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        private String _name;

        /// <summary>
        /// No名
        /// </summary>
        public String Name
        {
            get { return _name; }
            set {
                // Each tab becomes one space, so "A\tB" is stored as "A B"; assigning null throws
                // NullReferenceException from the Replace call.
                _name = value.Replace('\t', ' ');
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AcNameEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAcNameEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// No
        /// </param>
        public AcNameEntity(Int32 no)
        {
            _no = no;
            // Set directly on the field, so the setter is bypassed; since the setter cannot store
            // null either, Name is never null.
            _name = String.Empty;
        }

        #endregion

        #region 成長性を考慮した実装（IComparable）
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがAcNameEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null and other types both end up as ArgumentException here.
            if (!(obj is AcNameEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AcNameEntity)obj);
        }
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="other">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentNullException">otherがnull参照です。</exception>
        public Int32 CompareTo(AcNameEntity other)
        {
            if (other == null) throw new ArgumentNullException("other");

            // Only No decides order; two entries with different names but the same number compare
            // equal.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
