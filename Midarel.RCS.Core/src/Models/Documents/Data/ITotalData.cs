namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 帳票全体の合計値を表します。
    /// </summary>
    public interface ITotalData : IItemData, IOperationTimeDisplayable
    {
    }
}
