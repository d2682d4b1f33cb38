/*
 * Exception type that carries only a message supplied by the caller.
 */
using System;

namespace DataAccessLayer.MySql
{
    public class NonExistingContractException : Exception
    {
        public NonExistingContractException(string msg) : base(msg)
	    {
	    }
    }
}
