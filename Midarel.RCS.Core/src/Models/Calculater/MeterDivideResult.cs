/*
 * Holds one outdoor unit's crank heater energy as an immutable object keyed by the unit number No:
 * the total, plus the parts inside and outside the target period. Instances are built only through
 * the nested mutable Builder. Callers fill the Builder, call Build for a snapshot, and Clear it to
 * reuse it. Equals compares all four values and GetHashCode XORs their hashes, while CompareTo
 * orders by No alone. Two results with the same No therefore compare as 0 yet can differ under
 * Equals.
 */
namespace Midarel.RCS.Models.Calculater
{
    using System;

    /// <summary>
    /// メーターの時間帯ごとの分割データの分割結果クラスです。
    /// </summary>
    /// <remarks>
    /// インスタンスは変更不可能です。
    /// </remarks>
    public class MeterDivideResult
    {
        /// <summary>
        /// 指定した値で、<c>MeterDivideResult</c>クラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// このコンストラクタを直接呼び出すことはできません。<see cref="MeterDivideResult.Builder"/>より
        /// 生成してください。
        /// </remarks>
        /// <param name="no">室外機番号。</param>
        /// <param name="outCrankEnergy">クランクヒータ消費電力量。</param>
        /// <param name="inTimeOutCrankEnergy">対象期間内のクランクヒータ消費電力量。</param>
        /// <param name="outTimeOutCrankEnergy">対象期間外のクランクヒータ消費電力量。</param>
        private MeterDivideResult(int no, float outCrankEnergy, float inTimeOutCrankEnergy, float outTimeOutCrankEnergy)
        {
            // Values are stored as passed. Nothing checks that the in-period and out-of-period
            // energies add up to OutCrankEnergy.
            this.No = no;
            this.OutCrankEnergy = outCrankEnergy;
            this.InTimeOutCrankEnergy = inTimeOutCrankEnergy;
            this.OutTimeOutCrankEnergy = outTimeOutCrankEnergy;
        }

        /// <summary>
        /// 室外機番号を取得します。
        /// </summary>
        public int No { get; private set; }

        /// <summary>
        /// クランクヒータ消費電力量を取得します。
        /// </summary>
        public float OutCrankEnergy { get; private set; }

        /// <summary>
        /// 対象期間内のクランクヒータ消費電力量を取得します。
        /// </summary>
        public float InTimeOutCrankEnergy { get; private set; }

        /// <summary>
        /// 対象期間外のクランクヒータ消費電力量を取得します。
        /// </summary>
        public float OutTimeOutCrankEnergy { get; private set; }

        /// <summary>
        /// 現在のインスタンスを、指定したオブジェクトと比較し、並べ替え順序における相対順序を示す整数を返します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト。</param>
        /// <returns>比較の順序を表す整数。</returns>
        /// <exception cref="ArgumentException"><c>obj</c>と今回のインスタンスを同じ型ではありません。</exception>
        public int CompareTo(object obj)
        {
            // A null obj also fails the is-test, so CompareTo(null) here throws ArgumentException.
            // A non-null object of any other type, such as an IndoorDivideResult, is rejected the
            // same way.
            if (!(obj is MeterDivideResult))
            {
                throw new ArgumentException("obj");
            }

            return this.CompareTo(obj as MeterDivideResult);
        }

        /// <summary>
        /// 現在のインスタンスを、同じ型のべつのインスタンスと比較し、並べ替え順序における相対順序を示す整数を返します。
        /// </summary>
        /// <param name="other">比較対象インスタンス。</param>
        /// <returns>比較の順序を表す整数。</returns>
        /// <exception cref="ArgumentNullException">比較対象の値である<c>other</c>はnull参照です。</exception>
        public int CompareTo(MeterDivideResult other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Only No decides the order. No 2 against No 7 gives a negative number, and equal
            // numbers give 0 whatever the energy values are.
            return this.No.CompareTo(other.No);
        }

        /// <summary>指定されたオブジェクトが現在のオブジェクトと等しいかどうかを判断します。</summary>
        /// <returns>指定されたオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。</returns>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        public override bool Equals(object obj)
        {
            // Null or a different type becomes null through the as-cast, and the typed Equals
            // returns false for it instead of throwing.
            return this.Equals(obj as MeterDivideResult);
        }

        /// <summary>
        /// 指定されたオブジェクトが現在のオブジェクトと等しいかどうかを確認します。
        /// </summary>
        /// <param name="other">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>指定したオブジェクトのパラメーターが現在のオブジェクトと等しい場合はtrue。それ以外の場合はfalse。</returns>
        public bool Equals(MeterDivideResult other)
        {
            if (other == null)
            {
                return false;
            }

            // All four values must match for true, and any mismatch drops to return false.
            // Single.Equals counts NaN as equal to NaN.
            if (this.No.Equals(other.No))
            {
                if (this.OutCrankEnergy.Equals(other.OutCrankEnergy))
                {
                    if (this.InTimeOutCrankEnergy.Equals(other.InTimeOutCrankEnergy))
                    {
                        return this.OutTimeOutCrankEnergy.Equals(other.OutTimeOutCrankEnergy);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// <see cref="Object"/>のハッシュ値を返します。
        /// </summary>
        /// <returns>ハッシュ値。</returns>
        public override int GetHashCode()
        {
            // XOR-ing every compared value keeps hashes equal for equal objects. XOR ignores
            // order, so if InTimeOutCrankEnergy and OutTimeOutCrankEnergy hold the same float,
            // their hashes cancel out.
            return 0x1f ^
                   this.No.GetHashCode() ^
                   this.OutCrankEnergy.GetHashCode() ^
                   this.InTimeOutCrankEnergy.GetHashCode() ^
                   this.OutTimeOutCrankEnergy.GetHashCode();
        }

        /// <summary>
        /// <see cref="MeterDivideResult"/>クラスのビルダ クラスです。
        /// </summary>
        /// <remarks>
        /// このクラスは変更可能です。
        /// </remarks>
        public class Builder
        {
            /// <summary>
            /// 室外機番号を取得または設定します。
            /// </summary>
            public int No { get; set; }

            /// <summary>
            /// クランクヒータ消費電力量を取得または設定します。
            /// </summary>
            public float OutCrankEnergy { get; set; }

            /// <summary>
            /// 対象期間内のクランクヒータ消費電力量を取得または設定します。
            /// </summary>
            public float InTimeOutCrankEnergy { get; set; }

            /// <summary>
            /// 対象期間外のクランクヒータ消費電力量を取得または設定します。
            /// </summary>
            public float OutTimeOutCrankEnergy { get; set; }

            /// <summary>
            /// <see cref="MeterDivideResult"/>クラスのインスタンスを生成することを試みます。
            /// </summary>
            /// <returns><see cref="MeterDivideResult"/>クラスの新しいインスタンス。</returns>
            public MeterDivideResult Build()
            {
                // Builds a fresh instance from the current values on each call. Later changes to
                // the Builder do not reach instances already built.
                return new MeterDivideResult(
                    this.No,
                    this.OutCrankEnergy,
                    this.InTimeOutCrankEnergy,
                    this.OutTimeOutCrankEnergy);
            }

            /// <summary>
            /// このビルダークラスのすべてのプロパティをクリアし始期状態にします。
            /// </summary>
            public void Clear()
            {
                // Resets all four values to 0, matching a newly created Builder, so the next Build
                // starts from zero rather than from the previous unit's values.
                this.No = 0;
                this.OutCrankEnergy = 0f;
                this.InTimeOutCrankEnergy = 0f;
                this.OutTimeOutCrankEnergy = 0f;
            }
        }
    }
}
