namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using valriviaFramework.UI.Forms;
    using Midarel.RCS.ViewModels;
    using RCS.Library.Core.DataProviders.Entities;
    using MIDARELBusinessLogics = RCS.Library.Core.MIDARELBusinessLogics;
}
