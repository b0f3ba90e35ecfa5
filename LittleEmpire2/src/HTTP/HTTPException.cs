/*
 * Exception subclass whose only constructor passes a message to Exception.
 */
namespace HTTP
{
    using System;
    using BestHTTP;
    using UnityEngine;

    public class HTTPException : Exception
    {
        public HTTPException(string message) : base(message) { }
    }
}
