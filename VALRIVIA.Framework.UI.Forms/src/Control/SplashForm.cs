/*
 * A borderless base form, centred on screen and kept off the taskbar, that creates four helper
 * managers in its constructor. On load it calls two overridable hooks, resources first and style
 * second, before the base load runs. It can also open another form of a given type as a splash and
 * later close it, holding it in one field between the two calls. When shown modally, a click or
 * key press closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// スプラッシュ画面とバージョン情報画面の基底フォームです。読み込み時にリソースとスタイルを適用します。
    /// ShowSplash は画面を表示してすぐに戻るので、その間に読み込み処理を行えます。
    /// </summary>
    public class SplashForm : Form
    {
        /// <summary>
        /// The splash opened by ShowSplash. It is null when none is open, so calling CloseSplash
        /// again does nothing.
        /// </summary>
        private Form _splash;

        public SplashForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            // Key preview lets the form receive key presses aimed at its child controls, so
            // OnKeyDown can close a modal form whatever has focus.
            this.KeyPreview = true;
            this.ControlManager = new ControlManager { Target = this };
            this.StatusStripManager = new StatusStripManager { Target = this };
            this.StyleManager = new StyleManager { Target = this };
            this.MessageManager = new MessageManager();
        }

        public ControlManager ControlManager { get; private set; }

        public StatusStripManager StatusStripManager { get; private set; }

        public StyleManager StyleManager { get; private set; }

        public MessageManager MessageManager { get; private set; }

        /// <summary>
        /// 実行アセンブリの著作権表示です。
        /// </summary>
        public string Copyright
        {
            get
            {
                // GetEntryAssembly can return null, so the form's own assembly is used instead.
                Assembly assembly = Assembly.GetEntryAssembly() ?? this.GetType().Assembly;
                var attribute = (AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
                return attribute == null ? string.Empty : attribute.Copyright;
            }
        }

        /// <summary>
        /// 実行アセンブリのバージョンです。
        /// </summary>
        public string Version
        {
            get { return (Assembly.GetEntryAssembly() ?? this.GetType().Assembly).GetName().Version.ToString(); }
        }

        /// <summary>
        /// 指定された型のスプラッシュ画面を表示します。表示後すぐに戻ります。
        /// </summary>
        public void ShowSplash(Type splashType)
        {
            // splashType must derive from Form and have a public parameterless constructor, or the
            // creation or the cast throws.
            this._splash = (Form)Activator.CreateInstance(splashType);
            this._splash.Show();
            this._splash.Refresh();
            // Refresh paints the splash at once and DoEvents handles pending messages, so the
            // splash is visible before the caller goes on with work on the same thread.
            Application.DoEvents();
        }

        /// <summary>
        /// ShowSplash で表示したスプラッシュ画面を閉じます。
        /// </summary>
        public void CloseSplash()
        {
            if (this._splash != null)
            {
                this._splash.Close();
                this._splash.Dispose();
                this._splash = null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            this.LoadResource();
            this.LoadStyle();
            base.OnLoad(e);
        }

        /// <summary>
        /// リソースを読み込んで適用します。
        /// </summary>
        protected virtual void LoadResource()
        {
        }

        /// <summary>
        /// スタイルを読み込んで適用します。
        /// </summary>
        protected virtual void LoadStyle()
        {
        }

        /// <summary>
        /// バージョン情報としてモーダル表示されたときは、クリックかキー入力で閉じます。
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.Modal) { this.Close(); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (this.Modal) { this.Close(); }
        }
    }
}
