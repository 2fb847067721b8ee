using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity {
	/// <summary>
	/// ログに記録するデータです
	/// </summary>
	public class LogEntity : AbstractEntity, System.IComparable, System.IComparable<LogEntity>, IEquatable<LogEntity> {
	    private DateTime _date;
		private string _name;
        private string _method;
        private string _comment;
        private string _remarks;

        /// <summary>
        /// 集計日時
        /// </summary>
        public DateTime Date {
            get { return _date; }
        }
		/// <summary>
		/// 集計名
		/// </summary>
		public string Name{
			get{ return _name; }
		}
        /// <summary>
        /// 集計区分
        /// 1:オンライン集計
        /// 2:オフライン集計
        /// </summary>
        public string Method{
            get { return _method; }
        }
        /// <summary>
        /// 集計実行者
        /// </summary>
        public string Comment{
            get { return _comment; }
        }
        /// <summary>
        /// 備考
        /// </summary>
        public string Remarks {
            get { return _remarks; }
        }

#region constructor
        /// <summary>
        /// LogEntityの新しいインスタンスを初期化する
        /// </summary>
        private LogEntity(string name, string method, string comment, string remarks) {
            // The timestamp is taken when Build runs, not when the Builder fields are set.
            this._date = DateTime.Now;
            this._name = name;
            this._method = method;
            this._comment = comment;
            this._remarks = remarks;
        }
#endregion constructor

		#region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			if (obj is LogEntity)
				return this.CompareTo((LogEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(LogEntity other) {
			if ((LogEntity)other == null)
				throw new ArgumentNullException("other");

			// Log entries are ordered by their creation time only.
			return this.Date.CompareTo(other.Date);
		}

		/// <summary>
		/// 自インスタンスと指定されたオブジェクトが等しい場合にtrueを返します。
		/// </summary>
		/// <param name="obj">自インスタンスと比較するオブジェクト</param>
		/// <returns>自インスタンスと指定されたオブジェクトが等しい場合はtrue。等しくない場合はfalse。objがnullの場合はfalse。</returns>
		public override bool Equals(object obj) {
			if (!(obj is LogEntity))
				return false;

			return this.Equals((LogEntity)obj);
		}

		/// <summary>
		/// 自インスタンスと指定されたオブジェクトが等しい場合にtrueを返します。
		/// </summary>
		/// <param name="other">自インスタンスと比較するオブジェクト</param>
		/// <returns>自インスタンスと指定されたオブジェクトが等しい場合はtrue。等しくない場合はfalse。otherがnullの場合はfalse。</returns>
		public bool Equals(LogEntity other) {
			if ((LogEntity)other == null)
				return false;

			 // Name is not compared. A null Method, Comment or Remarks compares equal only to null.
			 bool result = 
					this.Date.Equals(other.Date)
				 & string.Equals(this.Method, other.Method) 
				 & string.Equals(this.Comment, other.Comment)
				 & string.Equals(this.Remarks, other.Remarks);
			 return result;
			}

		/// <summary>
		/// このインスタンスのハッシュ コードを返します
		/// </summary>
		/// <returns>このインスタンスのハッシュ コード。</returns>
		public override int GetHashCode() {
		    // Uses the same fields as Equals, so equal entries hash equally; a null Method,
		    // Comment or Remarks contributes 0.
		    return this.Date.GetHashCode()
		           ^(this.Method == null ? 0 : this.Method.GetHashCode())
		           ^ (this.Comment == null ? 0 : this.Comment.GetHashCode())
		           ^ (this.Remarks == null ? 0 : this.Remarks.GetHashCode())
		           ;
		}
		
		/// <summary>
		/// 指定する２つのインスタンスが等しいかを返します
		/// </summary>
		/// <param name="x">比較したいインスタンス</param>
		/// <param name="y">比較したいインスタンス</param>
		public static bool operator ==(LogEntity x, LogEntity y){
			// Casting to object avoids calling this operator again recursively; two nulls are
			// equal, and one null is unequal.
			if ((object)x == null) {
				return ((object)y == null);
			}
			return x.Equals(y);
		}
		/// <summary>
		/// 指定する２つのインスタンスが等しくないかを返します
		/// </summary>
		/// <param name="x">比較したいインスタンス</param>
		/// <param name="y">比較したいインスタンス</param>
		public static bool operator !=(LogEntity x, LogEntity y) {
			return !(x == y);
		}
		#endregion 比較演算子実装
	    #region Builderクラス

	    /// <summary>
	    /// LogEntityを生成するビルダークラスです。
	    /// </summary>
	    public class Builder {
	        private string _name;
	        private string _method;
	        private string _comment;
	        private string _remarks;
		
	        /// <summary>
	        /// 集計名
	        /// </summary>
            public string Name{
	            get { return _name; }
	            set { _name = value; }
	        }
	        /// <summary>
	        /// 集計区分
	        /// </summary>
	        public string Method {
	            get { return _method; }
	            set { this._method = value; }
	        }
	        /// <summary>
	        /// 集計実行者
	        /// </summary>
	        public string Comment {
	            get { return _comment; }
	            set { _comment = value; }
	        }
	        /// <summary>
	        /// 備考
	        /// </summary>
	        public string Remarks {
	            get { return _remarks; }
	            set { _remarks = value; }
	        }
		
	        /// <summary>
	        /// LogEntityのインスタンスを生成します
	        /// </summary>
	        /// <returns>LogEntity</returns>
	        public LogEntity Build() {
	            // Any property left unset is passed on as null.
	            return new LogEntity(_name, _method, _comment, _remarks);
	        }
	    }

	    #endregion Builderクラス
	}
}
