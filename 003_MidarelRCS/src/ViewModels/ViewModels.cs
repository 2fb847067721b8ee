namespace Midarel.RCS.ViewModels
{
    using Infragistics.Win.UltraWinGrid;
    using RCS.Library.Core.DataProviders.Entities;
    using valriviaFramework.Common;
    using Midarel.RCS;
    using RCS.Library.Core.DataProviders.Dao;
    using System.ComponentModel.DataAnnotations;
}
