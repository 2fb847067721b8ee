/*
 * Holds one indoor unit's divided result as an immutable object: total operation time, energy and
 * two factors, plus the same four values split into in-period and out-of-period parts. Instances
 * come only from the nested mutable Builder, whose private-constructor call is the single way in.
 * Callers set the Builder's properties, call Build to take a snapshot, and may call Clear to zero
 * the Builder and reuse it. Equals compares all fourteen values, while CompareTo orders by AcNo
 * alone, so two results that sort as equal can still be unequal.
 */
namespace Midarel.RCS.Models.Calculater
{
    using System;

    /// <summary>
    /// 室内機の時間帯ごとの分割データの分割結果クラスです。
    /// </summary>
    /// <remarks>
    /// インスタンスは変更不可能です。
    /// </remarks>
    public class IndoorDivideResult : IComparable, IComparable<IndoorDivideResult>, IEquatable<IndoorDivideResult>
    {
        /// <summary>
        /// 指定した値で、<c>IndoorDivideResult</c>クラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// このコンストラクタを直接呼び出すことはできません。<see cref="IndoorDivideResult.Builder"/>より
        /// 生成してください。
        /// </remarks>
        /// <param name="acNo">室内機番号。</param>
        /// <param name="tenantNo">テナント番号。</param>
        /// <param name="operationTime">運転時間。</param>
        /// <param name="electricEnergy">消費電力量。</param>
        /// <param name="factor">補正係数。</param>
        /// <param name="heaterFactor">暖房デフロスト補正係数。</param>
        /// <param name="inTimeOperationtime">対象期間内の運転時間。</param>
        /// <param name="inTimeElectricEnergy">対象期間内の消費電力量。</param>
        /// <param name="inTimeFactor">対象期間内の補正係数。</param>
        /// <param name="inTimeHeaterFactor">対象期間内の暖房デフロスト補正係数。</param>
        /// <param name="outTimeOperationtime">対象期間外の運転時間。</param>
        /// <param name="outTimeElectricEnergy">対象期間外の消費電力量。</param>
        /// <param name="outTimeFactor">対象期間外の補正係数。</param>
        /// <param name="outTimeHeaterFactor">対象期間外の暖房デフロスト補正係数。</param>
        private IndoorDivideResult(int acNo, int tenantNo, float operationTime, float electricEnergy, float factor, float heaterFactor, float inTimeOperationtime, float inTimeElectricEnergy, float inTimeFactor, float inTimeHeaterFactor, float outTimeOperationtime, float outTimeElectricEnergy, float outTimeFactor, float outTimeHeaterFactor)
        {
            // Each parameter is stored exactly as passed. Nothing checks that the in-period and
            // out-of-period parts add up to the totals, or that any value is non-negative.
            this.AcNo = acNo;
            this.TenantNo = tenantNo;
            this.OperationTime = operationTime;
            this.ElectricEnergy = electricEnergy;
            this.Factor = factor;
            this.HeaterFactor = heaterFactor;
            this.InTimeOperationTime = inTimeOperationtime;
            this.InTimeElectricEnergy = inTimeElectricEnergy;
            this.InTimeFactor = inTimeFactor;
            this.InTimeHeaterFactor = inTimeHeaterFactor;
            this.OutTimeOperationTime = outTimeOperationtime;
            this.OutTimeElectricEnergy = outTimeElectricEnergy;
            this.OutTimeFactor = outTimeFactor;
            this.OutTimeHeaterFactor = outTimeHeaterFactor;
        }

        /// <summary>
        /// 室内機番号を取得します。
        /// </summary>
        public int AcNo { get; private set; }

        /// <summary>
        /// テナント番号を取得します。
        /// </summary>
        public int TenantNo { get; private set; }

        /// <summary>
        /// 運転時間を取得します。
        /// </summary>
        public float OperationTime { get; private set; }

        /// <summary>
        /// 消費電力量を取得します。
        /// </summary>
        public float ElectricEnergy { get; private set; }

        /// <summary>
        /// 補正係数を取得します。
        /// </summary>
        public float Factor { get; private set; }

        /// <summary>
        /// 暖房デフロスト補正係数を取得します。
        /// </summary>
        public float HeaterFactor { get; private set; }

        /// <summary>
        /// 対象期間内の運転時間を取得します。
        /// </summary>
        public float InTimeOperationTime { get; private set; }

        /// <summary>
        /// 対象期間内の消費電力量を取得します。
        /// </summary>
        public float InTimeElectricEnergy { get; private set; }

        /// <summary>
        /// 対象期間内の補正係数を取得します。
        /// </summary>
        public float InTimeFactor { get; private set; }

        /// <summary>
        /// 対象期間内の暖房デフロスト補正係数を取得します。
        /// </summary>
        public float InTimeHeaterFactor { get; private set; }

        /// <summary>
        /// 対象期間外の運転時間を取得します。
        /// </summary>
        public float OutTimeOperationTime { get; private set; }

        /// <summary>
        /// 対象期間外の消費電力量を取得します。
        /// </summary>
        public float OutTimeElectricEnergy { get; private set; }

