/*
 * Holds one sheet's print settings (whether they are enabled, four margins, horizontal and
 * vertical centering, page-count limits, paper size and orientation) as plain mutable properties
 * over private fields. The constructor sets the starting values, Clone copies them, and Equals,
 * GetHashCode and the two operators treat two instances as equal when all eleven values match. The
 * operators route null handling so that Equals and `!=` can call each other without looping.
 */
using System;
using System.ComponentModel;
using VALRIVIA.Framework;

namespace Midarel.RCS.Models.Media.Excel.Layouts
{
    /// <summary>
    /// 打印选项实体。
    /// </summary>
    public class SheetPrintOptionsEntity : AbstractEntity, IEquatable<SheetPrintOptionsEntity>
    {
        /// <summary>
        /// Each property reads and writes exactly one of these fields, and Equals and GetHashCode
        /// reach them only through those properties.
        /// </summary>
        private bool _enabled;
        private double _leftMargin;
        private double _topMargin;
        private double _rightMargin;
        private double _bottomMargin;
        private bool _centerHorizontally;
        private bool _centerVertically;
        private int _maxPagesHorizontally;
        private int _maxPagesVertically;
        private int _paperSize;
        private int _orientation;
        
        /// <summary>
        /// 是否启用打印选项。
        /// </summary>
        [Browsable(false)]
        public bool Enabled
        {
            // Browsable(false) only hides Enabled from property-grid style editors; code can still
            // read and set it normally.
            get
            {
                return this._enabled;
            }
            set
            {
                this._enabled = value;
            }
        }

        /// <summary>
        /// 打印页边距左。
        /// </summary>
        [DefaultValue(0d)]
        public double LeftMargin
        {
            get
            {
                return this._leftMargin;
            }
            set
            {
                // No range check is made: negative, zero or NaN margins are stored as given and
                // take part in Equals and GetHashCode.
                this._leftMargin = value;
            }
        }

        /// <summary>
        /// 打印页边距顶部。
        /// </summary>
        [DefaultValue(0d)]
        public double TopMargin
        {
            get
            {
                return this._topMargin;
            }
            set
            {
                this._topMargin = value;
            }
        }

        /// <summary>
        /// 打印页边距右。
        /// </summary>
        [DefaultValue(0d)]
        public double RightMargin
        {
            get
            {
                return this._rightMargin;
            }
            set
            {
                this._rightMargin = value;
            }
        }

        /// <summary>
        /// 打印页边距底部。
        /// </summary>
        [DefaultValue(0d)]
        public double BottomMargin
        {
            get
            {
                return this._bottomMargin;
            }
            set
            {
                this._bottomMargin = value;
            }
        }

        /// <summary>
        /// 水平居中。
        /// </summary>
        [DefaultValue(false)]
        public bool CenterHorizontally
        {
            get
            {
                return this._centerHorizontally;
            }
            set
            {
                this._centerHorizontally = value;
            }
        }


        /// <summary>
        /// 垂直居中。
        /// </summary>
        [DefaultValue(false)]
        public bool CenterVertically
        {
            get
            {
                return this._centerVertically;
            }
            set
            {
                this._centerVertically = value;
            }
        }

        /// <summary>
        /// 横向最大页数。
        /// </summary>
        [DefaultValue(0)]
        public int MaxPagesHorizontally
        {
            get
            {
                return this._maxPagesHorizontally;
            }
            set
            {
                // Any int is accepted, including negatives; the value is only stored and compared
                // here.
                this._maxPagesHorizontally = value;
            }
        }


        /// <summary>
        /// 纵向最大页数。
        /// </summary>
        [DefaultValue(0)]
        public int MaxPagesVertically
        {
            get
            {
                return this._maxPagesVertically;
            }
            set
            {
                this._maxPagesVertically = value;
            }
        }

        /// <summary>
        /// 纸张大小。
        /// </summary>
        [DefaultValue(9)]
        public int PaperSize
        {
            get
            {
                return this._paperSize;
            }
            set
            {
                // Paper size and orientation are stored as raw integer codes, so this class does
                // not validate them against any list.
                this._paperSize = value;
            }
        }

        /// <summary>
        /// 纸张方向。
        /// </summary>
        [DefaultValue(1)]
        public int Orientation
        {
            get
            {
                return this._orientation;
            }
            set
            {
                this._orientation = value;
            }
        }

        /// <summary>
        /// 新建SheetPrintOptionsEntity实例。
        /// </summary>
        public SheetPrintOptionsEntity()
        {
            // DefaultValue attributes do not assign anything, so these assignments are what give a
            // new instance its defaults; keep each one in step with its property's attribute, e.g.
            // 9 for PaperSize and 1 for Orientation.
            this._enabled = false;
            this._leftMargin = 0.0d;
            this._topMargin = 0.0d;
            this._rightMargin = 0.0d;
            this._bottomMargin = 0.0d;
            this._centerHorizontally = false;
            this._centerVertically = false;
            this._maxPagesHorizontally = 0;
            this._maxPagesVertically = 0;
            this._paperSize = 9;
            this._orientation = 1;
        }

