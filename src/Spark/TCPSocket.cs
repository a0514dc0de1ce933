/*
 * Wraps an asynchronous TCP Socket and hands its results to OnTick instead of acting on them in
 * the socket callbacks. The connect, send and receive callbacks push typed messages into a locked
 * queue. OnTick, registered with Scheduler.Update in the constructor, drains that queue, sets the
 * status, calls the virtual OnConnected, OnReceived or OnClosed hook, and dispatches the matching
 * SocketEvent when the hook returns true. Subclasses override the hooks to parse data or suppress
 * events, and callbacks from a socket that has since been replaced are ignored.
 */
using UnityEngine;
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using SLua;

namespace Spark
{
    [CustomLuaClass]
    public class TCPSocket : EventDispatcher
    {
        /// <summary>
        /// Connect sets Connecting; a queued ConnectSuccess sets Connected and a queued
        /// ConnectFailed sets None. CloseSocket sets Disconnecting and a queued Close sets
        /// Disconnected.
        /// </summary>
        enum SocketStatus
        {
            None = 0,
            Connecting,
            Connected,
            Disconnecting,
            Disconnected,
        }

        /// <summary>
        /// Event recorded in a socket callback and handled later in OnTick; data is set only for
        /// Receive.
        /// </summary>
        class SocketMessage
        {
            public enum Type
            {
                Close = 0,
                ConnectFailed,
                ConnectSuccess,
                Receive,
            }

            public Type type;
            public byte[] data;
        }

        /// <summary>
        /// Tracks the unsent part of one send so OnSendCallback can send the remainder on the
        /// socket that started it.
        /// </summary>
        class SendAsyncState
        {
            public int size;
            public int offset;
            public byte[] data;
            public Socket socket;
            public SendAsyncState(Socket socket, byte[] data, int offset, int size)
            {
                this.socket = socket;
                this.data = data;
                this.offset = offset;
                this.size = size;
            }
        }

        Socket m_Socket;
        SocketStatus m_Status;
        /// <summary>
        /// Receive buffer shared by every receive; each completed read is copied out before the
        /// next BeginReceive reuses it.
        /// </summary>
        byte[] m_SocketBuffer = new byte[8192];
        List<SocketMessage> m_MsgQueue = new List<SocketMessage>();

        public TCPSocket()
        {
            Scheduler.Update(OnTick);
        }

        ~TCPSocket()
        {
            Scheduler.Remove(OnTick);
            CloseSocket(false);
        }

        public bool connected { get { return m_Status == SocketStatus.Connected; } }

        public void Connect(string host, int port)
        {
            // Drops any current connection without a CLOSE event before opening a new one.
            this.CloseSocket(false);

            this.m_Status = SocketStatus.Connecting;

            try {
                this.m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The socket itself is passed as the async state, so each callback can tell
                // whether it belongs to the current m_Socket.
                this.m_Socket.BeginConnect(host, port, OnConnectCallback, this.m_Socket);
            }
            catch(Exception e) {
                // Synchronous failures close the new socket and are reported through the queue,
                // just like async ones.
                this.CloseSocket(false);
                this.PushSocketMsg(SocketMessage.Type.ConnectFailed);
            }
        }

        public void Send(byte[] data, int offset, int size)
        {
            // Data is dropped silently until the status is Connected, which includes the time
            // between a successful connect and the OnTick that handles it.
            if(this.m_Status != SocketStatus.Connected) {
                return;
            }
            // Invalid ranges are ignored; offset 8 with size 4 on a 10-byte array exceeds its
            // length.
            if(data == null || offset < 0 || size <= 0 || offset + size > data.Length) {
                return;
            }

            try {
                this.m_Socket.BeginSend(
                    data, offset, size,
                    SocketFlags.None,
                    OnSendCallback,
                    new SendAsyncState(this.m_Socket, data, offset, size));
            } catch(Exception e) {
                // A send that fails to start closes the connection with a CLOSE event.
                this.CloseSocket(true);
            }
        }

        /// <summary>
        /// Queues no CLOSE event, so the status stays Disconnecting and OnClosed is not called.
        /// </summary>
        public void Close()
        {
            this.CloseSocket(false);
        }

        /// <summary>
        /// These hooks run in OnTick; returning false suppresses the matching event.
        /// </summary>
        protected virtual bool OnClosed()
        {
            return true;
        }

        protected virtual bool OnConnected(bool success)
        {
            return true;
        }

        protected virtual bool OnReceived(byte[] data)
        {
            return true;
        }

        private void OnConnectCallback(IAsyncResult result)
        {
            var socket = (Socket)result.AsyncState;
            try {
                socket.EndConnect(result);
                // Queued before the first receive starts, so CONNECT_SUCCESS is handled before any
                // DATA from this socket.
                this.PushSocketMsg(SocketMessage.Type.ConnectSuccess);

                socket.BeginReceive(
                    this.m_SocketBuffer, 0, this.m_SocketBuffer.Length,
                    SocketFlags.None,
                    OnReceiveCallback,
                    socket);
            }
            catch(Exception e) {
                // An ObjectDisposedException means the socket was already closed, so nothing more
                // is reported.
                if(e is ObjectDisposedException) {
                    return;
                }
                socket.Close();
                this.PushSocketMsg(SocketMessage.Type.ConnectFailed);
            }
        }