        /// <summary>
        /// 対象期間外の補正係数を取得します。
        /// </summary>
        public float OutTimeFactor { get; private set; }

        /// <summary>
        /// 対象期間外の暖房デフロスト補正係数を取得します。
        /// </summary>
        public float OutTimeHeaterFactor { get; private set; }

        /// <summary>
        /// 現在のインスタンスを、指定したオブジェクトと比較し、並べ替え順序における相対順序を示す整数を返します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト。</param>
        /// <returns>比較の順序を表す整数。</returns>
        /// <exception cref="ArgumentException"><c>obj</c>と今回のインスタンスを同じ型ではありません。</exception>
        public int CompareTo(object obj)
        {
            // A null obj also fails the is-test, so CompareTo(null) through this overload throws
            // ArgumentException, not ArgumentNullException. A non-null object of any other type,
            // such as a MeterDivideResult, is rejected the same way.
            if (!(obj is IndoorDivideResult))
            {
                throw new ArgumentException("obj");
            }

            // After the is-check, the as-cast cannot yield null, so the typed overload's null
            // guard is never reached from here.
            return this.CompareTo(obj as IndoorDivideResult);
        }

        /// <summary>
        /// 現在のインスタンスを、同じ型のべつのインスタンスと比較し、並べ替え順序における相対順序を示す整数を返します。
        /// </summary>
        /// <param name="other">比較対象インスタンス。</param>
        /// <returns>比較の順序を表す整数。</returns>
        /// <exception cref="ArgumentNullException">比較対象の値である<c>other</c>はnull参照です。</exception>
        public int CompareTo(IndoorDivideResult other)
        {
            // No == operator is declared in this class, so this is a plain reference check against
            // null.
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Order depends on AcNo only. AcNo 3 against AcNo 5 gives a negative number. Two
            // results with the same AcNo give 0 even when their tenant, time or energy values
            // differ, which Equals would not treat as equal.
            return this.AcNo.CompareTo(other.AcNo);
        }

        /// <summary>指定されたオブジェクトが現在のオブジェクトと等しいかどうかを判断します。</summary>
        /// <returns>指定されたオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。</returns>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        public override bool Equals(object obj)
        {
            // The as-cast turns null or any other type into null, which the typed Equals answers
            // with false. For example, passing a MeterDivideResult gives false instead of
            // throwing.
            return this.Equals(obj as IndoorDivideResult);
        }

