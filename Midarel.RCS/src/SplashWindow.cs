using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Midarel.RCS.Utilities;

namespace Midarel.RCS
{
    public class SplashWindow : VALRIVIA.Framework.UI.Forms.Control.SplashForm
    {
        /// <summary>
        /// Cached after the first successful read; it stays null when no culture file exists, and
        /// the next call then tries again.
        /// </summary>
        VALRIVIA.Framework.Globalization.Localizer.CultureEntity cultureEntity;
        VALRIVIA.Framework.UI.Forms.Control.StyleCollection styleCollection;

        IContainer components;
        Label CopyrightLabel;
        Label VersionLabel;
        Label ProductNameLabel;

        public SplashWindow()
        {
            this.InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // イメージファイルの読み込み
            string path = Path.Combine(Midarel.RCS.Utilities.ApplicationUtility.GetApplicationPath(),
                                       Midarel.RCS.Utilities.ApplicationUtility.GetApplicationSetting("Splash"));
            // A missing image file leaves the background empty instead of failing.
            if (File.Exists(path))
            {
                this.BackgroundImage = System.Drawing.Image.FromFile(path);
            }

            // フォームの文言を設定
            this.CopyrightLabel.Text = this.Copyright.Replace(".", ".\r\n");
            this.VersionLabel.Text = string.Format("Version {0}", this.Version);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void LoadResource()
        {
            // 言語設定の読み込み
            if (this.cultureEntity == null)
            {
                // An empty or whitespace localized path falls back to config/culture.xml under the
                // application folder.
                string path = LocalizeUtility.GetLocalizedPath("Culture", false);
                if (string.IsNullOrWhiteSpace(path))
                {
                    path = Path.Combine(ApplicationUtility.GetApplicationPath(), "config", "culture.xml");
                }
                if (File.Exists(path))
                {
                    var serializer = new VALRIVIA.Framework.Serialization.XmlFileSerializer<VALRIVIA.Framework.Globalization.Localizer.CultureEntity>();
                    this.cultureEntity = serializer.Deserialize(string.Format(path));
                }
            }
            // Each resource part is applied on its own, and a part missing from the file leaves
            // that manager unchanged. Control and status-bar resources are loaded at once, while
            // message resources are only assigned.
            if (this.cultureEntity != null && this.cultureEntity.ControlResource != null)
            {
                this.ControlManager.Resource = this.cultureEntity.ControlResource;
                this.ControlManager.Load();
            }
            if (this.cultureEntity != null && this.cultureEntity.StatusBarResource != null)
            {
                this.StatusStripManager.Resource = this.cultureEntity.StatusBarResource;
                this.StatusStripManager.Load();
            }
            if (this.cultureEntity != null && this.cultureEntity.MessageResource != null)
            {
                this.MessageManager.Resource = this.cultureEntity.MessageResource;
            }
        }

        protected override void LoadStyle()
        {
            // 表示スタイルの読み込み
            if (this.styleCollection == null)
            {
                // Same lookup as for the culture file, with config/style.xml as the fallback.
                string path = LocalizeUtility.GetLocalizedPath("Style", false);
                if (string.IsNullOrWhiteSpace(path))
                {
                    path = Path.Combine(ApplicationUtility.GetApplicationPath(), "config", "style.xml");
                }
                if (File.Exists(path))
                {
                    var serializer = new VALRIVIA.Framework.Serialization.XmlFileSerializer<VALRIVIA.Framework.UI.Forms.Control.StyleCollection>();
                    this.styleCollection = serializer.Deserialize(string.Format(path));
                }
            }
            if (this.styleCollection != null)
            {
                // Only colour, padding and margin from the style are applied.
                this.StyleManager.ApplicableTarget = VALRIVIA.Framework.UI.Forms.Control.ApplicableTarget.Color |
                                                     VALRIVIA.Framework.UI.Forms.Control.ApplicableTarget.Padding |
                                                     VALRIVIA.Framework.UI.Forms.Control.ApplicableTarget.Margin;
                this.StyleManager.Style = this.styleCollection;
                this.StyleManager.Load();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.CopyrightLabel = new Label();
            this.VersionLabel = new Label();
            this.ProductNameLabel = new Label();
            this.SuspendLayout();
            //
            // CopyrightLabel
            //
            this.CopyrightLabel.BackColor = Color.Transparent;
            this.CopyrightLabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.CopyrightLabel.Location = new Point(12, 296);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new Size(320, 30);
            this.CopyrightLabel.TabIndex = 0;
            this.CopyrightLabel.Text = "Copyright 2013 Northwind Systems";
            this.CopyrightLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // VersionLabel
            //
            this.VersionLabel.BackColor = Color.Transparent;
            this.VersionLabel.Font = new Font("Arial", 12F);
            this.VersionLabel.Location = new Point(152, 268);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new Size(180, 20);
            this.VersionLabel.TabIndex = 1;
            this.VersionLabel.Text = "Version X.X.X";
            this.VersionLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // ProductNameLabel
            //
            this.ProductNameLabel.AutoEllipsis = true;
            this.ProductNameLabel.BackColor = Color.Transparent;
            this.ProductNameLabel.Font = new Font("Arial", 15.75F);
            this.ProductNameLabel.Location = new Point(12, 64);
            this.ProductNameLabel.Name = "ProductNameLabel";
            this.ProductNameLabel.Size = new Size(320, 79);
            this.ProductNameLabel.TabIndex = 2;
            this.ProductNameLabel.Text = "Report Creation Software";
            this.ProductNameLabel.UseCompatibleTextRendering = true;
            //
            // SplashWindow
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(344, 342);
            this.Controls.Add(this.ProductNameLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.CopyrightLabel);
            this.Name = "SplashWindow";
            this.Text = "SplashWindow";
            this.ResumeLayout(false);
        }
    }
}