        private void OnSendCallback(IAsyncResult result)
        {
            var state = (SendAsyncState)result.AsyncState;
            var socket = state.socket;

            try {
                SocketError errorCode;
                var size = socket.EndSend(result, out errorCode);
                if(errorCode != SocketError.Success
                    && errorCode != SocketError.WouldBlock
                    && errorCode != SocketError.IOPending
                ) {
                    this.CloseSocket(socket);
                } else {
                    // A partial send sends the rest; if 60 of 100 bytes went out, it continues at
                    // offset +60 with 40 left.
                    if(size < state.size) {
                        state.size -= size;
                        state.offset += size;
                        socket.BeginSend(state.data, state.offset, state.size, SocketFlags.None, OnSendCallback, state);
                    }
                }
            } catch(Exception e) {
                if(e is ObjectDisposedException) {
                    return;
                }
                // Other send exceptions close the connection only when the socket has lost it.
                if(!socket.Connected) {
                    this.CloseSocket(socket);
                }
            }
        }

        private void OnReceiveCallback(IAsyncResult result)
        {
            var socket = (Socket)result.AsyncState;

            try {
                SocketError errorCode;
                var size = socket.EndReceive(result, out errorCode);
                // Data from a socket that Connect or Close has replaced is dropped.
                if(size > 0 && socket == this.m_Socket) {
                    var data = new byte[size];
                    Array.Copy(this.m_SocketBuffer, 0, data, 0, size);
                    this.PushSocketMsg(SocketMessage.Type.Receive, data);
                }

                // Zero bytes with Success means the peer closed its side, and any error other than
                // WouldBlock or IOPending also closes; otherwise the next read is started.
                if(errorCode == SocketError.Success && size == 0
                    || errorCode != SocketError.Success
                    && errorCode != SocketError.WouldBlock
                    && errorCode != SocketError.IOPending
                ) {
                    this.CloseSocket(socket);
                } else {
                    socket.BeginReceive(
                        this.m_SocketBuffer, 0, this.m_SocketBuffer.Length,
                        SocketFlags.None,
                        OnReceiveCallback,
                        socket);
                }
            } catch(Exception e) {
                if(e is ObjectDisposedException) {
                    return;
                }
                this.CloseSocket(socket);
            }
        }

        /// <summary>
        /// Finishes a graceful disconnect and closes the socket whatever happens; errors from
        /// either step are ignored.
        /// </summary>
        private void OnDisconnectCallback(IAsyncResult result)
        {
            var socket = (Socket)result.AsyncState;

            try {
                socket.EndDisconnect(result);
            } catch(Exception e) { } finally {
                try {
                    socket.Close();
                } catch(Exception e) { }
            }
        }

        /// <summary>
        /// Closes with a CLOSE event when the callback's socket is still the current one. A
        /// callback from a socket closed earlier leaves a newer connection alone.
        /// </summary>
        private void CloseSocket(Socket socket)
        {
            if(socket == this.m_Socket) {
                this.CloseSocket(true);
            }
        }

        private void CloseSocket(bool fireEvent)
        {
            // Only a Connected or Connecting socket is closed, so repeated calls and calls after
            // Close do nothing.
            if(this.m_Status != SocketStatus.Connected
                && this.m_Status != SocketStatus.Connecting
            ) {
                return;
            }

            this.m_Status = SocketStatus.Disconnecting;

            try {
                // A connected socket is shut down with BeginDisconnect and closed in its callback;
                // an unconnected one is closed at once.
                if(this.m_Socket.Connected) {
                    this.m_Socket.BeginDisconnect(true, OnDisconnectCallback, this.m_Socket);
                } else {
                    this.m_Socket.Close();
                }
            } catch(Exception e) { } finally {
                // m_Socket is cleared even if closing throws, so callbacks from the old socket no
                // longer match the current socket.
                this.m_Socket = null;

                if(fireEvent) {
                    this.PushSocketMsg(SocketMessage.Type.Close);
                }
            }
        }

        void PushSocketMsg(SocketMessage.Type type, byte[] data = null)
        {
            var msg = new SocketMessage();
            msg.type = type;
            msg.data = data;
            // Locked because socket callbacks push messages while OnTick drains the queue.
            lock(this.m_MsgQueue) {
                this.m_MsgQueue.Add(msg);
            }
        }

        void OnTick()
        {
            List<SocketMessage> msgQueue;
            lock(this.m_MsgQueue) {
                if(this.m_MsgQueue.Count == 0) {
                    return;
                }
                // Copies and clears the queue under the lock so handlers run outside it; messages
                // pushed in the meantime wait for the next tick.
                msgQueue = new List<SocketMessage>(this.m_MsgQueue);
                this.m_MsgQueue.Clear();
            }

            for(var i = 0; i < msgQueue.Count; i++) {
                var msg = msgQueue[i];
                switch(msg.type) {
                    case SocketMessage.Type.Close:
                        this.m_Status = SocketStatus.Disconnected;
                        if(this.OnClosed()) {
                            this.DispatchEvent(new SocketEvent(SocketEvent.CLOSE));
                        }
                        break;
                    case SocketMessage.Type.ConnectFailed:
                        this.m_Status = SocketStatus.None;
                        if(this.OnConnected(false)) {
                            this.DispatchEvent(new SocketEvent(SocketEvent.CONNECT_FAILED));
                        }
                        break;
                    case SocketMessage.Type.ConnectSuccess:
                        this.m_Status = SocketStatus.Connected;
                        if(this.OnConnected(true)) {
                            this.DispatchEvent(new SocketEvent(SocketEvent.CONNECT_SUCCESS));
                        }
                        break;
                    case SocketMessage.Type.Receive:
                        // Raw data is dispatched only when OnReceived allows it and a DATA
                        // listener exists.
                        if(this.OnReceived(msg.data) && this.HasEventListener(SocketEvent.DATA)) {
                            this.DispatchEvent(new SocketEvent(SocketEvent.DATA, new ByteArray(msg.data, true, false)));
                        }
                        break;
                }
            }
        }
    }
}
