/*
 * Defines an exception that carries an error type and a target scene along with its message. A
 * null message is stored as an empty string, and both extra values can only be set by the
 * constructors.
 */
using System;

namespace Solleren.Griffon.Network
{
    public class RpcException : Exception
    {
        public RpcException(string errorType, string message, string targetScene) : base(message ?? string.Empty)
        {
            ErrorType = errorType;
            TargetScene = targetScene;
        }
        public RpcException(string errorType, string message, string targetScene, Exception innerException) : base(message ?? string.Empty, innerException)
        {
            ErrorType = errorType;
            TargetScene = targetScene;
        }

        public string ErrorType { get; private set; }
        public string TargetScene { get; private set; }
    }
}
