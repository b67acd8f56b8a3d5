using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;

namespace Obberio.UI.Core.Extensions
{
    public static class ExceptionExtensions
    {
        private static readonly Type[] ignoredExceptionTypes =
        {
            typeof(WebException),
            typeof(HttpRequestException),
            typeof(TaskCanceledException),
        };

        /// <summary>
        /// Reports the exception to crash reporting, except network failures and cancellations
        /// (exact type match); null is ignored.
        /// </summary>
        public static void Log(this Exception ex)
        {
            if (ex == null || ignoredExceptionTypes.Any(e => e == ex.GetType()))
            {
                return;
            }

            Crashes.TrackError(ex);
        }
    }
}
