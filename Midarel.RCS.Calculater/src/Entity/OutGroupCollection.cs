namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室外機グループ情報コレクションクラス
    /// </summary>
    public class OutGroupCollection : VALRIVIA.Framework.Collections.GenericCollection<OutGroupEntity>
    {
    }
}
