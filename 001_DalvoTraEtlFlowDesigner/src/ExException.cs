/*
 * Root of the application's exceptions, deriving from ApplicationException and adding only message
 * and inner-exception constructors.
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExException : ApplicationException
    {
        public ExException(string message) : base(message)
        {
        }

        public ExException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