        /// <summary>
        /// 克隆当前对象。
        /// </summary>
        /// <returns>当前对象的副本。</returns>
        public SheetPrintOptionsEntity Clone()
        {
            // The cast assumes ShallowClone returns an instance of this type; every field is a
            // bool, double or int, so a member-wise copy would share no mutable state with the
            // source.
            return (SheetPrintOptionsEntity)this.ShallowClone();
        }

        /// <summary>
        /// 确定指定对象是否等于当前对象。
        /// </summary>
        /// <param name="obj">要与当前对象进行比较的对象。 </param>
        /// <returns>如果指定的对象等于当前对象，则为 true；否则为 false。</returns>
        public override bool Equals(object obj)
        {
            // The `is` test is false for null and for unrelated types, so those return false
            // instead of throwing; an instance of a derived type still passes and is compared on
            // these eleven values.
            return obj is SheetPrintOptionsEntity && this.Equals((SheetPrintOptionsEntity)obj);
        }

        /// <summary>
        /// 确定当前对象是否等于指定的对像。
        /// </summary>
        /// <param name="other">要与当前对象进行比较的对象。</param>
        /// <returns>如果指定的对象等于当前对象，则为 true；否则为 false。</returns>
        public bool Equals(SheetPrintOptionsEntity other)
        {
            // For a non-null other, `other != null` goes through the overloaded operators, which
            // call Equals(null) once; that call's own test hits the reference-null branch and
            // returns false, so the chain stops. Doubles are compared with Equals, so two NaN
            // margins count as equal.
            return other != null &&
                this.Enabled.Equals(other.Enabled) &&
                this.LeftMargin.Equals(other.LeftMargin) &&
                this.TopMargin.Equals(other.TopMargin) &&
                this.RightMargin.Equals(other.RightMargin) &&
                this.BottomMargin.Equals(other.BottomMargin) &&
                this.CenterHorizontally.Equals(other.CenterHorizontally) &&
                this.CenterVertically.Equals(other.CenterVertically) &&
                this.MaxPagesHorizontally.Equals(other.MaxPagesHorizontally) &&
                this.MaxPagesVertically.Equals(other.MaxPagesVertically) &&
                this.PaperSize.Equals(other.PaperSize) &&
                this.Orientation.Equals(other.Orientation);
        }

        /// <summary>
        /// 返回当前实例的哈希代码。
        /// </summary>
        /// <returns>一个 32 位有符号整数哈希代码。</returns>
        public override int GetHashCode()
        {
            // Hashes every value compared in Equals, so equal instances get equal hashes. For a
            // fresh instance, false, 0.0 and 0 all hash to 0, leaving 9 ^ 1 = 8.
            return this.Enabled.GetHashCode() ^
                this.LeftMargin.GetHashCode() ^
                this.TopMargin.GetHashCode() ^
                this.RightMargin.GetHashCode() ^
                this.BottomMargin.GetHashCode() ^
                this.CenterHorizontally.GetHashCode() ^
                this.CenterVertically.GetHashCode() ^
                this.MaxPagesHorizontally.GetHashCode() ^
                this.MaxPagesVertically.GetHashCode() ^
                this.PaperSize.GetHashCode() ^
                this.Orientation.GetHashCode();
        }

        /// <summary>
        /// 判断指定的两个实例是否相等。
        /// </summary>
        /// <param name="x">参与比较的第一个实例。</param>
        /// <param name="y">参与比较的第二个实例。</param>
        /// <returns>如果两个实例相等，则返回 true；否则，返回 false。</returns>
        public static bool operator ==(SheetPrintOptionsEntity x, SheetPrintOptionsEntity y)
        {
            // Reference checks are used here because `x == null` would call this operator again
            // and recurse without end.
            if (Object.ReferenceEquals(x, null))
            {
                // Two nulls are equal; a null and a non-null are not.
                return Object.ReferenceEquals(y, null);
            }
            else
            {
                // A null y reaches Equals, whose own null test returns false.
                return x.Equals(y);
            }
        }

        /// <summary>
        /// 判断指定的两个实例是否不相等。
        /// </summary>
        /// <param name="x">参与比较的第一个实例。</param>
        /// <param name="y">参与比较的第二个实例。</param>
        /// <returns>如果两个实例不相等，则返回 true；否则，返回 false。</returns>
        public static bool operator !=(SheetPrintOptionsEntity x, SheetPrintOptionsEntity y)
        {
            // Defined through == so the two operators can never disagree, including for null
            // operands.
            return !(x == y);
        }
    }
}
