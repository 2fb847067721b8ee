namespace Midarel.RCS.Models.Def
{
	/// <summary>案分カット設定を表します。</summary>
	public class AnbunSetting
	{
		/// <summary>案分モード。</summary>
		public int Mode { get; set; }

		/// <summary>集合機室外機ヒーター。</summary>
		public int OutdoorHeater { get; set; }

		/// <summary>換算係数。</summary>
		public float ConversionCoefficient { get; set; }
	}
}
