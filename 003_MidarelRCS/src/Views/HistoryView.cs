namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using valriviaFramework.UI.Forms;
    using RCS.Library.Core.DataProviders.Entities;
    using Midarel.RCS.ViewModels;
    using MIDARELBusinessLogics = RCS.Library.Core.MIDARELBusinessLogics;
}
