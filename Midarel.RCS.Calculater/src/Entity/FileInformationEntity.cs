/*
 * Describes a file by its name, a field count and a directory, and defines ordering and equality
 * for these descriptions. Ordering uses the name only, while equality and the hash use the name
 * and field count together. Two entries with one name but different counts therefore sort as equal
 * yet are not Equal. The directory takes part in neither. The == and != operators handle null and
 * then call Equals, and the null checks inside CompareTo and Equals themselves run through that
 * overloaded operator.
 */
using System;
using System.IO;

using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// ファイル情報を保持するクラス
    /// </summary>
    public class FileInformationEntity : AbstractEntity, IComparable, IComparable<FileInformationEntity> , IEquatable<FileInformationEntity>
    {
        #region メンバ変数
        /// <summary>
        /// Set only by the constructor, so the name and the hash built from it stay fixed for the
        /// life of the instance.
        /// </summary>
        private String _name;

        /// <summary>
        /// The only mutable field; changing it does not affect ordering, equality or the hash.
        /// </summary>
        private String _directory;

        /// <summary>
        /// Read-only after construction, like the name, because it feeds Equals and GetHashCode.
        /// </summary>
        private Int32 _fieldCount;
        #endregion

        #region プロパティ
        /// <summary>
        /// ファイル名
        /// </summary>
        public String Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public String Extension
        {
            // Derived from the name on each read through Path.GetExtension, which keeps the
            // leading period: "data.csv" gives ".csv".
            get { return System.IO.Path.GetExtension(_name); }
        }

        /// <summary>
        /// ファイルのパス
        /// </summary>
        public String Directory
        {
            get { return _directory; }
            set { _directory = value; }
        }

        /// <summary>
        /// 項目数
        /// </summary>
        public Int32 FieldCount
        {
            get { return _fieldCount; }
        }
        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// 指定したファイル名、項目数でFileInformationEntityクラスを初期化します。
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="fieldCount">項目数</param>
        /// <param name="directory">ファイルのパス</param>
        public FileInformationEntity(String name, Int32 fieldCount,String directory="")
        {
            // A null name is accepted here, but CompareTo, Equals and GetHashCode would then throw
            // NullReferenceException when they call methods on Name.
            _name = name;
            _fieldCount = fieldCount;
            // Defaults to an empty string when the caller omits the argument.
            _directory = directory;
        }
        #endregion

        #region メソッド(公開)
        /// <summary>現在のファイル名を表す文字列を返します。</summary>
        /// <returns>現在のファイル名を表す文字列。</returns>
        public override String ToString()
        {
            return _name;
        }
        #endregion

        #region 成長性を考慮した実装(IComparable)
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objが<see cref="FileInformationEntity"/>ではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null and other types throw ArgumentException.
            if (!(obj is FileInformationEntity)) throw new ArgumentException("obj");
            return this.CompareTo((FileInformationEntity)obj);
        }
        #endregion

        #region 成長性を考慮した実装(IComparable<FileInformationEntity>)
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="other">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentNullException">otherがnull参照です。</exception>
        public Int32 CompareTo(FileInformationEntity other)
        {
            // The cast makes this use the overloaded == operator. For a non-null other, that
            // operator runs other.Equals(null), which returns false, so only a real null throws.
            if (other == (FileInformationEntity)null) throw new ArgumentNullException("other");

            // String.CompareTo compares under the current culture, so the order of names can
            // differ between cultures.
            return this.Name.CompareTo(other.Name);
        }
        #endregion
        #region 成長性を考慮した実装(IEquatable<FileInformationEntity>)
        /// <summary>オブジェクトが指定したオブジェクトと等しいかどうかを示す値を返します。</summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>現在のオブジェクトが other パラメータと等しい場合は true。それ以外の場合は false。</returns>
        public override Boolean Equals(Object obj)
        {
            // Null and objects of other types are unequal here, while CompareTo throws for them.
            if (!(obj is FileInformationEntity)) return false;
            return this.Equals((FileInformationEntity)obj);
        }

        /// <summary>オブジェクトが指定したオブジェクトと等しいかどうかを示す値を返します。</summary>
        /// <param name="other">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>現在のオブジェクトが other パラメータと等しい場合は true。それ以外の場合は false。</returns>
        public Boolean Equals(FileInformationEntity other)
        {
            // Goes through operator ==. When other is null, the operator sees two nulls and
            // returns true, so Equals returns false without further calls.
            if (other == (FileInformationEntity)null) return false;

            // The non-short-circuit & evaluates both comparisons and gives the same result as &&.
            // Example: ("a.csv", 5) and ("a.csv", 6) differ in field count and are not equal.
            return this.Name.Equals(other.Name)
                & this.FieldCount.Equals(other.FieldCount);
        }

        /// <summary>既定のハッシュ関数として機能します。</summary>
        /// <returns>このインスタンスのハッシュコード。</returns>
        public override Int32 GetHashCode()
        {
            // The XOR uses exactly the two fields Equals compares, so equal instances always
            // produce equal hashes.
            return this.Name.GetHashCode()
                ^ this.FieldCount.GetHashCode();
        }

        /// <summary>指定したオブジェクトが等価であるかどうかを判定します。</summary>
        /// <param name="x">比較対象。</param>
        /// <param name="y">比較対象。</param>
        /// <returns>指定したオブジェクトが等価であるかどうかを示す値。</returns>
        public static Boolean operator ==(FileInformationEntity x,FileInformationEntity y)
        {
            // The cast to Object forces a reference check; comparing the typed values would call
            // this operator again and recurse without end.
            if ((Object)x == null)
            {
                return ((Object)y == null);
            }
            // x is non-null here, and Equals returns false for a null y.
            return x.Equals(y);
        }
        /// <summary>指定したオブジェクトが等価であるかどうかを判定します。</summary>
        /// <param name="x">比較対象。</param>
        /// <param name="y">比較対象。</param>
        /// <returns>指定したオブジェクトが等価でないかどうかを示す値。</returns>
        public static Boolean operator !=(FileInformationEntity x, FileInformationEntity y)
        {
            // Defined through == so the two operators always give opposite results.
            return !(x == y);
        }
        #endregion
    }
}
