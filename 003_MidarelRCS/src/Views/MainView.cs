namespace Midarel.RCS.Views
{
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using valriviaFramework.Common;
    using valriviaFramework.UI.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using RCS.Library.Core.DataProviders.Entities;
    using ReportUtil = Midarel.RCS.ViewModels.ReportUtility;
    using Resources = Midarel.RCS.Properties.Resources;
    using MIDARELBusinessLogics = RCS.Library.Core.MIDARELBusinessLogics;
    using Midarel.RCS.ViewModels;
}
