/*
 * Plain TCPSocket subclass; it adds no members and overrides nothing.
 */
using UnityEngine;

namespace Spark
{
    public class IOSocket : TCPSocket
    {
        public IOSocket()
        {
        }
    }
}
