/*
 * Pairs an output path with a division result wrapped in Lazy. The result is computed only when
 * Records.Value is first read, and that value is reused afterwards.
 */
using System;
using Midarel.RCS.Models.Calculater;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 按分結果の出力先と、その結果（必要になったときに計算する）を表します。
    /// </summary>
    public class OutputInformation
    {
        /// <summary>初期化します。</summary>
        public OutputInformation(string destination, Lazy<DivideResult> records)
        {
            this.Destination = destination;
            this.Records = records;
        }

        /// <summary>出力先のパス。</summary>
        public string Destination { get; private set; }

        /// <summary>按分結果。</summary>
        public Lazy<DivideResult> Records { get; private set; }
    }
}
