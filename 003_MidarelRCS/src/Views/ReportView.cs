namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using valriviaFramework.UI.Forms;
    using Midarel.RCS.ViewModels;
}