        /// <summary>
        /// 指定されたオブジェクトが現在のオブジェクトと等しいかどうかを確認します。
        /// </summary>
        /// <param name="other">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>指定したオブジェクトのパラメーターが現在のオブジェクトと等しい場合はtrue。それ以外の場合はfalse。</returns>
        public bool Equals(IndoorDivideResult other)
        {
            // Catches the null that Equals(object) produces for null or foreign-type arguments, so
            // x.Equals(null) is false rather than an exception.
            if (other == null)
            {
                return false;
            }

            // Fields are compared in declaration order, and the first mismatch falls through to
            // the final return false; all fourteen must match for true. The float fields use
            // Single.Equals, which treats NaN as equal to NaN, so two results with NaN in the same
            // field can still be equal.
            if (this.AcNo.Equals(other.AcNo))
            {
                if (this.TenantNo.Equals(other.TenantNo))
                {
                    if (this.OperationTime.Equals(other.OperationTime))
                    {
                        if (this.ElectricEnergy.Equals(other.ElectricEnergy))
                        {
                            if (this.Factor.Equals(other.Factor))
                            {
                                if (this.HeaterFactor.Equals(other.HeaterFactor))
                                {
                                    if (this.InTimeOperationTime.Equals(other.InTimeOperationTime))
                                    {
                                        if (this.InTimeElectricEnergy.Equals(other.InTimeElectricEnergy))
                                        {
                                            if (this.InTimeFactor.Equals(other.InTimeFactor))
                                            {
                                                if (this.InTimeHeaterFactor.Equals(other.InTimeHeaterFactor))
                                                {
                                                    if (this.OutTimeOperationTime.Equals(other.OutTimeOperationTime))
                                                    {
                                                        if (this.OutTimeElectricEnergy.Equals(other.OutTimeElectricEnergy))
                                                        {
                                                            if (this.OutTimeFactor.Equals(other.OutTimeFactor))
                                                            {
                                                                // Once all thirteen earlier fields match, the last
                                                                // field alone decides the result.
                                                                return this.OutTimeHeaterFactor.Equals(other.OutTimeHeaterFactor);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when any field before OutTimeHeaterFactor differs.
            return false;
        }

        /// <summary>
        /// <see cref="Object"/>のハッシュ値を返します。
        /// </summary>
        /// <returns>ハッシュ値。</returns>
        public override int GetHashCode()
        {
            // Every field that Equals compares is XOR-ed in, so equal instances always get equal
            // hashes. XOR ignores order and cancels equal values. If InTimeFactor and
            // OutTimeFactor are both 1.5f, their hashes cancel each other. Swapping two fields'
            // values also leaves the hash unchanged, so such results share a bucket in hash-based
            // collections while Equals still tells them apart.
            return 0x1f ^
                   this.AcNo.GetHashCode() ^
                   this.TenantNo.GetHashCode() ^
                   this.OperationTime.GetHashCode() ^
                   this.ElectricEnergy.GetHashCode() ^
                   this.Factor.GetHashCode() ^
                   this.HeaterFactor.GetHashCode() ^
                   this.InTimeOperationTime.GetHashCode() ^
                   this.InTimeElectricEnergy.GetHashCode() ^
                   this.InTimeFactor.GetHashCode() ^
                   this.InTimeHeaterFactor.GetHashCode() ^
                   this.OutTimeOperationTime.GetHashCode() ^
                   this.OutTimeElectricEnergy.GetHashCode() ^
                   this.OutTimeFactor.GetHashCode() ^
                   this.OutTimeHeaterFactor.GetHashCode();
        }

        /// <summary>
        /// <see cref="IndoorDivideResult"/>クラスのビルダ クラスです。
        /// </summary>
        /// <remarks>
        /// このクラスは変更可能です。
        /// </remarks>
        public class Builder
        {
            /// <summary>
            /// 室内機番号を取得または設定します。
            /// </summary>
            public int AcNo { get; set; }

            /// <summary>
            /// テナント番号を取得または設定します。
            /// </summary>
            public int TenantNo { get; set; }

            /// <summary>
            /// 運転時間を取得または設定します。
            /// </summary>
            public float OperationTime { get; set; }

            /// <summary>
            /// 消費電力量を取得または設定します。
            /// </summary>
            public float ElectricEnergy { get; set; }

            /// <summary>
            /// 補正係数を取得または設定します。
            /// </summary>
            public float Factor { get; set; }

            /// <summary>
            /// 暖房デフロスト補正係数を取得または設定します。
            /// </summary>
            public float HeaterFactor { get; set; }

            /// <summary>
            /// 対象期間内の運転時間を取得または設定します。
            /// </summary>
            public float InTimeOperationTime { get; set; }

            /// <summary>
            /// 対象期間内の消費電力量を取得または設定します。
            /// </summary>
            public float InTimeElectricEnergy { get; set; }

            /// <summary>
            /// 対象期間内の補正係数を取得または設定します。
            /// </summary>
            public float InTimeFactor { get; set; }

            /// <summary>
            /// 対象期間内の暖房デフロスト補正係数を取得または設定します。
            /// </summary>
            public float InTimeHeaterFactor { get; set; }

            /// <summary>
            /// 対象期間外の運転時間を取得または設定します。
            /// </summary>
            public float OutTimeOperationTime { get; set; }

            /// <summary>
            /// 対象期間外の消費電力量を取得または設定します。
            /// </summary>
            public float OutTimeElectricEnergy { get; set; }

            /// <summary>
            /// 対象期間外の補正係数を取得または設定します。
            /// </summary>
            public float OutTimeFactor { get; set; }

            /// <summary>
            /// 対象期間外の暖房デフロスト補正係数を取得または設定します。
            /// </summary>
            public float OutTimeHeaterFactor { get; set; }

            /// <summary>
            /// <see cref="IndoorDivideResult"/>クラスのインスタンスを生成することを試みます。
            /// </summary>
            /// <returns><see cref="IndoorDivideResult"/>クラスの新しいインスタンス。</returns>
            public IndoorDivideResult Build()
            {
                // Each call creates a new IndoorDivideResult from the Builder's current values.
                // All values are value types, so changing or clearing the Builder afterwards does
                // not affect results already built, and one Builder can produce many results. A
                // property never set passes its default of 0.
                return new IndoorDivideResult(
                    this.AcNo,
                    this.TenantNo,
                    this.OperationTime,
                    this.ElectricEnergy,
                    this.Factor,
                    this.HeaterFactor,
                    this.InTimeOperationTime,
                    this.InTimeElectricEnergy,
                    this.InTimeFactor,
                    this.InTimeHeaterFactor,
                    this.OutTimeOperationTime,
                    this.OutTimeElectricEnergy,
                    this.OutTimeFactor,
                    this.OutTimeHeaterFactor);
            }

            /// <summary>
            /// このビルダークラスのすべてのプロパティをクリアし始期状態にします。
            /// </summary>
            public void Clear()
            {
                // Returns every property to 0, the same state as a newly created Builder. This
                // lets one Builder be reused for the next indoor unit without values from the
                // previous unit leaking into the next Build.
                this.AcNo = 0;
                this.TenantNo = 0;
                this.OperationTime = 0f;
                this.ElectricEnergy = 0f;
                this.Factor = 0f;
                this.HeaterFactor = 0f;
                this.InTimeOperationTime = 0f;
                this.InTimeElectricEnergy = 0f;
                this.InTimeFactor = 0f;
                this.InTimeHeaterFactor = 0f;
                this.OutTimeOperationTime = 0f;
                this.OutTimeElectricEnergy = 0f;
                this.OutTimeFactor = 0f;
                this.OutTimeHeaterFactor = 0f;
            }
        }
    }
}
