namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 定義ファイル(DEF)の1行を表すエンティティであることを示すインターフェイス
    /// </summary>
    /// <remarks>
    /// A marker only: no member is read through it.
    /// </remarks>
    public interface IDefinition
    {
    }
}
