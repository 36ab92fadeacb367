/*
 * Decodes a byte message into a command and runs the handler registered in HandlerMap under its
 * Id, passing the decoded arguments.
 */
using System;
using System.Collections.Generic;

namespace Griffon.Lorlavik
{
    public abstract class DispatcherBase
    {
        Dictionary<UInt64, Action<IDecoded[]>> map = new Dictionary<UInt64, Action<IDecoded[]>>();

        public DispatcherBase(UInt64 major) { }

        public Dictionary<UInt64, Action<IDecoded[]>> HandlerMap { get { return this.map; } }

        public void Call(byte[] bytes)
        {
            var cmd = CommandDecoder.Decode(bytes);
            // An unregistered Id makes the dictionary indexer throw KeyNotFoundException.
            HandlerMap[cmd.Id](cmd.Args);
        }
    }
}
