namespace Midarel.RCS.ViewModels
{
    using RCS.Library.Core.DataProviders.Entities;
}
