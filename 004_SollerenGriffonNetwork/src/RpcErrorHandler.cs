/*
 * Callback shape for reporting an RPC error as three strings: error type, message and target
 * scene.
 */
namespace Solleren.Griffon.Network
{
    public delegate void RpcErrorHandler(string errorType, string message, string targetScene);
}
