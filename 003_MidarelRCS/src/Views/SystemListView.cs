namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Resources = Midarel.RCS.Properties.Resources;
    using valriviaFramework.UI.Forms;
    using Midarel.RCS.ViewModels;
}
