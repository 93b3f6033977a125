/*
 * Wraps another exception; the one-argument constructor takes the inner exception's message as its
 * own text.
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
	public class ExEncapsulatedException : ExException
    {
		public ExEncapsulatedException(string message, Exception innerException) : base(message, innerException)
		{

		}
        public ExEncapsulatedException(Exception innerException) : this(innerException.Message, innerException)
        {

        }
    }
}
