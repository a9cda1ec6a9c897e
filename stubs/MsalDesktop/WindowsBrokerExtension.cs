// Stand-in for Microsoft.Identity.Client.Desktop's WithWindowsBroker (that package is not
// served). It hands on to the served Microsoft.Identity.Client.Broker, which supersedes it.
using Microsoft.Identity.Client.Broker;

namespace Microsoft.Identity.Client.Desktop
{
    public static class WindowsBrokerExtension
    {
        /// <summary>
        /// Turns sign-in through the Windows account broker on or off for the application being
        /// built.
        /// </summary>
        public static PublicClientApplicationBuilder WithWindowsBroker(this PublicClientApplicationBuilder builder, bool enableBroker = true)
        {
            return builder.WithBroker(new BrokerOptions(enableBroker
                ? BrokerOptions.OperatingSystems.Windows
                : BrokerOptions.OperatingSystems.None));
        }
    }
}
