namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Midarel.RCS.ViewModels;
    using Resources = Midarel.RCS.Properties.Resources;
    using valriviaFramework.UI.Forms;
}
