namespace Midarel.RCS.Views
{
    /// <summary>
    /// 登録画面インターフェイス
    /// </summary>
    public interface ISettingRegisterView
    {
        #region メソッド

        /// <summary>
        /// 「OK」もしくは「保存」を行うか、ユーザに問い合わせます。
        /// </summary>
         Presenter.Confirmation<bool> ConfirmRegister();

        /// <summary>
        /// 「OK」もしくは「保存」を行うか、ユーザに問い合わせます。
        /// </summary>
        /// <param name="connectRequired">接続確認を要する状態か否か。</param>
        Presenter.Confirmation<bool> ConfirmUpdate(bool connectRequired);
        #endregion

    }
}
