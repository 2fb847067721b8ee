using System;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Media;
using Midarel.RCS.Preferences;

namespace Midarel.Controller
{
    public partial class ProxyInvoker
    {
        /// <summary>Documents of every medium (as the output setting allows) from the divide results in the data folder.</summary>
        public void OutputDocuments(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var condition = Get<OperatingCondition>(parameters);
            this.Output(server, server.DataDirectory, this.GetOutputConditions(server, condition).ToArray(), condition.Overwrite);
        }

        /// <summary>Documents of the asked periods from the work copy that <see cref="DividePeriod"/> made.</summary>
        public void OutputPeriodDocuments(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var condition = Get<OperatingCondition>(parameters);
            this.Output(server, GetPeriodDirectory(server), condition.OutputConditions.ToArray(), condition.Overwrite);
        }

        private void Output(SystemSetting server, string dataDirectory, Midarel.RCS.Models.Documents.IOutputCondition[] conditions, bool overwrite)
        {
            var controller = new DocumentController(server, dataDirectory);
            foreach (MediaType mediaType in Enum.GetValues(typeof(MediaType)))
            {
                this.CancellationToken.ThrowIfCancellationRequested();
                controller.Output(mediaType, server.ReportDirectory, conditions, overwrite);
            }
        }
    }
}
