/*
 * Defines the exception the factory list raises when a factory is added twice or a second
 * application module is registered; each constructor simply passes its arguments to Exception.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;

    [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
    public class EWebBrokerException : Exception
    {
        public EWebBrokerException()
        {
        }

        public EWebBrokerException(string message) : base(message)
        {
        }

        public EWebBrokerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
