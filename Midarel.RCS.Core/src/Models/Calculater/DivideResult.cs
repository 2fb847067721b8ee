/*
 * Holds the indoor and meter divide results as materialized lists. Calling ToList in the
 * constructor makes deferred inputs, such as the merge join and the meter iterator, run exactly
 * once.
 */
using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.Models.Calculater
{
    /// <summary>
    /// 日報ファイルの按分結果集計を含んだコレクションを提供します。
    /// </summary>
    public class DivideResult
    {
        /// <summary>
        /// 室内機の按分結果集計のコレクションで <see cref="DivideResult"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="indoors">室内機の按分集計結果。</param>
        /// <param name="meters">計器の按分結果集計。</param>
        public DivideResult(IEnumerable<IndoorDivideResult> indoors, IEnumerable<MeterDivideResult> meters)
        {
            Indoors = indoors.ToList();
            Meters = meters.ToList();
        }

        /// <summary>按分集計を行った、または行う空の結果を取得します。</summary>
        public static DivideResult Empty = new DivideResult(Enumerable.Empty<IndoorDivideResult>(), Enumerable.Empty<MeterDivideResult>());

        public IReadOnlyList<IndoorDivideResult> Indoors
        {
            get; private set;
        }

        public IReadOnlyList<MeterDivideResult> Meters
        {
            get; private set;
        }
    }
}
